/*
 * Shows the smoothed frames per second in this object's GUIText with one decimal; for example, a
 * 0.02 s delta shows 50.0.
 */
using UnityEngine;
[System.Serializable]
public class scriptFPS : MonoBehaviour {
    // Update is called once per frame
    public void Update (){
        var fps = 1.0f / Time.smoothDeltaTime;
        guiText.text = fps.ToString("#,##0.0");
    }

    public void Main(){}
}
