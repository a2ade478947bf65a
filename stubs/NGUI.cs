// Stand-in for the NGUI widget kit: labels, textures, slider, scroll bar and the two tweens, as
// plain state. An enabled tween moves from `from` to `to` and reaches it after delay + duration.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UITexture : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
	public float value;
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
}

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public float delay;
	float fElapsed;

	protected abstract void Set(float factor);

	public void ResetToBeginning()
	{
		fElapsed = 0;
		Set(0);
	}

	void Update()
	{
		fElapsed += 0.02f;
		float t = duration > 0 ? Mathf.Clamp01((fElapsed - delay) / duration) : (fElapsed >= delay ? 1 : 0);
		if (fElapsed >= delay) Set(t);
		if (t >= 1) enabled = false;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;
	protected override void Set(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;
	protected override void Set(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}
