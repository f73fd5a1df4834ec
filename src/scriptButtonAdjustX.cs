/*
 * At start, sets this object's world X to ButtonX, but only on screens exactly 1280 wide and 720,
 * 752, 768 or 800 tall. Other sizes keep the scene's X.
 */
using UnityEngine;

[System.Serializable]
public class scriptButtonAdjustX : MonoBehaviour {
	public float ButtonX;
	
	public virtual void Start () {
		if(Screen.width == 1280 && Screen.height == 720){
			Vector3 pos = transform.position;
			// Y and Z are kept; only X is replaced.
			pos.x = ButtonX;
			transform.position = pos;
		}else if(Screen.width == 1280 && Screen.height == 752){
			Vector3 pos = transform.position;
			pos.x = ButtonX;
			transform.position = pos;
		}else if(Screen.width == 1280 && Screen.height == 768){
			Vector3 pos = transform.position;
			pos.x = ButtonX;
			transform.position = pos;
		}else if(Screen.width == 1280 && Screen.height == 800){
			Vector3 pos = transform.position;
			pos.x = ButtonX;
			transform.position = pos;
		}
	}
}
