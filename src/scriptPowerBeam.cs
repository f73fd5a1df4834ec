/*
 * Moves this object down at 200.5 units per second and wraps it from y 40 back up to 60; touching
 * a Beam trigger drops it 20 lower.
 */
using UnityEngine;

[System.Serializable]
public class scriptPowerBeam : MonoBehaviour
{
    private Transform BeamTransform;
		
		public virtual void Awake () {
			BeamTransform = transform;
		}
		
		public virtual void Update ()
		{
			BeamTransform.position -= Vector3.up * 200.5f * Time.deltaTime;
			
			if (BeamTransform.position.y <= 40)
			{
				var resetY = 60;
				var beamPosition = BeamTransform.position;
				beamPosition.y = resetY;
				BeamTransform.position = beamPosition;
			}
		}
		
		public virtual void OnTriggerEnter (Collider other)
		{
			if (other.gameObject.tag == "Beam")
			{
				// This also sets x and z to 0.
				BeamTransform.position = new Vector3 (0, BeamTransform.position.y - 20, 0);;
			}
		}
}
