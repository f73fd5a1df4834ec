/*
 * Enlarges this object's local scale once at start, by an amount picked from the exact screen
 * size. The listed 1280-wide sizes and 1920×1200 add ButtonWidth and ButtonHeight. A width of 2560
 * with height 1200 or more adds the X2 pair. Any other resolution leaves the scale unchanged.
 */
using UnityEngine;

[System.Serializable]
public class scriptButtonAdjust : MonoBehaviour {
	public float ButtonWidth;
	public float ButtonHeight;
	public float ButtonWidthX2;
	public float ButtonHeightX2;
	
	public virtual void Start () {
		if(Screen.width == 1280 && Screen.height == 720){
			// Values are added to the current scale, e.g. 0.1 plus a ButtonWidth of 0.05 gives
			// 0.15.
			transform.localScale = transform.localScale + new Vector3(ButtonWidth, ButtonHeight, 0);
		}else if(Screen.width == 1280 && Screen.height == 752){
			transform.localScale = transform.localScale + new Vector3(ButtonWidth, ButtonHeight, 0);
		}else if(Screen.width == 1280 && Screen.height == 768){
			transform.localScale = transform.localScale + new Vector3(ButtonWidth, ButtonHeight, 0);
		}else if(Screen.width == 1280 && Screen.height == 800){
			transform.localScale = transform.localScale + new Vector3(ButtonWidth, ButtonHeight, 0);
		}else if(Screen.width == 1920 && Screen.height == 1200){
			transform.localScale = transform.localScale + new Vector3(ButtonWidth, ButtonHeight, 0);
		}else if(Screen.width == 2560 && Screen.height >= 1200){
			transform.localScale = transform.localScale + new Vector3(ButtonWidthX2, ButtonHeightX2, 0);
		}
	}
}
