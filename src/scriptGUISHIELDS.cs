/*
 * Draws only a static "Shield:" caption in the top-left corner on each GUI pass, and Update does
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class scriptGUISHIELDS : MonoBehaviour {

	// Update is called once per frame
	public virtual void Update() {
	
	}
	
	public virtual void OnGUI() {
	GUI.Label (new Rect (10, 10, 100, 20), "Shield:"); //label
	}
}
