/*
 * Covers the flight control panel and the touch HUD over the ship: the boost and brake pads, how
 * the touch stick takes and lets go of a finger, the panel's message handlers, and pausing. Build
 * gives each test a fresh kit, panel and pads, with red for active and white for inactive so Lit
 * can read a pad's state, then runs one frame.
 */
using UnityEngine;
using Xunit;

public class PlayerPanelTests : GameTest
{
	PlayerKit kit;
	scriptXwingOpen ship;
	OBJButtonTouch panel;

	// The flight control panel over the ship, with the boost and brake pads of the touch HUD.
	void Build(System.Action<scriptXwingOpen> setup = null)
	{
		kit = new PlayerKit(setup);
		ship = kit.Ship;
		panel = kit.Panel();
		// One pad is both the high-speed and the boost pad, and another is both the low-speed and
		// the brake pad.
		ship.HighSpeedTouchPad = ship.BoostTouchPad = kit.Pad("HUD_HighSpeed");
		ship.LowSpeedTouchPad = ship.BrakeTouchPad = kit.Pad("HUD_LowSpeed");
		ship.ButtonActive = Color.red;
		ship.ButtonInActive = Color.white;
		Host.Run(1);
	}

	static Color Lit(Joystick3D pad) { return pad.GetComponent<UISprite>().color; }

	[Fact]
	public void BoostPadSpeedsTheShipUpWhileHeldAndTheBrakePadSlowsIt()
	{
		Build();
		kit.Hold(ship.HighSpeedTouchPad);
		Host.Run(125);
		// Held for about two seconds, the boost pad brings the ship to high speed 36, lights red
		// and sets the second speed button's sprite.
		Assert.Equal(36f, ship.playerSpeed);
		Assert.Equal(Color.red, Lit(ship.HighSpeedTouchPad));
		Assert.Equal("HUDSpeedHighT", panel.SpeedButton2.spriteName);

		PlayerKit.Release();
		Host.Run(125);
		Assert.Equal(18f, ship.playerSpeed);
		Assert.Equal(Color.white, Lit(ship.HighSpeedTouchPad));
		Assert.True(panel.MediumSpeed && !panel.HighSpeed);

		kit.Hold(ship.LowSpeedTouchPad);
		Host.Run(125);
		Assert.Equal(9f, ship.playerSpeed);
		Assert.Equal(Color.red, Lit(ship.LowSpeedTouchPad));
		Assert.Equal("HUDSpeedLowT", panel.SpeedButton.spriteName);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void TouchStickTakesOnlyAFingerThatLandsOnItsKnobClampsItAndLetsGoOnLift()
	{
		Build();
		Joystick3D stick = kit.Pad("HUD_Joystick");
		stick.deadzone = new Vector2(0.2f, 0.2f);

		// A finger landing beside the knob and sliding over it takes nothing.
		Input.SetTouches(new Touch { position = kit.On(stick) + new Vector2(0, 150), phase = TouchPhase.Began });
		// The finger began 150 pixels above the knob, so sliding onto it afterwards does not make
		// the stick take it.
		Host.Run(1);
		Input.SetTouches(new Touch { position = kit.On(stick), phase = TouchPhase.Moved });
		Host.Run(1);
		Assert.False(stick.IsFingerDown());

		// On the knob: a small drag stays inside the dead zone, a long one stops at the rim (1).
		kit.Hold(stick, 10, 0);
		Host.Run(2);
		Assert.True(stick.IsFingerDown());
		// A 10-pixel drag stays inside the 0.2 dead zone: the finger counts as down, yet the
		// position reads zero.
		Assert.Equal(Vector2.zero, stick.position);
		kit.Hold(stick, 400, -40);
		Host.Run(2);
		// Hold starts a new touch on the knob. Dragged 400 right and 40 down, x clamps at 1 while
		// y keeps a partial value.
		Assert.Equal(1f, stick.position.x, 3);
		Assert.InRange(stick.position.y, -0.8f, -0.3f);

		Input.SetTouches(new Touch { position = kit.On(stick) + new Vector2(400, -40), phase = TouchPhase.Ended });
		Host.Run(2);
		// An Ended touch lets the stick go and sets its position back to zero.
		Assert.False(stick.IsFingerDown());
		Assert.Equal(Vector2.zero, stick.position);
		PlayerKit.NoErrors();
	}

	[Fact]
	public void PanelButtonsPauseOnceAimWithTheFireButtonAndKeepTheViewWhileABombIsAimed()
	{
		Build(p => p.GetComponent<AutoTargetScript1>().enabled = false);
		GameObject raider = CombatWorld.Obj("Raider", "Enemy");
		raider.transform.position = ship.transform.position + new Vector3(0, 0, 50);

		// SendMessage calls the handler at once, so each check follows its message with no frame
		// run.
		panel.SendMessage("PressFireButton");
		Assert.True(ship.PressingLaser && ship.TargetComp.enabled);
		// The fire button enables the ship's target component, which picks the Enemy-tagged raider
		// 50 units ahead.
		Assert.Same(raider.transform, ship.TargetComp.target);
		panel.SendMessage("ReleaseFireButton");
		Assert.False(ship.PressingLaser || ship.TargetComp.enabled);

		ship.PressingBomb = true;
		panel.SendMessage("ChangeCam");
		// While a bomb is being aimed, ChangeCam leaves the view as it is.
		Assert.False(ship.CockpitOn);
		ship.PressingBomb = false;
		panel.SendMessage("ChangeCam");
		Assert.True(ship.CockpitOn);

		// Without speed control the bumpers do nothing; the pads still work.
		panel.HasSpeedCNTRL = false;
		Input.SetButton("360_RightBumper", true);
		Host.Run(2);
		Assert.True(panel.MediumSpeed);
		Input.SetButton("360_RightBumper", false);

		OBJButtonTouch.Paused = false;
		panel.SendMessage("Pause");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(GameObject.Find("PausePanel").activeSelf);
		// A second Pause keeps the game paused rather than toggling it back.
		panel.SendMessage("Pause");
		Assert.Equal(0f, Time.timeScale);
		// Paused and timeScale are static, so they are restored here to keep the next test from
		// starting paused.
		OBJButtonTouch.Paused = false;
		Time.timeScale = 1;
		PlayerKit.NoErrors();
	}

	[Fact]
	public void ThePauseButtonPausesAgainAfterEachWayTheOptionsResume()
	{
		Build();
		var options = panel.PauseOBJ.GetComponent<scriptPauseOptions>();
		OBJButtonTouch.Paused = scriptPauseOptions.pause = false;
		// Each of the four option methods must bring timeScale back to 1, and the next Pause must
		// still stop time.
		System.Action[] resumes = { options.PauseGame, options.UnPauseGame, options.Restart, options.ReturnMenu };
		foreach (System.Action resume in resumes)
		{
			panel.SendMessage("Pause");
			Assert.Equal(0f, Time.timeScale);
			resume();
			Assert.Equal(1f, Time.timeScale);
		}
		panel.SendMessage("Pause");
		Assert.Equal(0f, Time.timeScale);
		options.UnPauseGame();
		PlayerKit.NoErrors();
	}
}
