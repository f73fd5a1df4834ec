/*
 * Waits Delay seconds after start, then fades this object's GUITexture alpha from 1 to 0 over
 * FadeTime seconds through Fade.use.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class scriptFadeTexture : MonoBehaviour {
    public float Delay = 3;
    public float FadeTime = 1.4f;
    public IEnumerator Start(){
        yield return new WaitForSeconds(Delay);
        StartCoroutine(Fade.use.Alpha(guiTexture , 1.0f , 0.0f , FadeTime));
    }

    public void Main(){}
}
