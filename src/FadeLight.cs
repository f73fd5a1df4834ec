/*
 * Waits delay seconds, then lowers the light's intensity at a steady rate over fadeTime seconds.
 * The component removes itself if there is no light.
 */
using UnityEngine;

public class FadeLight : MonoBehaviour {

    public float delay;
    public float fadeTime;

    private float fadeSpeed;
    private float intensity;
    private Color color;

    public void Start () {
        if (light == null) Destroy(this);
        else {
            intensity = light.intensity;
            fadeTime = Mathf.Abs(fadeTime);
            // For example, intensity 2 with fadeTime 0.5 drops 4 per second. A fadeTime of zero
            // fades within one second.
            if (fadeTime > 0f) fadeSpeed = intensity / fadeTime;
            else fadeSpeed = intensity;
        }
    }

    public void Update () {
           if(delay > 0) delay -= Time.deltaTime;
        
           else if (intensity > 0f) {
                intensity -= fadeSpeed * Time.deltaTime;
                light.intensity = intensity;
           }
    }
}
