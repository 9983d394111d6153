// Stand-in for the Unity engine (not here, not rebuilt): components and assets that only hold
// state (no renderer, no physics, no sound output), the immediate-mode GUI, and UnityEngine.UI.
// The namespaces at the end are only named by the scripts' using lines.
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;
		/// <summary>
		/// Returns a default Ray whatever the point. Unity instead casts a ray from this camera
		/// through the given screen position.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute;
		public float volume = 1, pitch = 1;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		/// <summary>
		/// The delay argument is ignored here, whereas Unity starts playback only after that many
		/// seconds.
		/// </summary>
		public void PlayDelayed(float delay) { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Animator : Behaviour
	{
		internal string trigger;
		public void SetTrigger(string name) { trigger = name; }
	}

	public class Light : Behaviour { public Color color = Color.white; }
	public class Material { public Color color = Color.white; public Texture mainTexture; }
	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}
	public class Rigidbody2D : Component { public bool isKinematic; }
	public class Collider2D : Behaviour { }
	public class BoxCollider2D : Collider2D { }
	public class ParticleEmitter : Component { public float maxSize; }
	public class TextMesh : Component { public string text = ""; }

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = Color.white;
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public enum ScaleMode { StretchToFill }
	public enum TextureFormat { RGB24 }

	public class Font : Object { }
	public class GUIStyleState { public Color textColor; }
	public class GUIStyle
	{
		public RectOffset padding;
		public Font font;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { }
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
	}

	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	/// A texture of the given size; what is read from the screen is blank (black).
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap, bool linear) : this(width, height) { }

		public void ReadPixels(Rect source, int destX, int destY) { }
		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Fastest, true))
				for (int y = 0; y < height; y++) z.Write(new byte[1 + width * 3], 0, 1 + width * 3);
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			MemoryStream header = new MemoryStream();
			header.Write(BigEndian(width), 0, 4);
			header.Write(BigEndian(height), 0, 4);
			header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);
			Chunk(png, "IHDR", header.ToArray());
			Chunk(png, "IDAT", pixels.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		/// <summary>
		/// Reads only the width and height fields of a PNG header and keeps no pixels, returning
		/// true for any array of 24 or more bytes. Unity decodes PNG or JPEG data into the texture
		/// and returns false when it cannot.
		/// </summary>
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length < 24) return false;
			width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
			height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			return true;
		}

		static byte[] BigEndian(int v) { return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }

		static void Chunk(Stream s, string type, byte[] data)
		{
			byte[] body = new byte[4 + data.Length];
			Encoding.ASCII.GetBytes(type).CopyTo(body, 0);
			data.CopyTo(body, 4);
			uint crc = 0xFFFFFFFF;
			foreach (byte b in body)
			{
				crc ^= b;
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			s.Write(BigEndian(data.Length), 0, 4);
			s.Write(body, 0, body.Length);
			s.Write(BigEndian((int)~crc), 0, 4);
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }
		/// <summary>
		/// The pivot argument is neither kept nor used, unlike Unity, which stores it on the
		/// sprite.
		/// </summary>
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, rect = rect }; }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text = ""; }
	public class Image : Behaviour
	{
		public Sprite sprite, overrideSprite;
		public float fillAmount = 1;
		public bool raycastTarget = true;
	}
	public class Button : Behaviour { public bool interactable = true; }
	public class Toggle : Behaviour { public bool isOn; }
	public class ScrollRect : Behaviour { }
}

namespace UnityEngine.Purchasing { }
namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.SceneManagement { }
namespace ArabicSupport { }
