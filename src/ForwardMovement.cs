/*
 * Moves the object forward along its local Z axis at speed every frame. Start can add HyperSpeed
 * after Delay, or hold still for Delay and then ramp from TakeoffSpeed up to the stored speed. A
 * LandingZone trigger toggles the hyperspace boost.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ForwardMovement : MonoBehaviour {

	public float speed;
	public int TakeoffSpeed = 25;
	public bool Hyperspace;
	public int HyperSpeed;
	public float Delay;
	public Vector3 HSpaceExit;
	public bool Detach;
	public Cutscene CutSceneCMD;
	public bool Stopped;
	public bool collisionsOn;

	public IEnumerator Start () 
	{
		if (Hyperspace)
		{
		yield return new WaitForSeconds(Delay);
		speed = speed+HyperSpeed;
		}
		if (TakeoffSpeed < 25)
		{
		float temp = speed;
		speed = 0;
		yield return new WaitForSeconds(Delay);
		speed = temp;
		// The lerp ends at the restored speed; for example, TakeoffSpeed 5, speed 40 and Delay 3
		// climb from 5 to 40 over about 1 second.
		StartCoroutine(LerpSpeed(TakeoffSpeed,speed,Delay/3));	
		}
		
	}
	
	// Update is called once per frame
	public void Update () 
	{
		transform.Translate(Vector3.forward*Time.deltaTime*speed);
		
	}
	
	public void OnTriggerEnter(Collider other)
	{
		// The first branch leaves hyperspace and sets Stopped, and both branches require !Stopped,
		// so every later LandingZone is ignored.
		if (other.gameObject.tag == "LandingZone" && !Stopped && Hyperspace && collisionsOn)
		{
		CutSceneCMD.DetachProps();
		speed = speed-HyperSpeed;
		Hyperspace = false;	
		Stopped = true;
		}	
		else if (other.gameObject.tag == "LandingZone" && !Stopped && !Hyperspace && collisionsOn)
		{
		CutSceneCMD.DetachProps();
		speed = speed+HyperSpeed;
		Hyperspace = true;
		Stopped = false;
		}	
		
	}
	
	public IEnumerator LerpSpeed(float start, float end, float time)
     {
           float t = 0;
           // t reaches 1 after time seconds; a time of zero gives an infinite rate, so the first
           // step jumps straight to end.
           float rate = 1.0f/time;
           while ( t < 1.0f) 
		   {
                  t += Time.deltaTime*rate;
                  speed = Mathf.Lerp(start, end, t);
                  yield return null;
           }
      }


}
