/*
 * Each test builds a fresh PlayerKit and drives the player's ship through the host frame by frame,
 * checking forward speed, turning by touch stick, gamepad and device tilt, the bumper speed
 * levels, the camera view cycle and the turn-back at the flight boundary. PlayerKit resets the
 * static turn rate, tilt sensitivity and control options, so the static flags one test sets do not
 * reach the next. Sixty frames count as one second. Every test ends by checking that no script
 * logged an exception or error.
 */
using UnityEngine;
using Xunit;

public class PlayerFlightTests : GameTest
{
	/// <summary>
	/// Mathf.DeltaAngle folds the 0 to 360 yaw into -180 to 180, so a left turn reads negative: a
	/// yaw of 350 gives -10.
	/// </summary>
	static float Heading(Component c) { return Mathf.DeltaAngle(0, c.transform.eulerAngles.y); }

	[Fact]
	public void ShipFliesAheadAtItsSpeedAndTurnsWhereTheStickPoints()
	{
		var kit = new PlayerKit();
		scriptXwingOpen ship = kit.Ship;
		ship.moveTouchPad = kit.Pad("HUD_Joystick");
		Host.Run(1);
		Vector3 start = ship.transform.position;
		Host.Run(60);
		// Over sixty frames with the stick untouched, the distance flown equals playerSpeed to one
		// decimal.
		Assert.Equal(ship.playerSpeed, Vector3.Distance(start, ship.transform.position), 1);
		Assert.Equal(0f, Heading(ship), 1);

		// The stick held 0.6 to the right turns the ship right by speed x 0.6 x TurnRate degrees a second.
		kit.Hold(ship.moveTouchPad, 40);
		Host.Run(60);
		Assert.Equal(0.6f, ship.moveTouchPad.position.x, 1);
		// The range leaves room for the extra frame that Hold runs when the finger lands.
		Assert.InRange(Heading(ship), 40f, 47f);
		PlayerKit.Release();
		float heading = Heading(ship);
		Host.Run(30);
		// Once the finger lifts, the heading holds, and the right turn has carried the ship more
		// than 5 units along x.
		Assert.Equal(heading, Heading(ship), 0);
		Assert.True(ship.transform.position.x > start.x + 5);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void GamepadSteersPastItsDeadZoneAndReversedControlsFlipThePitch()
	{
		var kit = new PlayerKit();
		scriptPauseOptions.GamePadControls = true;
		Host.Run(1);
		Input.SetAxis("Horizontal", 0.2f);
		Host.Run(30);
		// A 0.2 axis stays inside the gamepad dead zone, so thirty frames of it leave the heading
		// at 0.
		Assert.Equal(0f, Heading(kit.Ship), 1);
		// Full stick turns 80 degrees a second.
		Input.SetAxis("Horizontal", 1);
		Host.Run(30);
		// Thirty frames are half a second, about 40 degrees.
		Assert.InRange(Heading(kit.Ship), 36f, 42f);

		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 1);
		Host.Run(10);
		Assert.True(kit.Ship.transform.forward.y < -0.1f);
		scriptPauseOptions.ReverseControls = true;
		Host.Run(30);
		// Positive Vertical pitches the nose down, and with ReverseControls on the same axis
		// brings it back up through level within thirty frames.
		Assert.True(kit.Ship.transform.forward.y > 0.1f);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void TiltControlsBringTheTiltHudAndSteerByTheDevicesTilt()
	{
		var kit = new PlayerKit();
		scriptPauseOptions.AccelerControls = true;
		Input.acceleration = new Vector3(0, 0, -1);
		Host.Run(1);
		Assert.False(GameObject.FindWithTag("3DJoystick"));
		Assert.True(GameObject.FindWithTag("AltSpeedCTRL"));
		Assert.False(GameObject.FindWithTag("SpeedCTRL"));
		// Tilt controls swap the HUD: the 3D joystick and the normal speed control are gone, the
		// alternative one is up, and the alt boost pad also serves as the high-speed pad.
		Assert.Same(kit.Ship.AltBoostTouchPad, kit.Ship.HighSpeedTouchPad);

		// Held still at rest the ship flies straight; tilted 20 degrees it turns AccSensitivity (90) degrees a second.
		Host.Run(30);
		Assert.Equal(0f, Heading(kit.Ship), 1);
		Input.acceleration = Quaternion.Euler(0, -20, 0) * new Vector3(0, 0, -1);
		Host.Run(30);
		// Rest is (0, 0, -1), and rotating it 20 degrees about y makes the tilt, so thirty frames
		// give about 45 degrees.
		Assert.InRange(Heading(kit.Ship), 40f, 46f);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void BumpersChangeSpeedLevelWithTurnRateAfterburnersAndSpeedButton()
	{
		var kit = new PlayerKit();
		OBJButtonTouch panel = kit.Panel();
		scriptXwingOpen ship = kit.Ship;
		Transform burner = ship.Afterburners[0].transform;
		Host.Run(1);

		Input.SetButton("360_RightBumper", true);
		Host.Run(125);
		// About two seconds on the right bumper reach the high level: speed 36, TurnRate down to
		// 1.5 and the flame stretched to 1.25.
		Assert.Equal(new[] { 36f, 1.5f, 1.25f }, new[] { ship.playerSpeed, scriptXwingOpen.TurnRate, burner.localScale.y });
		Assert.True(ship.HiSpeedOn && panel.HighSpeed);
		Assert.Equal("HUDSpeedHighT", panel.SpeedButton.spriteName);

		// Letting go returns to medium.
		Input.SetButton("360_RightBumper", false);
		Host.Run(125);
		Assert.Equal(new[] { 18f, 3f, 0.5f }, new[] { ship.playerSpeed, scriptXwingOpen.TurnRate, burner.localScale.y });
		Assert.Equal("HUDSpeedMediumT", panel.SpeedButton.spriteName);

		Input.SetButton("360_LeftBumper", true);
		Host.Run(125);
		// The left bumper gives the low level: speed 9, the sharpest turn rate of 5.25, and the
		// afterburner hidden.
		Assert.Equal(new[] { 9f, 5.25f }, new[] { ship.playerSpeed, scriptXwingOpen.TurnRate });
		Assert.False(burner.gameObject.activeSelf);
		Assert.True(ship.LoSpeedOn && panel.LowSpeed && !panel.MediumSpeed);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void CameraButtonCyclesExternalCockpitAndNoCockpitViews()
	{
		var kit = new PlayerKit();
		kit.Panel();
		scriptXwingOpen ship = kit.Ship;
		ship.CockpitViewTouchPad = kit.Pad("CockpitView_Joystick");
		Host.Run(1);
		System.Func<bool[]> shown = () => new[] { ship.Body.activeSelf, ship.Cockpit.activeSelf, ship.Reticle.activeSelf };
		// Each press holds the button for one frame and releases it for one, so the next press
		// starts from a released button.
		System.Action press = () => { Input.SetButton("360_RightThumbStickButton", true); Host.Run(1); Input.SetButton("360_RightThumbStickButton", false); Host.Run(1); };

		press();
		Assert.True(ship.CockpitOn && !ship.NoCockpitOn);
		// The views cycle external, cockpit, no cockpit, then external again. The cockpit view
		// hides the body and the reticle, moves the camera target in and cuts the near clip plane
		// from 0.1 to 0.08.
		Assert.Equal(new[] { false, true, false }, shown());
		Assert.Equal(new Vector3(0, -0.59f, 2.85f), ship.CamTarget.transform.localPosition);
		Assert.Equal(0.08f, ship.PlayerCam.nearClipPlane);

		// The look pad held in the cockpit turns the camera, clamped to 90 degrees, and blocks the view change.
		kit.Hold(ship.CockpitViewTouchPad, 60);
		Host.Run(120);
		Assert.Equal(90f, ship.MainCam.transform.localEulerAngles.y, 1);
		press();
		Assert.False(ship.NoCockpitOn);
		PlayerKit.Release();
		Host.Run(1);
		Assert.Equal(0f, ship.MainCam.transform.localEulerAngles.y, 1);

		press();
		Assert.True(ship.CockpitOn && ship.NoCockpitOn);
		Assert.Equal(new[] { false, false, false }, shown());
		press();
		Assert.False(ship.CockpitOn || ship.NoCockpitOn);
		Assert.Equal(new[] { true, false, true }, shown());
		Assert.Equal(0.1f, ship.PlayerCam.nearClipPlane);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void CrossingTheBoundaryPushesTheShipBackAndTurnsItAroundWhileTheStickIsIgnored()
	{
		var kit = new PlayerKit();
		scriptXwingOpen ship = kit.Ship;
		ship.moveTouchPad = kit.Pad("HUD_Joystick");
		Host.Run(1);
		ship.transform.position = new Vector3(0, 100, 214.9f);
		Host.Run(1);
		Assert.True(ship.BoundaryTurn);
		Assert.InRange(ship.transform.position.z, 194f, 196f);

		kit.Hold(ship.moveTouchPad, 40);
		Host.Run(70);
		// The held stick has no effect: seventy frames later the ship faces the other way, and
		// BoundaryTurn clears only after ninety more.
		Assert.Equal(180f, Mathf.Abs(Heading(ship)), 0);
		Assert.True(ship.BoundaryTurn);
		Host.Run(90);
		Assert.False(ship.BoundaryTurn);
		PlayerKit.Release();

		// Over the top edge the turn unwinds the whole rotation, back to level and heading north.
		ship.transform.position = new Vector3(0, 214.9f, 0);
		ship.transform.rotation = Quaternion.Euler(-30, 90, 0);
		Host.Run(65);
		// Starting pitched and facing +x, the ship is pushed down below 200 and ends level, facing
		// +z.
		Assert.InRange(ship.transform.position.y, 190f, 200f);
		Assert.Equal(Vector3.forward, ship.transform.forward);
		PlayerKit.NoErrors();
	}
}
