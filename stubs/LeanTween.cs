// Stand-in for LeanTween (a tweening add-on for Unity, not here): moves an LTRect's rect over time.
using UnityEngine;

public enum LeanTweenType { easeOutQuad }

public class LTRect
{
	public Rect rect;
	public LTRect(float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
}

public class LeanTween : MonoBehaviour
{
	LTRect target;
	Vector2 from, to;
	float time, elapsed;

	/// <summary>
	/// Ignores optional, so any ease named there is skipped and movement stays linear.
	/// </summary>
	public static void move(LTRect ltRect, Vector2 to, float time, object[] optional)
	{
		LeanTween t = new GameObject("~LeanTween").AddComponent<LeanTween>();
		t.target = ltRect;
		t.from = new Vector2(ltRect.rect.x, ltRect.rect.y);
		t.to = to;
		t.time = time;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float k = Mathf.Clamp01(elapsed / time);
		target.rect = new Rect(Mathf.Lerp(from.x, to.x, k), Mathf.Lerp(from.y, to.y, k), target.rect.width, target.rect.height);
		if (k >= 1) Destroy(gameObject);
	}
}
