/*
 * Chases the aircraft transform published by ControllerXCode in one of two modes, chosen each
 * frame from ControllerXCode.selectedCamera. In both modes, x and y are moved one axis at a time
 * by a lerp toward the target and clamped to a fixed box, and z is held a fixed distance behind
 * the target. Once ControllerXCode reports the game finished, following stops and the camera
 * drifts forward from the depth it had at that moment.
 */
using System ;
using UnityEngine;

[Serializable]
public class ControllerCamera : MonoBehaviour
{
	private Transform target;
	public float distanceForCamera1 = 1.85F;
	public float distanceForCamera2 = 2.25F;
	public float heightForCamera1 = 0.35F;
	public float heightForCamera2 = 0.31F;
	public float followFactorXForCamera1 = 0.8F;
	public float followFactorYForCamera1 = 0.8F;
	public float followFactorXForCamera2 = 0.8F;
	public float followFactorYForCamera2 = 0.8F;
	public float followFactorRotationForCamera2 = 0.2F;
	private float maxX = 1.65F;
	private float minX = -1.65F;
	private float maxY = 3.07F;
	private float minY = 0.26F;
	public bool isCamera1 = true;
	public bool smoothRotationForCamera2 = true;
	private int currentCameraOption = 1;
	private bool isGameFinishedAndDirty = false;
	private float lastPositionZ = 0;
	// Use this for initialization
	public virtual void  Start (){
		target = ControllerXCode.currentAircraftTransform;
		// Layers 9 to 12 get their own cull distances; every other entry stays 0, which Unity
		// treats as the camera's far clip plane.
		float[] tempLayerDistances = new float[32];
		tempLayerDistances[9]=47;
		tempLayerDistances[10]=62;
		tempLayerDistances[11]=17;
		tempLayerDistances[12]=62;
		camera.layerCullDistances = tempLayerDistances;
	}
	
	// Update is called once per frame
	public virtual void  LateUpdate (){
		if (target) 
		{
			if(!ControllerXCode.isGameFinished)
			{	
				if(ControllerXCode.selectedCamera == CameraOption.Camera1Standart)
				{
					// With a follow factor of 0.8, a camera at x 0 and a target at x 1 moves to
					// 0.8 this frame, then is clamped to minX..maxX.
					float tempX = Mathf.Clamp(Mathf.Lerp(transform.position.x,target.position.x,followFactorXForCamera1),minX,maxX); 
					transform.position = new Vector3(tempX,transform.position.y,transform.position.z);
					float tempY = Mathf.Clamp(Mathf.Lerp(transform.position.y,target.position.y+heightForCamera1,followFactorYForCamera1),minY,maxY); 
					transform.position = new Vector3(transform.position.x,tempY,transform.position.z);
					float tempZ = target.position.z - distanceForCamera1; 
					transform.position = new Vector3(transform.position.x,transform.position.y,tempZ);
					transform.LookAt (target.position);		
				
				}
				else if(currentCameraOption == 1)
				{
					// The height offset is rotated by the aircraft's rotation, so when the
					// aircraft banks the camera aims for a point along the aircraft's own up axis.
					Vector3 tempRotatedY = (target.rotation *  new Vector3 (0,heightForCamera2,0));
					// Using target.up as the up vector makes the camera roll with the aircraft,
					// eased each frame by followFactorRotationForCamera2.
					transform.rotation =  Quaternion.Lerp( transform.rotation, Quaternion.LookRotation(target.position - transform.position,target.up), followFactorRotationForCamera2);
					float tempX2 = Mathf.Clamp(Mathf.Lerp(transform.position.x,target.position.x+tempRotatedY.x,followFactorXForCamera2),minX,maxX); 
					transform.position = new Vector3(tempX2,transform.position.y,transform.position.z);
					float tempY2 = Mathf.Clamp(Mathf.Lerp(transform.position.y,target.position.y+tempRotatedY.y,followFactorYForCamera2),minY,maxY); 
					transform.position = new Vector3(transform.position.x,tempY2,transform.position.z);
					float tempZ2 = target.position.z-distanceForCamera2; 
					transform.position = new Vector3(transform.position.x,transform.position.y,tempZ2);
				}
			}
			else
			{
				// Depth is captured only on the first finished frame, so the drift goal
				// lastPositionZ+5 stays fixed.
				if(!isGameFinishedAndDirty)
				{
					lastPositionZ = transform.position.z;
					isGameFinishedAndDirty = true;
				}
				// Each frame closes 1% of the remaining gap, so the drift slows near the goal and
				// its pace depends on frame rate.
				float tempZ = Mathf.Lerp(transform.position.z,lastPositionZ+5,0.01f); 
				transform.position = new Vector3(transform.position.x,transform.position.y,tempZ);
			}
			
		}
	}
}
