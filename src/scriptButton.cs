/*
 * Toggles pause when a touch begins on this object's GUITexture. Pausing freezes time scale and
 * audio and shows the pause menu; unpausing undoes all three. The static pause flag holds the
 * state.
 */
using UnityEngine;

[System.Serializable]
public class scriptButton : MonoBehaviour {
	private GUITexture gui;
	public static bool pause;
	public GameObject PauseMenu;
	
	public virtual void Start () {
		bool isTrue = true;
		gui = (GUITexture) GetComponent(typeof(GUITexture));
		// The inset is an 80 × 80 pixel box offset 215 left and 45 down.
		Rect r = new Rect(-215, -45, 80, 80);
		guiTexture.pixelInset = r;
		if (scriptMainMenu.muted == isTrue) {
			AudioListener.volume = 0;
		}
	}
	
	public virtual void Update () {
		if (Input.touchCount >0)
		{
			for(int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				
				// Only the Began phase counts, so a finger held on the button toggles just once.
				if(touch.phase == TouchPhase.Began && guiTexture.HitTest(touch.position))
				{
					if(!pause){
						Time.timeScale = 0;
						AudioListener.pause = true;
						pause = true;
						PauseMenu.active = true;
					}else if(pause){
						Time.timeScale = 1;
						AudioListener.pause = false;
						pause = false;
						PauseMenu.active = false;
					}
				}
			}
		}
	}
}
