/*
 * Turns global fog on only while this camera renders: it saves the fog setting before rendering,
 * sets it to this component's enabled flag, and restores it afterward.
 */
using UnityEngine;
[System.Serializable]
[AddComponentMenu("Rendering/Fog Layer")]
[RequireComponent(typeof(Camera))]
public class EnableFog : MonoBehaviour {
    public EnableFog() {
    }
    private bool revertFogState;
    public virtual void OnPreRender() {
        revertFogState = RenderSettings.fog;
        RenderSettings.fog=enabled;
    }
    public virtual void OnPostRender() {RenderSettings.fog=revertFogState;
    }
}
