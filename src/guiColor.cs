/*
 * Tints immediate-mode GUI drawn after it in yellow.
 */
using UnityEngine;

[System.Serializable]
public class guiColor : MonoBehaviour
{
	public virtual void OnGUI()
	{
		GUI.color = Color.yellow;
	}

	public virtual void Main() {}
}
