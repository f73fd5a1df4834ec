// Stand-in for Unity's Image Effects MotionBlur (global namespace): a camera behaviour holding the
// blur amount the scripts set. No picture, so nothing is blurred.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
	public float blurAmount = 0.8f;
}
