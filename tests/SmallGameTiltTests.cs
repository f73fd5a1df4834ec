// Tilt games: free-fly with sliders, the ball with the black hole, the labyrinth, and the
// accelerometer calibration they share. The host's part tilts the device through Input.acceleration.
using UnityEngine;
using Xunit;

public class SmallGameTiltTests : GameTest
{
	static readonly Vector3 Flat = new Vector3(0, 0, -1);

	// The reading of the device turned from Flat by these Euler angles (one axis at a time).
	static Vector3 Tilted(float x, float y) { return Quaternion.Inverse(Quaternion.Euler(x, y, 0)) * Flat; }

	// A script that reads a ControllerAccelerometer on its own object; the device lies flat for two frames,
	// which calibrates it.
	static T TiltScript<T>(System.Action<T> setup) where T : MonoBehaviour
	{
		T script = Spawn(typeof(T).Name, setup);
		script.gameObject.AddComponent<ControllerAccelerometer>();
		Input.acceleration = Flat;
		Host.Run(2);
		return script;
	}

	static Rigidbody Body(string name)
	{
		var body = new GameObject(name).AddComponent<Rigidbody>();
		body.useGravity = false;
		return body;
	}

	[Fact]
	public void CalibrationTakesTheRestPoseAndTiltIsMeasuredFromIt()
	{
		var accel = Spawn<ControllerAccelerometer>("Accelerometer");
		Host.Run(2);		// no reading yet: no direction to rest on
		Assert.Equal(CalibrationStatus.NotCalibrated, accel.calibrationStatus);

		Input.acceleration = new Vector3(0, 1, 0);
		Host.Run(1);
		Assert.Equal(CalibrationStatus.CalibratedIPhone, accel.calibrationStatus);
		Input.acceleration = new Vector3(0, 0.866f, -0.5f);		// the top 30 degrees away
		Host.Run(1);
		Assert.True((accel.outputAngle - new Vector3(30, 0, 0)).magnitude < 0.1f);
		Input.acceleration = Vector3.zero;		// no direction: the last angles stay
		Host.Run(1);
		Assert.Equal(30f, accel.outputAngle.x, 1);

		Input.acceleration = new Vector3(0, 0.866f, -0.5f);
		accel.Calibrate();
		Assert.Equal(Vector3.zero, accel.outputAngle);
		Input.acceleration = new Vector3(0, 1, 0);
		Host.Run(1);
		Assert.Equal(-30f, accel.outputAngle.x, 1);

		Input.acceleration = Vector3.zero;
		accel.Calibrate();
		Assert.Equal(CalibrationStatus.NotCalibrated, accel.calibrationStatus);
	}

	[Fact]
	public void FreeFlyTiltTurnsTheAircraftAndTheSlidersSetHowFast()
	{
		Rigidbody plane = Body("Plane");
		var fly = TiltScript<ControllerAircraftByAccelerometerForFreeFly>(c => c.transformToControl = plane.transform);
		Spawn<ControllerGUISlidersForFreeFly>("Sliders", s => s.scriptControllerTransformByAccelerometer = fly);
		Host.Run(10);
		Assert.Equal(0f, plane.transform.position.x, 3);
		Assert.True(plane.transform.position.z > 1);		// level: straight ahead at 10

		GUI.SetValue("slider:0", 0.05f);		// yaw, the first slider drawn
		Host.Run(1);
		Assert.Equal(0.05f, fly.sensitivtyRigidBodyRotation.y);
		Input.acceleration = Tilted(0, 20);
		Host.Run(31);		// each step turns by the angle that Update read in the frame before
		Assert.Equal(30f, plane.transform.eulerAngles.y, 0);		// 20 degrees x 0.05 each step
		Assert.True(plane.transform.position.x > 0.5f);
		Assert.Contains(GUI.Drawn, r => r.Text == "Yaw Sensitivity :0.05");

		GUI.SetValue("slider:0", 0f);
		Host.Run(1);
		float yaw = plane.transform.eulerAngles.y;
		Host.Run(30);
		Assert.Equal(yaw, plane.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void FreeFlyFlatModeSetsPitchWithinItsLimitAndAddsYaw()
	{
		Rigidbody plane = Body("Plane");
		TiltScript<ControllerAircraftByAccelerometerForFreeFly>(c => {
			c.transformToControl = plane.transform;
			c.isControlRealistic = false;
			c.limitAngles = new Vector3(30, 0, 0);
			c.sensitivtyRigidBodyRotation = new Vector3(1, 0.1f, 1);
		});
		Input.acceleration = Tilted(20, 0);
		Host.Run(5);
		Assert.Equal(20f, plane.transform.eulerAngles.x, 1);		// pitch is set, not added
		Input.acceleration = Tilted(45, 0);
		Host.Run(2);
		Assert.Equal(30f, plane.transform.eulerAngles.x, 1);
		Input.acceleration = Tilted(-45, 0);
		Host.Run(2);
		Assert.Equal(330f, plane.transform.eulerAngles.x, 1);
		Input.acceleration = Tilted(0, 20);
		Host.Run(11);
		Assert.Equal(20f, plane.transform.eulerAngles.y, 1);		// 2 degrees a step, 10 steps
	}

	[Fact]
	public void BallRollsWithTheTiltAndTheBlackHoleReturnsItToTheStart()
	{
		Rigidbody ball = Body("Ball");
		ball.gameObject.AddComponent<SphereCollider>();
		var control = TiltScript<ControllerBallByAccelerometer>(c => c.transformToControl = ball.transform);
		Input.acceleration = Tilted(20, 0);
		Host.Run(30);
		Assert.True(ball.velocity.z > 0.5f);		// pitch pushes along z
		Assert.True(ball.transform.position.z > 0.1f);

		var shadow = new GameObject("Shadow");
		var start = new GameObject("Start");
		start.transform.position = new Vector3(5, 0, 5);
		var hole = Spawn<blackHole>("Hole", h => { h.spawnPoint = start.transform; h.theShadow = shadow; h.controllerBall = control; });
		hole.transform.position = ball.transform.position;
		hole.gameObject.AddComponent<SphereCollider>().isTrigger = true;
		Host.Run(1);
		Assert.False(ball.gameObject.activeSelf);
		Assert.False(shadow.activeSelf);
		Assert.False(control.isAvailableForControl);
		Host.Run(31);
		Assert.True(ball.gameObject.activeSelf);
		Assert.True(shadow.activeSelf);
		Assert.Equal(start.transform.position, ball.transform.position);
		Assert.Equal(Vector3.zero, ball.velocity);
		Host.Run(5);
		Assert.Equal(Vector3.zero, ball.velocity);		// no steering yet
		Host.Run(20);
		Assert.True(control.isAvailableForControl);
		Assert.True(ball.velocity.z > 0);
	}

	[Fact]
	public void LabyrinthBoardTakesTheTiltAndItsGravity()
	{
		var board = new GameObject("Board");
		TiltScript<ControllerLabyrithByAccelerometer>(c => c.transformToControl = board.transform);
		Assert.Equal(new Vector3(0, -20, 0), Physics.gravity);
		Input.acceleration = Tilted(20, 0);
		Host.Run(2);		// the board reads the angles of the frame before
		Assert.Equal(20f, board.transform.localEulerAngles.x, 1);
		Input.acceleration = Tilted(0, -15);
		Host.Run(2);
		Assert.Equal(345f, board.transform.localEulerAngles.y, 1);
		Assert.Equal(0f, board.transform.localEulerAngles.x, 1);
	}
}
