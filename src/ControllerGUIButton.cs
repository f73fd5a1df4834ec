/*
 * Makes a GUITexture act as a button for mouse button 0. A press on it swaps in imageOver and
 * forwards functionTouchDown to ControllerXCode.getInput, and a release on it after such a press
 * forwards functionTouchUpInside. While the button is held, the image tracks whether the pointer
 * is still over it.
 */
using System ;
using UnityEngine;

[Serializable]
public class ControllerGUIButton : MonoBehaviour
{
	public UnityInputType functionTouchDown;
	public UnityInputType functionTouchUpInside;
	
	//touchDownImages
	private Texture imageNormal;
	public Texture imageOver;
	/// <summary>
	/// This is set only by a press that lands on the button, so a press that starts elsewhere and
	/// is released on it fires nothing.
	/// </summary>
	private bool hasTouchedDowned = false;
	public bool isOverImage = false;
	// Use this for initialization
	public virtual void  Start (){
		// The editor-assigned texture is kept as the look to restore on release.
		imageNormal = guiTexture.texture;
	}
	
	
	// Update is called once per frame
	public virtual void  Update (){
	
		MouseControl();
	}
	
	public virtual void  MouseControl (){
		if(Input.GetMouseButtonDown(0))
		{
			
			if(guiTexture.HitTest(Input.mousePosition))
			{
				hasTouchedDowned = true;
				
				guiTexture.texture = imageOver;
				isOverImage = true;
				if(functionTouchDown != UnityInputType.UnityInputTypeNAN)
					ControllerXCode.getInput((int)functionTouchDown);
			}
				
		}
		else if(Input.GetMouseButtonUp(0))
		{
			if(hasTouchedDowned && guiTexture.HitTest(Input.mousePosition))
			{
				guiTexture.texture = imageNormal;
				isOverImage = false;
				if(functionTouchUpInside!=UnityInputType.UnityInputTypeNAN)
					ControllerXCode.getInput((int)functionTouchUpInside);
				
			}
			else
			{
				guiTexture.texture = imageNormal;
				isOverImage = false;
			}
			hasTouchedDowned = false;
		}
		else if(hasTouchedDowned)
		{
			if(guiTexture.HitTest(Input.mousePosition))
			{
				if(!isOverImage)
				{
					guiTexture.texture = imageOver;
					isOverImage = true;
				}
			}
			else
			{
				if(isOverImage)
				{
					guiTexture.texture = imageNormal;
					isOverImage = false;
				}
			}
		}
	}
}
