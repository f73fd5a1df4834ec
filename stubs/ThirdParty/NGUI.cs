// Stand-in for NGUI (global namespace), the members the scripts use: widgets (UIWidget, UILabel,
// UISprite) as plain state, progress bars and sliders whose value changes call their onChange
// callbacks with UIProgressBar.current set, toggles that take startsActive at Start, UIPanel's clip
// range, tweens (UITweener, TweenWidth, TweenScale, TweenPosition) that run over frames as
// behaviours, and UIFollowTarget, which keeps a UI object over a world target. Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int width = 100;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UIPanel : MonoBehaviour
{
	/// <summary>Clip region: x, y centre; z, w size.</summary>
	public Vector4 clipRange;
}

public class UIProgressBar : MonoBehaviour
{
	/// <summary>The bar whose onChange callbacks are running; null outside them.</summary>
	public static UIProgressBar current;

	/// <summary>Called when the value changes while the bar is active and enabled (what the inspector wires in the game).</summary>
	public List<Action> onChange = new List<Action>();

	float mValue = 1f;

	/// <summary>0..1.</summary>
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (v == mValue) return;
			mValue = v;
			if (current != null || !enabled || !gameObject.activeInHierarchy) return;
			current = this;
			try { foreach (Action a in onChange.ToArray()) a(); }
			finally { current = null; }
		}
	}
}

public class UISlider : UIProgressBar
{
	/// <summary>The old name of value.</summary>
	public float sliderValue { get { return value; } set { this.value = value; } }
}

public class UIScrollBar : UISlider { }

public class UIToggle : MonoBehaviour
{
	/// <summary>The state the toggle takes at Start.</summary>
	public bool startsActive;
	public bool value;

	public virtual void Start() { value = startsActive; }
}

/// <summary>Runs its factor from 0 to 1 over duration seconds of scaled time once enabled, then disables itself.</summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	float factor;

	/// <summary>Back to the start value; the tween runs again while it is enabled.</summary>
	public void ResetToBeginning()
	{
		factor = 0f;
		Sample(0f);
	}

	public virtual void Update()
	{
		factor += duration > 0f ? Time.deltaTime / duration : 1f;
		if (factor >= 1f)
		{
			factor = 1f;
			Sample(1f);
			enabled = false;
		}
		else Sample(factor);
	}

	/// <summary>Sets the tweened value for a factor from 0 to 1.</summary>
	protected abstract void Sample(float f);

	/// <summary>The tween of that type on the object (added if missing), restarted from 0 over duration.</summary>
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.factor = 0f;
		comp.enabled = true;
		return comp;
	}

	/// <summary>Begin's last step: jumps to the end when there is no time to run.</summary>
	protected void FinishIfInstant()
	{
		if (duration > 0f) return;
		Sample(1f);
		enabled = false;
	}
}

/// <summary>Tweens the width of the widget on its object.</summary>
public class TweenWidth : UITweener
{
	public int from = 100, to = 100;

	protected override void Sample(float f)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.width = Mathf.RoundToInt(from + (to - from) * f);
	}
}

/// <summary>Tweens transform.localScale.</summary>
public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void Sample(float f) { transform.localScale = Vector3.Lerp(from, to, f); }

	/// <summary>Tweens the object's scale from where it is now to scale.</summary>
	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale>(go, duration);
		comp.from = go.transform.localScale;
		comp.to = scale;
		comp.FinishIfInstant();
		return comp;
	}
}

/// <summary>Tweens transform.localPosition.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Sample(float f) { transform.localPosition = Vector3.Lerp(from, to, f); }

	/// <summary>Tweens the object's local position from where it is now to pos.</summary>
	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition>(go, duration);
		comp.from = go.transform.localPosition;
		comp.to = pos;
		comp.FinishIfInstant();
		return comp;
	}
}

/// <summary>
/// Each frame puts this UI object where the target appears: the target's viewport point in
/// gameCamera, mapped into uiCamera, on whole units and z 0 locally. The children are shown only
/// while the target is in front of gameCamera and inside its view.
/// </summary>
public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	public Camera gameCamera;
	public Camera uiCamera;
	bool? visible;

	public virtual void Update()
	{
		if (target == null || gameCamera == null || uiCamera == null) return;
		Vector3 pos = gameCamera.WorldToViewportPoint(target.position);
		bool isVisible = (gameCamera.orthographic || pos.z > 0f) && pos.x > 0f && pos.x < 1f && pos.y > 0f && pos.y < 1f;
		if (visible != isVisible)
		{
			visible = isVisible;
			foreach (Transform child in transform) child.gameObject.SetActive(isVisible);
		}
		if (!isVisible) return;
		transform.position = uiCamera.ViewportToWorldPoint(pos);
		Vector3 local = transform.localPosition;
		transform.localPosition = new Vector3(Mathf.FloorToInt(local.x), Mathf.FloorToInt(local.y), 0f);
	}
}
