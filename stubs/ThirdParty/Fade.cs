// Stand-in for the Fade helper (global namespace): Fade.use.Alpha(guiTexture, from, to, seconds), a
// coroutine that the caller starts, moving the GUITexture colour's alpha from `from` to `to`
// linearly over seconds of scaled time, ending exactly at `to`.
using System.Collections;
using UnityEngine;

public class Fade
{
	public static readonly Fade use = new Fade();

	public IEnumerator Alpha(GUITexture texture, float from, float to, float seconds)
	{
		float t = 0f;
		while (t < 1f)
		{
			t = seconds > 0f ? t + Time.deltaTime / seconds : 1f;
			if (texture == null) yield break;
			Color c = texture.color;
			c.a = Mathf.Lerp(from, to, t);
			texture.color = c;
			if (t < 1f) yield return null;
		}
	}
}
