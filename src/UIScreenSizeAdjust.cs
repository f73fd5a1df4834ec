/*
 * Once at start, works out the screen's physical diagonal in inches. On screens between ThreshHold
 * and 80 inches it shrinks this object's local scale by Adjustment, lowers ship displays by 30
 * units and narrows the parent UIPanel's clip width by the same factor.
 */
using System;
using UnityEngine;

[Serializable]
public class UIScreenSizeAdjust : MonoBehaviour
{
	private float diagonalInches;
	private float width;
	private float height;
	private float hypotenuse;

	public float Adjustment;
	public float ThreshHold;
	public bool IsShipDisplay;
	private Vector3 NewScale;

	public UIScreenSizeAdjust()
	{
		Adjustment = 0.75f;
		ThreshHold = 7.5f;
	}

	public virtual void Start()
	{
		screenInch();
	}

	/// <summary>
	/// Example: 1920x1080 at 160 dpi gives sqrt(1920² + 1080²) ≈ 2203 pixels, and 2203 / 160 ≈ 13.8
	/// inches, so the object is scaled to 0.75.
	/// </summary>
	public virtual void screenInch()
	{
		width = Screen.width * Screen.width;
		height = Screen.height * Screen.height;
		hypotenuse = width + height;
		hypotenuse = Mathf.Sqrt(hypotenuse);
		diagonalInches = hypotenuse / Screen.dpi;
		if (diagonalInches < ThreshHold) return;
		// When Screen.dpi reports 0 the division gives infinity, and this check returns without
		// changes.
		if (diagonalInches > 80) return;
		NewScale = transform.localScale * Adjustment;
		transform.localScale = NewScale;
		if (IsShipDisplay)
		{
			var Yoffset = transform.localPosition.y - 30;
			var tempPos = transform.localPosition;
			tempPos.y = Yoffset;
			transform.localPosition = tempPos;
		}
		if (GetComponentInParent(typeof(UIPanel))!=null)
		{
			var panel= (UIPanel) GetComponentInParent(typeof(UIPanel));
			var tempclip = panel.clipRange;
			// Only z, the clip width, is scaled; the centre and height are kept.
			var newclip = new Vector4(tempclip.x, tempclip.y, tempclip.z * Adjustment, tempclip.w);
			panel.clipRange = newclip;
		}
	}

	public virtual void Main() {}
}
