/*
 * Points up to four optional gun transforms at one shared lead point ahead of a target. LateUpdate
 * keeps the target only while it is within 100 units (squared distance under 10000) and inside
 * AutoFireAngle degrees of this object's forward axis; then FindIntercept turns every assigned gun
 * toward the lead point. When the target is lost or absent, each assigned gun is reset, with Gun3
 * yawed -180 degrees instead of zero when RearFire is set. Velocities come from position
 * differences against previousPos, so aiming depends on FindIntercept running on consecutive
 * frames.
 */
using UnityEngine;

public class AutoTargetScript1 : MonoBehaviour {
	
	
	
	
	public Transform target;
	private Transform TargetComputer;
	public Transform Gun1Transform;
	public Transform Gun2Transform;
	public Transform Gun3Transform;
	public Transform Gun4Transform;
	
	
	private Vector3 TargetInterceptPosition;
	public int AutoFireAngle=10;
	public bool RearFire;
	private Vector3 PlayerPos;
	private Vector3 TargetPos;
	private Vector3 RelPos;
	public float ProjectileVelocity=135;
	private Vector3[] previousPos=new Vector3[2];
	
	public void Awake(){
		TargetComputer= transform;
	}
	
	
	public void LateUpdate(){
		
		if(target)
		{
			
			
			Vector3 targetDir = target.position - TargetComputer.position;
			Vector3 forward = TargetComputer.forward;
			
			float Actangle = Vector3.Angle( targetDir, forward);
			
			if((TargetComputer.position - target.position).sqrMagnitude<10000 && Actangle <AutoFireAngle)
				FindIntercept();
			else{
				target = null;
				
				if(Gun1Transform)
					Gun1Transform.localRotation =  Quaternion.Euler(0,0,0);
				
				if(Gun2Transform)
					Gun2Transform.localRotation =  Quaternion.Euler(0,0,0);
				
				// The else pairs with the inner if, so RearFire only chooses between the two Gun3
				// resets when Gun3Transform is assigned.
				if(Gun3Transform)
					if(!RearFire)
						Gun3Transform.localRotation =  Quaternion.Euler(0,0,0);
				else
					Gun3Transform.localRotation =  Quaternion.Euler(0,-180,0);
				
				
				if(Gun4Transform)
					Gun4Transform.localRotation = Quaternion.Euler(0,0,0);
			}
			
			
			
		}
		else {
			
			if(Gun1Transform)
				Gun1Transform.localRotation =  Quaternion.Euler(0,0,0);
			
			if(Gun2Transform)
				Gun2Transform.localRotation =  Quaternion.Euler(0,0,0);
			
			if(Gun3Transform)
				if(!RearFire)
					Gun3Transform.localRotation =  Quaternion.Euler(0,0,0);
			else
				Gun3Transform.localRotation =  Quaternion.Euler(0,-180,0);
			
			
			if(Gun4Transform)
				Gun4Transform.localRotation = Quaternion.Euler(0,0,0);
		}
		
	}
	
	
	
	public void FindIntercept(){
		
		
		
		Vector3 relVel;
		Vector3 TargetVel;
		Vector3 PlayerVel;
		
		float dt = Time.smoothDeltaTime; //use to calculate target velocity 
		
		PlayerPos = TargetComputer.position;
		TargetPos = target.position;
		RelPos = TargetPos - PlayerPos;//current targeting relative position
		
		TargetVel = TargetPos - previousPos[0];
		PlayerVel = PlayerPos-previousPos[1];
		
		
		
		relVel = TargetVel /dt; //Velocity of Target
		
		float interceptTime= InterceptTime(TargetVel,relVel,PlayerVel);
		Vector3 TargetInterceptPosition = TargetPos + interceptTime*relVel;
		if(Gun1Transform)
			Gun1Transform.LookAt(TargetInterceptPosition);//Angle of turret based on Lead.
		
		if(Gun2Transform)
			Gun2Transform.LookAt(TargetInterceptPosition);//Angle of turret based on Lead.
		
		if(Gun3Transform)
			Gun3Transform.LookAt(TargetInterceptPosition);//Angle of turret based on Lead.
		
		if(Gun4Transform)
			Gun4Transform.LookAt(TargetInterceptPosition);//Angle of turret based on Lead.
		
		previousPos[1] = PlayerPos;//Move Previous Position
		previousPos[0] = TargetPos;
	}
	
	
	public float InterceptTime(Vector3 TargetVel, Vector3 TargetRelVel, Vector3 PlayerVel) {
		float t;
		
		float targSpeedSqr= TargetRelVel.sqrMagnitude;
		float playerTargDistSqr = RelPos.sqrMagnitude;
		// Below a squared per-frame target displacement of 0.001 the target counts as still and t
		// is 0, so the guns aim straight at it.
		if(TargetVel.sqrMagnitude >=.001f) {
			float a =targSpeedSqr - ProjectileVelocity*ProjectileVelocity + PlayerVel.sqrMagnitude;
			
			float b = Vector3.Dot(TargetRelVel,RelPos);
			
			// With a near zero the equation is linear: for |RelPos|² = 100 and b = -50, time =
			// -100/(2*-50) = 1, clamped at 0.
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
					// Picks the smaller positive root; if neither root is positive the result is
					// 0.
					if(t1<=0) t=Mathf.Max(t2,0);
					else if(t2<=0) t = t1;
					else t = Mathf.Min(t1,t2);
				}
				else {
					// No real root means no reachable intercept, so t is 0; a zero discriminant
					// gives the single root, clamped at 0.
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
	public void Main() {
	}
}
