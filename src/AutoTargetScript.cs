/*
 * Aims this object's transform each frame at a lead point ahead of a target. The target must be
 * within 100 units and inside AutoFireAngle degrees of the transform's forward axis; otherwise the
 * target is cleared and the local rotation is zeroed. LateUpdate does this gating. FindIntercept
 * estimates velocities from position differences against previousPos, which it stores between its
 * own calls. InterceptTime then solves for the flight time that places the lead point.
 */
using UnityEngine;

public class AutoTargetScript : MonoBehaviour {
	public Transform target;
	public scriptTiefighter targetCMD;
	public Transform GunTransform;
	public Vector3 TargetInterceptPosition;
	public int AutoFireAngle=25;
	public static Vector3 PlayerPos;
	public Vector3 TargetPos;
	public Vector3 RelPos;
	public float ProjectileVelocity=135;
	/// <summary>
	/// Index 0 holds the target's position and index 1 the gun's position from the last
	/// FindIntercept call; both start as zero vectors.
	/// </summary>
	private Vector3[] previousPos=new Vector3[2];

	
	public Vector3 targetSpeed;
	public float ThisDistance;
	
	
	public void Awake(){
		GunTransform= transform;
	}
	
	
	public void LateUpdate(){
		
		
		
		if(target)
		{
			
			Vector3 targetDir = target.position - GunTransform.position;
			Vector3 forward = GunTransform.forward;
			
			float Actangle = Vector3.Angle( targetDir, forward);
			if(Vector3.Distance(GunTransform.position, target.position)<100 && Actangle <AutoFireAngle)
				FindIntercept();
			else{
				// Dropping the target sends later frames to the else branch until something
				// assigns a new target.
				target = null;
				GunTransform.localRotation = Quaternion.EulerAngles(0,0,0);
			}
			
		}
		else
			GunTransform.localRotation = Quaternion.EulerAngles(0,0,0);
		
	}
	
	
	public void FindIntercept(){
		
		Vector3 relVel;
		Vector3 TargetVel;
		Vector3 PlayerVel;
		
		float dt = Time.smoothDeltaTime; //use to calculate target velocity 
		
		PlayerPos = GunTransform.position;
		TargetPos = target.position;
		RelPos = TargetPos - PlayerPos;//current targeting relative position
		print(RelPos);
		ThisDistance = RelPos.magnitude;
		TargetVel = TargetPos - previousPos[0];
		PlayerVel = PlayerPos-previousPos[1];
		
		
		print(TargetVel);
		// Dividing the per-frame displacement by the smoothed frame time gives the target's
		// velocity in units per second.
		relVel = TargetVel /dt; //Velocity of Target
		print(relVel);
		print(PlayerVel);
		float interceptTime= InterceptTime(TargetVel,relVel,PlayerVel);
		Vector3 TargetInterceptPosition = TargetPos + interceptTime*relVel;
		GunTransform.LookAt(TargetInterceptPosition);//Angle of turret based on Lead.
		
		previousPos[1] = PlayerPos;//Move Previous Position
		previousPos[0] = TargetPos;
	}

	public float InterceptTime(Vector3 TargetVel, Vector3 TargetRelVel, Vector3 PlayerVel) {
		float t;
		
		
		float targSpeedSqr= TargetRelVel.sqrMagnitude;
		float playerTargDistSqr = RelPos.sqrMagnitude;
		if(TargetVel.sqrMagnitude >=.001f) {
			// These are the coefficients of a*t*t + 2*b*t + |RelPos|² = 0, whose smallest positive
			// root is taken as the flight time.
			float a =targSpeedSqr - ProjectileVelocity*ProjectileVelocity + PlayerVel.sqrMagnitude;
			
			float b = Vector3.Dot(TargetRelVel,RelPos);
			
			if(Mathf.Abs(a)<0.001f) {
				float time = -playerTargDistSqr/(2f*b);
				t=Mathf.Max(time,0);
				
			}
			else {
				float det = 2f*b;
				float det2 = det*det - 4f*a*playerTargDistSqr;
				if(det2 >0) {
					float det3 = Mathf.Sqrt(det2);
					float t1 = (-det + det3) / (2*a);
					float t2 = (-det - det3) / (2*a);
					if(t1<=0) t=Mathf.Max(t2,0);
					else if(t2<=0) t = t1;
					else t = Mathf.Min(t1,t2);
				}
				else {
					if(det2 <0) t = 0;
					else t = Mathf.Max(-det/(2f*a), 0);
				}
			}
		}
		else {
			t = 0;
		}
		
		return t;
	}

	public void Main (){}
}
