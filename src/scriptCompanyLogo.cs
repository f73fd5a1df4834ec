/*
 * Shows a centred logo splash for five seconds at a 60 fps target, then loads the main menu scene.
 */
using UnityEngine;
using System.Collections;

public class scriptCompanyLogo : MonoBehaviour
{
	public Texture2D MMLogo;

	void Awake()
	{
		int tFrame = 60;
		Application.targetFrameRate = tFrame; 
	}

	IEnumerator Start()
    {
		yield return new WaitForSeconds (5);
		Application.LoadLevel("AlphaSquadronMainMenu");
    }

	void OnGUI()
	{
		// The offsets are half the 282×120 size, which centres the texture on screen.
		GUI.DrawTexture (new Rect (Screen.width / 2 - 141, Screen.height / 2 - 60, 282, 120), MMLogo);
	}

    public void Main() {}
}
