/*
 * Shows the first captured photo: decodes capture.Photosarray[0] into a texture, makes a sprite
 * from it, puts it on the first Image, then clears the captures.
 */
using UnityEngine;
using UnityEngine.UI;

public class showphotos : MonoBehaviour {

	public Image[] Image = new Image[10];
	private Sprite Spr1;
	private Sprite Spr2;
	private Sprite Spr3;

	private Texture2D[] Textures = new Texture2D[10];
	// Use this for initialization
	void Start () 
    {
	}

    public void ShowImage()
    {

        Textures[0] = new Texture2D(Screen.width, Screen.height);
        Textures[0].LoadImage(capture.Photosarray[0]);
        // The sprite rect is half the screen size, measured from the bottom-left corner of the
        // decoded image, with a bottom-left pivot.
        Spr1 = Sprite.Create(Textures[0], new Rect(0, 0, Screen.width / 2, Screen.height / 2), new Vector2(0.0f, 0.0f));
        Image[0].overrideSprite = Spr1;
        // Clearing after display means the next capture fills slot 0 again.
        capture.Mee.Resetcapture();
    }
	
}
