/*
 * Computes the screen diagonal in inches as sqrt(width² + height²) / dpi, shows it on this
 * object's GUIText and logs it; 1920x1080 at 220 dpi gives about 10.
 */
using UnityEngine;

public class CheckForScreenSize : MonoBehaviour {
	
	private float diagonalInches;
	private float width;
	private float height;
	private float ypotinousa;
	
	
	public void  Start (){
		screenInch();
	}
	
	public void  screenInch (){
		width = Screen.width*Screen.width;
		height = Screen.height*Screen.height;
		
		ypotinousa = width + height;
		
		ypotinousa = Mathf.Sqrt(ypotinousa);
		
		diagonalInches = ypotinousa/Screen.dpi;
		
		gameObject.guiText.text = diagonalInches.ToString() + " ";
		
		Debug.Log(diagonalInches);
		
		
		
	}
	public void Main (){}
}
