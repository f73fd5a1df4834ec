// Stand-in for Edelweiss' Cloud System (namespace Edelweiss.CloudSystem): CS_Cloud as the scripts use
// it, a cloud behaviour whose Fading (0 = faded out, 1 = fully shown) they animate. Nothing is drawn.
using UnityEngine;

namespace Edelweiss.CloudSystem
{
	public class CS_Cloud : MonoBehaviour
	{
		float fading = 1f;

		/// <summary>Clamped to 0..1.</summary>
		public float Fading { get { return fading; } set { fading = Mathf.Clamp01(value); } }
	}
}
