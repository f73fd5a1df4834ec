/*
 * Flies the player's fighter craft in a Unity scene. Each frame, Update moves it forward at
 * playerSpeed and turns it from touch pads, gamepad axes or the accelerometer. It also aims the
 * camera target, handles the laser, missile and bomb buttons, and turns the craft back when it
 * crosses the world limits. Awake and Start find the HUD, cameras, laser emitter and managers by
 * name or tag, so both must finish before Update can run. Missile lock is a chain of timed
 * invocations: GetMissileTargets picks a target, LockCountDown counts up to LockTime and sets
 * Lock, and TargetLocked drops the lock when the target leaves the cone. ResetXwing and
 * ResetXwing2 hide the craft and schedule respawnCount once a second until it respawns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;


[Serializable]
	public class scriptXwingOpen : MonoBehaviour
	{
		
		/// <summary>
		/// When true, Awake skips greying out an empty missile button, Start skips the
		/// accelerometer layout, and StartVoiceWaiting schedules no reminders.
		/// </summary>
		public bool AttractMode;
		
		public float degrees;
		
		/// <summary>
		/// Holds every Collider on this object, collected in Awake. Death turns them all off and
		/// respawn turns them all on again, so hits are ignored while the craft is down.
		/// </summary>
		public Component[] Colls;
		
		public GameObject AccelerObject;
		
		public GameObject ControlStick;
		
		public GameObject SpeedCTRL;
		
		public GameObject AltSpeedCTRL;
		
		public Joystick3D moveTouchPad;
		
		public Joystick3D fireTouchPad;
		
		public Joystick3D MissileTouchPad;
		
		/// <summary>
		/// HighSpeedTouchPad and LowSpeedTouchPad point at whichever boost and brake pads the
		/// chosen control scheme shows: the standard pads from Awake, or the alternate pads chosen
		/// in Start. The death handlers recolour these aliases.
		/// </summary>
		public Joystick3D HighSpeedTouchPad;
		
		public Joystick3D LowSpeedTouchPad;
		
		public Joystick3D BoostTouchPad;
		
		public Joystick3D AltBoostTouchPad;
		
		public Joystick3D BrakeTouchPad;
		
		public Joystick3D AltBrakeTouchPad;
		
		public GameObject fireButtonInactive;
		
		public GameObject fireButtonActive;
		
		public GameObject MissileButtonInactive;
		
		public GameObject MissileButtonShadow;
		
		public GameObject MissileBombIcon;
		
		public GameObject MissileBombIconShadow;
		
		public GameObject MissileButtonUnavail;
		
		public GameObject MissileButtonActive;
		
		public Joystick3D CockpitViewTouchPad;
		
		/// <summary>
		/// Number of one-second LockCountDown ticks needed for a lock. The first tick comes one
		/// second after acquisition, so with 4 the lock lands about four seconds after a target is
		/// picked.
		/// </summary>
		public float LockTime = 4;
		
		/// <summary>
		/// True while a TurnAround or TurnAround2 coroutine runs. It blocks steering, weapons,
		/// auto-levelling and any further boundary trigger until the coroutine clears it 2.5 s
		/// later.
		/// </summary>
		public bool BoundaryTurn;
		
		/// <summary>
		/// RollL and RollR are static, so every instance and other scripts share them. While either
		/// is true, steering and camera look input are ignored. The roll coroutines clear them 0.5
		/// s after they start.
		/// </summary>
		[NonSerialized]
		public static bool RollL;
		
		[NonSerialized]
		public static bool RollR;
		
		[NonSerialized]
		public static bool SetPosZero;
		
		public GameObject[] Afterburners;
		
		public GameObject[] FlightFX;
		
		public ParticleSystem SpaceFX;
		
		public ParticleEmitter CloudFX;
		
		public GameObject MissileTarget;
		
		public GameObject MissileTarget2;
		
		public GameObject MissileTarget3;
		
		public GameObject Cockpit;
		
		/// <summary>
		/// The pair CockpitOn and NoCockpitOn encodes three views, following the ChangeCamera
		/// cycle: both false is the external view, only CockpitOn is the cockpit, and both true is
		/// the view without cockpit geometry.
		/// </summary>
		public bool CockpitOn;
		
		public bool NoCockpitOn;
		
		public GameObject Body;
		
		public GameObject CamTarget;
		
		public float CamTargetCockpitX;
		
		public float CamTargetCockpitY = -0.59f;
		
		public float CamTargetCockpitZ = 2.85f;
		
		public float CamTargetNoCockpitZ = 5;
		
		public float CamTargetBombCockpitY = -4;
		
		public float CamTargetBombRotCockpitX = 70;
		
		/// <summary>
		/// CamTargetY and CamTargetZ set the camera target's local position in the external view.
		/// The speed coroutines shift Z from this base and then return to it.
		/// </summary>
		public float CamTargetZ;
		
		public float CamTargetY;
		
		public float CamNearClipCockpit = 0.08f;
		
		public Camera PlayerCam;
		
		public Camera SkyCam;
		
		public Camera BGCam;
		
		public GameObject MainCam;
		
		public GameObject CamOBJ;

		
		public GameObject Reticle;
		
		public GameObject Reticle2;
		
		public GameObject BombReticle;
		
		public GameObject CStickText;

		
		private float nextRoll;
		
		private float nextRoll2;
		
		public bool ControlsReversed;
		
		/// <summary>
		/// While Burn is true, Update schedules BurnCount. BurnCount counts BurnTime down and, when
		/// it reaches zero, restores the reticle, turn rate, sensitivity and medium speed.
		/// </summary>
		public bool Burn;
		
		public int BurnTime = 1000;
		
		/// <summary>
		/// Counts LockCountDown ticks toward LockTime. It is reset to zero on acquisition, on lock
		/// and on any loss of lock.
		/// </summary>
		public int LockCountTime;
		
		public Transform Respawn1;
		
		public Transform Respawn2;
		
		public Transform Respawn3;
		
		public Transform Respawn;
		
		public bool FireLasers;
		
		/// <summary>
		/// fireRate is the pulse spacing inside the FireLaser coroutines. fireRate4 is the least
		/// time between two volleys started from Update. fireRate2 is the least time after nextFire
		/// before FireMissile launches the primary missile.
		/// </summary>
		public float fireRate = 0.2f;

		public float fireRate2 = 0.8f;

		public float fireRate3 = 0.4f;

		public float fireRate4 = 0.6f;
		
		/// <summary>
		/// FireDistance is the lock range in world units and FireAngle is the cone half-angle in
		/// degrees around the nose. AutoTarget uses range instead of FireDistance but the same
		/// FireAngle.
		/// </summary>
		public int FireDistance = 150;
		
		public int FireAngle = 45;
		
		public bool pause;
		
		public bool Lock;

		
		public GameObject managerObject;
		
		public GameObject MissileCountHUD;
		
		public int Lives = 3;
		
		/// <summary>
		/// Starting missile stock. Awake adds the stored ExtraMissiles preference to it when
		/// HasMissiles is set.
		/// </summary>
		public int MissileCount = 10;
		
		public int BombCount = 10;
		
		/// <summary>
		/// Forward speed in units per second. Touch steering also multiplies by it, and the
		/// LerpSpeed coroutines change it when a speed mode is chosen.
		/// </summary>
		public float playerSpeed = 25f;
		
		public Transform ExplodedXwing;
		
		public Transform OCStarfighter;
		
		public GameObject MuzzleFlare1;
		
		public GameObject MuzzleFlare2;
		
		public GameObject MuzzleFlare3;
		
		public GameObject MuzzleFlare4;
		
		public GameObject LaserEmitterObj;
		
		public ParticleSystem LaserEmitter;
		
		public GameObject LaserPrefab;
		
		public GameObject myInstance;
		
		/// <summary>
		/// Radius used by AutoTarget. It is compared squared: 100 gives 10000.
		/// </summary>
		public float range = 100;
		
		public Transform Missle1;
		
		public Transform Missle2;
		
		/// <summary>
		/// MissleManager3 is the homing script of Missle2, and MissleManager4 is the homing script
		/// of Missle3. Awake caches both only when MultiMissiles is set.
		/// </summary>
		public scriptHomingMissle MissleManager3;
		
		public Transform Missle3;
		
		public scriptHomingMissle MissleManager4;
		
		public Transform MissileScocket1;
		
		public Transform Bomb;
		
		public Transform BombScocket;
		
		public Transform xwingLaserSocket;
		
		public Transform xwingLaserSocketFX;
		
		public Transform xwingLaserSocket2;
		
		public Transform xwingLaserSocket2FX;
		
		public Transform xwingLaserSocket3;
		
		public Transform xwingLaserSocket3FX;
		
		public Transform xwingLaserSocket4;
		
		public Transform damagefx;
		
		public Transform damagefxSound;

		public Transform laserSound;
		
		public Transform MissileSound;
		
		public Transform BombSound;
		
		public Transform AfterBurnSound;
		
		public Transform BoundaryTurnSound;
		
		public Transform BlipSound;

		
		public Transform[] AttackCMDAudio;
		
		public Transform[] W1AttackAFFAudio;
		
		public Transform[] W2AttackAFFAudio;
		
		public Transform[] W3AttackAFFAudio;
		
		public Transform[] DefendCMDAudio;

		
		public Transform[] FormCMDAudio;
		
		public Transform[] W1FormAFFAudio;
		
		public Transform[] W2FormAFFAudio;
		
		public Transform[] W3FormAFFAudio;

		
		public Transform[] WaitingCMDAudio;

		
		public Transform[] WeaponSwitchAudio;
		
		/// <summary>
		/// Seconds left before respawn. respawnCount decrements it once per call and resets it to 6
		/// after a respawn.
		/// </summary>
		public int spawnTime = 6;
		
		public bool Respawning;

		
		/// <summary>
		/// Every Renderer under this object, collected in Start and switched together by
		/// RendKiller.
		/// </summary>
		public Component[] rendz;
		
		/// <summary>
		/// RendKiller flips this flag before applying it. Callers therefore set the opposite of the
		/// state they want: true hides the craft and false shows it.
		/// </summary>
		public bool rendOnOff = true;
		
		public GameObject Engines;
		
		/// <summary>
		/// The six axis limits of the play volume. Crossing one pushes the craft 20 units back
		/// inside and starts a turn.
		/// </summary>
		public float ForwardBoundary = 215f;
		
		public float BackwardBoundary = -215f;
		
		public float LeftBoundary = -215f;
		
		public float RightBoundary = 215f;
		
		public float TopBoundary = 215f;
		
		public float BottomBoundary = -215f;
		
		/// <summary>
		/// The x and z corner limit. At 210 it sits inside the 215 side limits, so a diagonal
		/// approach hits the corner check first and is pushed 30 units back on both axes.
		/// </summary>
		public float CornerBoundary = 210f;
		
		public Transform XwingTransform;
		
		public bool HaveTarget;

		
		public GameObject WingManLeft;
		
		public GameObject WingManRight;
		
		public scriptWingMan WingManLeftCMD;
		
		public scriptWingMan WingManRightCMD;

		
		public AutoTargetScript1 TargetComp;

		
		public GameObject JoystickOBJ;
		
		public GameObject WeaponSwitch;

		
		public bool PressingMissile;
		
		public bool PressingBomb;
		
		public bool PressingLaser;
		
		public bool PressingCamButton;

		
		/// <summary>
		/// Target speeds for the three speed modes.
		/// </summary>
		public float HiSpeed = 36;
		
		public float MedSpeed = 18;
		
		public float LoSpeed = 9;
		
		/// <summary>
		/// The speed coroutines set exactly one of these three flags true. Each coroutine reads
		/// them before setting them, to pick which transition to run.
		/// </summary>
		public bool HiSpeedOn;
		
		public bool MedSpeedOn = true;
		
		public bool LoSpeedOn;
		
		/// <summary>
		/// AccSensitivity is the live accelerometer gain. The speed coroutines lerp it toward the
		/// Lo, Med or Hi value, and the slowest mode gets the largest gain.
		/// </summary>
		[NonSerialized]
		public static float AccSensitivity = 90;
		
		[NonSerialized]
		public static float AccSensitivityLo = 157.5f;
		
		[NonSerialized]
		public static float AccSensitivityMed = 90;
		
		[NonSerialized]
		public static float AccSensitivityHi = 45;
		
		[NonSerialized]
		public static float CalibX = -0.7f;
		
		/// <summary>
		/// TurnRate is the live touch-turn multiplier. Because touch yaw is playerSpeed × TurnRate
		/// × input, the pairs balance out: 9 × 5.25 = 47.25, 18 × 3 = 54 and 36 × 1.5 = 54 per unit
		/// of stick per second.
		/// </summary>
		[NonSerialized]
		public static float TurnRate = 3;
		
		[NonSerialized]
		public static float TurnRateLo = 5.25f;
		
		[NonSerialized]
		public static float TurnRateMed = 3;
		
		[NonSerialized]
		public static float TurnRateHi = 1.5f;

		
		/// <summary>
		/// The craft flag and colour flags pick the laser emitter's tag in Awake. No other use
		/// appears in this class.
		/// </summary>
		public bool E15 = true;
		
		public bool EB2;
		
		public bool E17;
		
		public bool E22;
		
		public bool Red;
		
		public bool Yellow;
		
		public bool Blue;
		
		public bool Green;
		
		public bool White;
		
		public bool HadianWarbird;
		
		public bool HadianBomber;
		
		public bool HadianInterceptor;
		
		public bool EC4Shuttle;
		
		public bool Grey;
		
		public bool Desert;
		
		public bool Forest;
		
		public bool Snow;
		
		public bool Hadian;

		
		/// <summary>
		/// Weapon availability and selection. MissilesOn and BombsOn choose what the shared
		/// secondary button fires, and SwitchWeapon toggles between them.
		/// </summary>
		public bool HasMissiles = true;
		
		public bool HasLasers = true;
		
		/// <summary>
		/// With MultiMissiles set, Missle2 and Missle3 can launch at MissileTarget2 and
		/// MissileTarget3 together with the primary missile.
		/// </summary>
		public bool MultiMissiles;
		
		public bool MissilesOn = true;
		
		public bool HasBombs;
		
		public bool BombsOn;

		
		/// <summary>
		/// Static flag shared with other scripts. It is false from a death call until respawnCount
		/// brings the craft back, and Update only moves, steers and fires while it is true.
		/// </summary>
		[NonSerialized]
		public static bool playerAlive = true;

		
		public GameObject[] EnemyMissiles;

		
		public bool Crashing;
		
		public bool AttackingGround;
		
		/// <summary>
		/// Stored as object, so Update boxes the pitch angle into it and reads it back with
		/// Convert.ToSingle.
		/// </summary>
		public object currentRotationAngleX;
		
		/// <summary>
		/// When set, pressing fire also starts the TargetComp aim assist through TargetingAidOn.
		/// </summary>
		[NonSerialized]
		public static bool TargetingAid = true;
		
		public String[] tags = new String[]{"EnemyMissile1", "EnemyMissile2"};
		
		public String[] tags2 = new String[]{"Enemy", "EnemyStructure"};

		
		/// <summary>
		/// Time the last laser volley started. FireMissile and DropBomb also write it, so any of
		/// the three shifts the next laser and missile gate.
		/// </summary>
		private float nextFire;
		
		private float nextFire2;
		
		private float nextFire3;
		
		private float nextFire4;
		
		/// <summary>
		/// Look-camera pitch and yaw gathered from look input. They are clamped every frame and
		/// zeroed when look input stops.
		/// </summary>
		private float rotationX;
		
		private float rotationY;
		
		public ChaseCamera CamScript;
		
		private InfiniteTerrain TerrainScript;
		
		private Transform LaserXform;
		
		private Vector3 forward;
		
		public ControllerAccelerometer Accelo;
		
		public Vector3 CalibratedAccelo;
		
		[NonSerialized]
		public static bool Medium = true;
		
		[NonSerialized]
		public static bool Easy;
		
		[NonSerialized]
		public static bool Hard;
		
		public Color ButtonActive;
		
		public Color ButtonInActive;
		
		public Color ButtonDisabled;
		
		public HUDIndicator HUDIndicatorCMD;
		
		public OBJButtonTouch CommandCMD;
		
		public SceneManager Manager;
		
		/// <summary>
		/// respawnCount reads this field to choose a fixed respawn. InfinitePL is only looked up
		/// when MissionCMD.StaticRespawn is true, so the two settings must agree for the fixed
		/// branch to find the cloud plane.
		/// </summary>
		public bool StaticRespawn;
		
		/// <summary>
		/// The source of the last clip played by PlayClipAt. The voice coroutines read its clip
		/// length to space their lines.
		/// </summary>
		public AudioSource aSource;
		
		public bool GivingCMD;
		
		public bool WaitingForOrders;
		
		/// <summary>
		/// False from a death until 0.1 s after respawn. Update needs it true before look input may
		/// take over the camera.
		/// </summary>
		public bool LookCamOn = true;
		
		public bool IsInvincible;
		
		/// <summary>
		/// Duration shared by MoveToPosition (1 s) and MoveToPositionSlow (3 s). Both read this
		/// field inside their loops, so the one started last sets the length for any copy still
		/// running.
		/// </summary>
		public float time = 1;
		
		public float Armor = 0.5f;

		
		public MissionManager MissionCMD;

		
		public infiniteWater InfinitePL;
		
		public virtual void  Awake()
		{
			// The transform is cached once. Most per-frame work goes through XwingTransform.
			XwingTransform = transform;
			// These objects are found by name or tag, so each must exist in the scene or the
			// GetComponent call that follows has nothing to work on.
			Colls = gameObject.GetComponents(typeof(Collider));
			SpaceFX = (ParticleSystem) GameObject.Find("SpaceFX").GetComponent(typeof(ParticleSystem));
			CloudFX = (ParticleEmitter) GameObject.FindGameObjectWithTag("CloudFX").GetComponent(typeof(ParticleEmitter));
			TargetComp = (AutoTargetScript1) GetComponent(typeof(AutoTargetScript1));
			
			//Accelerometer Control
			AccelerObject = GameObject.FindGameObjectWithTag("AccelerometerBasedControl");
			Accelo = (ControllerAccelerometer) AccelerObject.GetComponent(typeof(ControllerAccelerometer));

			
			//**********************
			//     HUD Controls
			//**********************
			
			ControlStick = GameObject.FindGameObjectWithTag("3DJoystick");
			AltSpeedCTRL = GameObject.FindGameObjectWithTag("AltSpeedCTRL");
			SpeedCTRL = GameObject.FindGameObjectWithTag("SpeedCTRL");
			
			//**********************
			//     Input Controls
			//**********************
			
			CommandCMD = (OBJButtonTouch) GameObject.FindGameObjectWithTag("ControlCam").GetComponent(typeof(OBJButtonTouch));
			
			//Movement Control
			GameObject joystickObject = GameObject.Find("HUD_Joystick");
			moveTouchPad = (Joystick3D) joystickObject.GetComponent(typeof(Joystick3D));
			
			//Fire Control
			fireButtonInactive = GameObject.Find("HUD_LaserFire");
			fireButtonActive = GameObject.Find("HUD_LaserFireActive");
			// The fire pad's Joystick3D sits on the inactive-look button object, not on
			// HUD_LaserFireActive.
			fireTouchPad = (Joystick3D) fireButtonInactive.GetComponent(typeof(Joystick3D));
			
			//Missile Control
			MissileButtonInactive = GameObject.Find("HUD_MissileFire");
			MissileButtonShadow = GameObject.Find("HUD_MissileFireShadow");
			MissileBombIcon = GameObject.Find("HUD_MissileFireCNT");
			MissileBombIconShadow = GameObject.Find("HUD_MissileFireShadowCNT");
			MissileTouchPad = (Joystick3D) MissileButtonInactive.GetComponent(typeof(Joystick3D));
			
			//Boost Control
			BoostTouchPad = (Joystick3D) GameObject.Find("HUD_HighSpeed").GetComponent(typeof(Joystick3D));
			
			//Alt Boost Control
			AltBoostTouchPad = (Joystick3D) GameObject.Find("HUD_HighSpeedAlt").GetComponent(typeof(Joystick3D));
			
			//Brake Control
			BrakeTouchPad = (Joystick3D) GameObject.Find("HUD_LowSpeed").GetComponent(typeof(Joystick3D));
			
			//Alt Brake Control
			AltBrakeTouchPad = (Joystick3D) GameObject.Find("HUD_LowSpeedAlt").GetComponent(typeof(Joystick3D));
			
			//Pedal Speed Control Dependant Upon Ctrl Selection
			HighSpeedTouchPad = BoostTouchPad;
			// Standard pads are the default. Start swaps both aliases to the alternate pads when
			// accelerometer controls are chosen.
			LowSpeedTouchPad = BrakeTouchPad;
			
			//Cockpit Camera Control
			GameObject cockpitViewObject = GameObject.Find("CockpitView_Joystick");
			CockpitViewTouchPad = (Joystick3D) cockpitViewObject.GetComponent(typeof(Joystick3D));
			
			//**********************
			//Player Camera Controls
			//**********************
			
			CamOBJ = GameObject.Find("CamTargetSocket");
			
			//Assign Child to Transform
			MainCam = GameObject.Find("Main Camera");
			// The main camera becomes a child of the craft so it follows it. ResetXwing2 detaches
			// it, and respawnCount parents it back.
			MainCam.transform.parent = XwingTransform;
			
			//Get Main Camera Component
			GameObject playerCameraObject = GameObject.Find("PlayerCamera");
			PlayerCam = (Camera) playerCameraObject.GetComponent(typeof(Camera));
			
			SkyCam = (Camera) GameObject.Find("SkyCamera").GetComponent(typeof(Camera));
			// The background camera is optional. Every later use checks BGCam for null first.
			if (GameObject.Find("BackGroundCamera") != null)
				BGCam = (Camera) GameObject.Find("BackGroundCamera").GetComponent(typeof(Camera));
			
			//Find Respawn Point 1
			GameObject spawnPointObject = GameObject.Find("PlayerSpawn1");
			// Respawn supplies the rotation for every respawn and also the position when
			// StaticRespawn is set.
			Respawn = spawnPointObject.transform;
			
			//Get the GameManager Script Component 
			managerObject = GameObject.Find("Prefab SceneManager");
			
			MissileCountHUD = GameObject.Find("MissileCount");
			WeaponSwitch = GameObject.Find("HUD_2ndWeaponSwitch");
			
			// The weapon switch is hidden when the craft carries no bombs, so SwitchWeapon cannot
			// be reached from the HUD.
			if (HasBombs == false)
				WeaponSwitch.SetActive(false);
			
			// ChaseCamera and InfiniteTerrain are fetched by type name string.
			CamScript = (ChaseCamera) MainCam.GetComponent("ChaseCamera");
			TerrainScript = (InfiniteTerrain) GetComponent("InfiniteTerrain");
			
			Cockpit.SetActive(false);
			
			//Get Game Objects With Individual Laser Emitters (*This allows different gameobjects to have individual laser projection sizes*)
			//******************************************************************************************************************
			//Starfighter E15
			if (E15)
				if (Yellow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
				else if (Green)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
				else if (Blue)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
				else if (White)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Red - Default
					if (Red)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
			//Starfighter EB2
			if (EB2)
				if (Yellow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
				else if (Green)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
				else if (Blue)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
				else if (White)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Red - Default
					if (Red)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
			//Starfighter E17
			if (E17)
				if (Yellow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
				else if (Green)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
				else if (Blue)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
				else if (White)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Red - Default
					if (Red)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
			//Starfighter E22
			if (E22)
				if (Yellow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
				else if (Green)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("YellowLaser");
				else if (Blue)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
				else if (White)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Red - Default
					if (Red)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
			//Hadian Flightcraft
			if (HadianWarbird)
				if (Desert)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
				else if (Snow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
				else if (Forest)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Grey - Default
					if (Grey)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
			// The craft blocks run one after another, and each assigns LaserEmitterObj only when
			// one of its colour flags is set. With the defaults (E15 true, no colour flag),
			// nothing is assigned and the generic prefab below is used. With E15 and Blue, for
			// example, the RedLaser object is chosen.
			if (HadianBomber)
				if (Desert)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
				else if (Snow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
				else if (Forest)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Grey - Default
					if (Grey)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("PurpleLaser");
			// The interceptor and shuttle blocks follow the same pattern, with their own tag for
			// the Grey default.
			if (HadianInterceptor)
				if (Desert)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
				else if (Snow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
				else if (Forest)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Grey - Default
					if (Grey)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
			//EC-4 Transfers
			if (EC4Shuttle)
				if (Desert)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("RedLaser");
				else if (Snow)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
				else if (Forest)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("GreenLaser");
				else
					//Grey - Default
					if (Grey)
					LaserEmitterObj = GameObject.FindGameObjectWithTag("BlueLaser");
			//******************************************************************************************************************
			
			//If no customs asset selection is available, instantiate a generic laser
			if (LaserEmitterObj == null)
			{
				// Fallback emitter: a copy of LaserPrefab at the origin. FireLaser moves it to a
				// socket before each shot, so its starting place does not matter.
				myInstance = (GameObject) UnityEngine.Object.Instantiate(LaserPrefab, new Vector3(0, 0, 0), Quaternion.identity);
				LaserEmitterObj = myInstance;
			}
			
			LaserEmitter = (ParticleSystem) LaserEmitterObj.GetComponent(typeof(ParticleSystem));
			LaserXform = LaserEmitterObj.transform;
			
			//Get Missile Count From Prefs
			if (HasMissiles)
				MissileCount += PlayerPrefs.GetInt("ExtraMissiles");
			
			//Get Bomb Count From Prefs
			if (HasBombs)
				BombCount += PlayerPrefs.GetInt("ExtraBombs");
			
			//Disable Missile WHen Tutorial starts
			if (MissileCount <= 0 && AttractMode == false && MissileBombIcon != null)
			{
				((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonDisabled;
				((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonDisabled;
				((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + MissileCount;
			}
			
			// Single Missile
			if (HasMissiles)
			{
				//Deactivate Missile
				Missle1.gameObject.SetActive(false);
				// Missiles start hidden and unparented. Once activated by FireMissile they fly on
				// their own and do not move with the craft.
				Missle1.transform.parent = null;
				
				//Update Missile Count
				((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + MissileCount;
			}
			
			// Multi Missile
			if (MultiMissiles)
			{
				// MissleManager3 is cached from Missle2 and MissleManager4 from Missle3.
				// CancelMissileLock relies on these cached scripts.
				MissleManager3 = (scriptHomingMissle) Missle2.GetComponent(typeof(scriptHomingMissle));
				Missle2.gameObject.SetActive(false);
				Missle2.transform.parent = null;
				
				MissleManager4 = (scriptHomingMissle) Missle3.GetComponent(typeof(scriptHomingMissle));
				Missle3.gameObject.SetActive(false);
				Missle3.transform.parent = null;
				
				//Change Button BG Reticle To T
				((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).spriteName = "MultiMissileButtonT";
				((UISprite) MissileButtonShadow.GetComponent(typeof(UISprite))).spriteName = "MultiMissileButtonT";
			}
			
			//Bomb Deactivation
			if (Bomb)
			{
				// The bomb is unparented for the same reason as the missiles. The Transform test
				// skips this step when no bomb is assigned.
				Bomb.gameObject.SetActive(false);
				Bomb.transform.parent = null;
			}
			}
		
		public virtual void  Start()
		{
			// Local true flag used in the equality tests below.
			bool y = true;
			WingManLeft = GameObject.FindWithTag("WingManLeft");
			WingManRight = GameObject.FindWithTag("WingManRight");
			
			if (WingManLeft != null)
				WingManLeftCMD = (scriptWingMan) WingManLeft.GetComponent(typeof(scriptWingMan));
			if (WingManRight != null)
				WingManRightCMD = (scriptWingMan) WingManRight.GetComponent(typeof(scriptWingMan));
			
			//Joystick Object
			JoystickOBJ = GameObject.Find("HUD_Joystick");
			
			//Get Game Manager for SceneManager
			Manager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
			// Resets the shared SceneManager lives and shield at the start of every run.
			SceneManager.lives = 3;
			SceneManager.shield = 200;
			
			MissionCMD = (MissionManager) GameObject.Find("MissionManager").GetComponent(typeof(MissionManager));
			
			//Get Infinite Clouds for Static Respawn
			if (MissionCMD.StaticRespawn == y)
				InfinitePL = (infiniteWater) GameObject.Find("InfiniteClouds").GetComponent(typeof(infiniteWater));
			
			//rendz Killer Array
			rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
			playerAlive = true;
			
			//Add Afterburners
			foreach (GameObject AB in Afterburners)
			{
				// Afterburners start at the medium-speed plume height of 0.5, matching what
				// MediumSpeed sets.
				AB.SetActive(true);
				Vector3 burnerScale = AB.transform.localScale;
				burnerScale.y = 0.5f;
				AB.transform.localScale = burnerScale;
			}
			
			//Deactivate Accel. Control
			AccelerObject.SetActive(false);
			
			//Determine Applicable User Set Control Type
			if (scriptPauseOptions.AccelerControls == y && AttractMode == false)
			{
				// Accelerometer layout: the stick and standard speed controls are hidden, the
				// alternate boost and brake pads are shown, and the speed aliases point at them.
				// Attract mode never takes this path.
				ControlStick.SetActive(false);
				AltSpeedCTRL.SetActive(true);
				SpeedCTRL.SetActive(false);
				AccelerObject.SetActive(true);
				HighSpeedTouchPad = AltBoostTouchPad;
				LowSpeedTouchPad = AltBrakeTouchPad;
				
				if (CStickText)
					CStickText.SetActive(false);
			}
			else
			{
				//false All Alt Ctrls
				AltSpeedCTRL.SetActive(false);
			}
			
			
			//Roll Vars for Roll FX
			RollL = false;
			// Both roll flags are cleared here because they are static and may hold values from a
			// previous scene.
			RollR = false;
			nextRoll = Time.time;
			nextRoll2 = Time.time;
			
			BoundaryTurn = false;
			
			//Disable Laser FX
			LaserEmitter.enableEmission = false;
			
			//Disable Muzzle Flare FX
			MuzzleFlare1.SetActive(false);
			MuzzleFlare2.SetActive(false);
			
			if (MuzzleFlare3)
				MuzzleFlare3.SetActive(false);
			
			if (MuzzleFlare4)
				MuzzleFlare4.SetActive(false);

			//Disable Cockpit
			Cockpit.SetActive(false);
			}
		
		public virtual void  Update()
		{
			bool y = true;
			// While paused (timeScale 0), movement, input, weapons and boundary checks are all
			// skipped. The missile-polling bookkeeping at the end of Update still runs.
			if (!(Time.timeScale <= 0))
			{
				float currentRotationAngleY = XwingTransform.rotation.eulerAngles.y;
				// The slerp target keeps yaw and pitch but zeroes roll, or pitch as well when
				// AutoLevel is on and not crashing. The factor is deltaTime × 1, so at 60 fps each
				// frame closes about 1.7 % of the gap, unless a boundary turn is animating. The
				// craft then moves forward playerSpeed × deltaTime while alive.
				currentRotationAngleX = XwingTransform.rotation.eulerAngles.x;
				
				//AutoLevel Player (If Bank FX Are Not Performed)
				if (scriptPauseOptions.AutoLevel == y && !Crashing)
					currentRotationAngleX = 0;
				
				//Sets player rotation to these new local rotation axis
				Quaternion target = Quaternion.Euler(Convert.ToSingle(currentRotationAngleX), currentRotationAngleY, 0);
				
				//Level player out when not in combat mode
				if (!BoundaryTurn)
					XwingTransform.rotation = Quaternion.Slerp(XwingTransform.rotation, target, Time.deltaTime * 1f);
				
				//Move Xwing
				if (playerAlive)
					XwingTransform.Translate(Vector3.forward * playerSpeed * Time.deltaTime);
				
				//**************
				//Move Input Controls
				//**************
				
				float RotationDirectionX = 0f;
				// These accumulators stay zero unless an input branch below writes them. They feed
				// a single Rotate call, so the input schemes combine or override in the order they
				// appear.
				float RotationDirectionY = 0f;
				float CamDirectionX = 0f;
				float CamDirectionY = 0f;
				
				//Default Touch Controls (and Extended Buffers)
				if (playerAlive && !scriptPauseOptions.AccelerControls && !scriptPauseOptions.GamePadControls && (RollR == false && RollL == false) && BoundaryTurn == false && Crashing == false)
				{
					// Each direction needs more than 0.1 either side of 0. Example: x
					// 0.5, speed 18, dt 1/60, TurnRate 3 gives 18 × 0.5 × 0.0167 × 3 ≈ 0.45° of
					// yaw this frame.
					if (moveTouchPad.position.x > 0f + 0.1f)
						RotationDirectionY = playerSpeed * moveTouchPad.position.x * Time.deltaTime * TurnRate;
					if (moveTouchPad.position.x < 0f - 0.1f)
						RotationDirectionY = playerSpeed * moveTouchPad.position.x * Time.deltaTime * TurnRate;
					if (moveTouchPad.position.y > 0f + 0.1f)
						RotationDirectionX = playerSpeed * moveTouchPad.position.y * Time.deltaTime * TurnRate;
					if (moveTouchPad.position.y < 0f - 0.1f)
						RotationDirectionX = playerSpeed * moveTouchPad.position.y * Time.deltaTime * TurnRate;
				}
				
				//Touch CamTarget
				if (playerAlive && (RollR == false && RollL == false) && BoundaryTurn == false)
				{
					// The look pad uses the same 0.1 dead zone with gain 4 × 20 = 80. Full
					// deflection at 60 fps turns the look by about 1.33° per frame, or 80° per
					// second.
					if (CockpitViewTouchPad.position.x > 0f + 0.1f)
						CamDirectionY = 4 * CockpitViewTouchPad.position.x * Time.deltaTime * 20;
					if (CockpitViewTouchPad.position.x < 0f - 0.1f)
						CamDirectionY = 4 * CockpitViewTouchPad.position.x * Time.deltaTime * 20;
					if (CockpitViewTouchPad.position.y > 0f + 0.1f)
						CamDirectionX = 4 * CockpitViewTouchPad.position.y * Time.deltaTime * 20;
					if (CockpitViewTouchPad.position.y < 0f - 0.1f)
						CamDirectionX = 4 * CockpitViewTouchPad.position.y * Time.deltaTime * 20;
				}
				
				//****************************
				//Xbox 360 Gamepad Controls
				//****************************
				
				//Xwing Control
				if (playerAlive && scriptPauseOptions.GamePadControls == y)
				{
					// Gamepad input uses a 0.25 dead zone. Once any one axis passes it, both axes
					// of that pair are added, small ones included, at 80 × axis × deltaTime.
					// Unlike touch input, this branch does not check rolls, boundary turns or
					// crashing.
					if (Input.GetAxis("Vertical") >= 0.25f || Input.GetAxis("Vertical") <= -0.25f || Input.GetAxis("Horizontal") >= 0.25f || Input.GetAxis("Horizontal") <= -0.25f)
					{
						RotationDirectionX += Input.GetAxis("Vertical") * Time.deltaTime * 20 * 4;
						RotationDirectionY += Input.GetAxis("Horizontal") * Time.deltaTime * 20 * 4;
					}
					if (Input.GetAxis("360_VerticalDPAD") >= 0.25f || Input.GetAxis("360_VerticalDPAD") <= -0.25f || Input.GetAxis("360_HorizontalDPAD") >= 0.25f || Input.GetAxis("360_HorizontalDPAD") <= -0.25f)
					{
						RotationDirectionX += Input.GetAxis("360_VerticalDPAD") * Time.deltaTime * 20 * 4;
						RotationDirectionY += Input.GetAxis("360_HorizontalDPAD") * Time.deltaTime * 20 * 4;
					}
				}
				
				//******************
				//Accelerometer Control
				//******************
				
				if (playerAlive && scriptPauseOptions.AccelerControls == y && (RollL == false && RollR == false) && BoundaryTurn == false && Crashing == false)
				{
					// The accelerometer angle is divided by 20 and then scaled by deltaTime ×
					// AccSensitivity. For example, 10 becomes 0.5, and at gain 90 and 60 fps that
					// gives 0.75° per frame. Plain assignment here replaces any gamepad values
					// added above.
					CalibratedAccelo = Accelo.outputAngle;
					CalibratedAccelo.x = CalibratedAccelo.x / 20;
					CalibratedAccelo.y = CalibratedAccelo.y / 20;
					
					RotationDirectionX = CalibratedAccelo.x * Time.deltaTime * AccSensitivity;
					// The Rotate below applies pitch, yaw, and an equal and opposite roll from the
					// yaw input, so turning also banks. Reversed controls negate only the pitch.
					RotationDirectionY = CalibratedAccelo.y * Time.deltaTime * AccSensitivity;
				}
				
				//Normal Y-Aw Controls * Rolls nullify Input *
				if (playerAlive && RollL == false && RollR == false)
				{
					
					//Reversed Control
					if (scriptPauseOptions.ReverseControls == false)
						XwingTransform.Rotate(RotationDirectionX, RotationDirectionY, -RotationDirectionY);
					else if (scriptPauseOptions.ReverseControls == y)
						XwingTransform.Rotate(-RotationDirectionX, RotationDirectionY, -RotationDirectionY);
				}
				
				//Player Camera Target Change Via Gamepad (New)
				if (playerAlive && scriptPauseOptions.GamePadControls == y)
				{
					// The right stick adds 100 × axis × deltaTime to the look, on top of any touch
					// look.
					CamDirectionX = CamDirectionX + Input.GetAxis("360_RightStickVertical") * Time.deltaTime * 20 * 5;
					CamDirectionY = CamDirectionY + Input.GetAxis("360_RightStickHorizontal") * Time.deltaTime * 20 * 5;
				}
				
				//Allow CamTarget Change With Automated CamTarget Lock
				if (CockpitViewTouchPad.IsFingerDown() && PressingCamButton == false && playerAlive && (RollL == false && RollR == false) && CockpitOn && PressingBomb == false && LookCamOn ||
				                                                                                  Input.GetAxis("360_RightStickVertical") != 0 && PressingCamButton == false && playerAlive && (RollL == false && RollR == false) && CockpitOn && PressingBomb == false && LookCamOn ||
				                                                                                  Input.GetAxis("360_RightStickHorizontal") != 0 && PressingCamButton == false && playerAlive && (RollL == false && RollR == false) && CockpitOn && PressingBomb == false && LookCamOn)
				{
					// In the cockpit, look input turns the main camera itself and switches
					// ChaseCamera to head tracking. Outside, it only sets the flag and the camera
					// target is turned instead.
					PressingCamButton = true;
					CamScript.IsHeadTracking = true;
				}
				//Outside the Cockpit
				else if (CockpitViewTouchPad.IsFingerDown() && PressingCamButton == false && playerAlive && (RollL == false && RollR == false) && CockpitOn == false && PressingBomb == false && LookCamOn ||
				         Input.GetAxis("360_RightStickVertical") != 0 && PressingCamButton == false && playerAlive && (RollL == false && RollR == false) && CockpitOn == false && PressingBomb == false && LookCamOn ||
				         Input.GetAxis("360_RightStickHorizontal") != 0 && PressingCamButton == false && playerAlive && (RollL == false && RollR == false) && CockpitOn == false && PressingBomb == false && LookCamOn)
				{
					// Both look paths need LookCamOn, no active roll and no bomb aiming. During
					// bomb aiming the camera is reserved for the bomb view.
					PressingCamButton = true;
				}
				
				
				//CamTargetX is Cockpit Cam Rotation X Axis.
				if (PressingCamButton == true && CockpitOn == true)
				{
					// Yaw is clamped to ±90° and pitch to -25°..45°. Pitch is negated when
					// applied, so positive stick values raise the view. Example: rotationX 50
					// clamps to 45 and becomes a local X angle of -45.
					rotationX += CamDirectionX;
					rotationY += CamDirectionY;
					rotationY = Mathf.Clamp(rotationY, -90, 90);
					rotationX = Mathf.Clamp(rotationX, -25, 45);
					MainCam.transform.localEulerAngles = new Vector3(-rotationX, rotationY, 0);
				}
				//When Not in Cockpit
				else if (PressingCamButton == true && CockpitOn == false)
				{
					rotationX += CamDirectionX;
					rotationY += CamDirectionY;
					rotationY = Mathf.Clamp(rotationY, -90, 90);
					rotationX = Mathf.Clamp(rotationX, -25, 45);
					CamTarget.transform.localEulerAngles = new Vector3(-rotationX, rotationY, 0);
				}
				
				// Releasing every look input ends look mode, clears head tracking and snaps the
				// camera target and the accumulated angles back to zero.
				if (Input.GetAxis("360_RightStickHorizontal") == 0 && Input.GetAxis("360_RightStickVertical") == 0 && CockpitViewTouchPad.IsFingerDown() == false && PressingCamButton == true)
				{
					//When CamControl is Enabled and Joystick is Released Return CamTarget to Point-of-View(POV)
					PressingCamButton = false;
					CamScript.IsHeadTracking = false;
					CamTarget.transform.localEulerAngles = new Vector3(0, 0, 0);
					rotationX = 0;
					rotationY = 0;
				}
				
				//Weapons
				if (playerAlive && Time.timeScale > 0 && BoundaryTurn == false && Crashing == false)
				{
					//Fire Control
					if (fireTouchPad.IsFingerDown() && !(Time.time <= nextFire + fireRate4) && PressingMissile == false && PressingBomb == false && HiSpeedOn == false && (HasLasers == true) || Input.GetButton("360_AButton") && !(Time.time <= nextFire + fireRate4) && PressingMissile == false && PressingBomb == false && HiSpeedOn == false && (HasLasers == true))
					{
						// Only the first frame of a press turns on aim assist and tints the
						// button. Later frames only start more volleys.
						if (PressingLaser == false)
						{
							PressingLaser = true;
							
							//Have Target
							if (TargetingAid)
								TargetingAidOn();
							
							((UISprite) fireButtonInactive.GetComponent(typeof(UISprite))).color = ButtonActive;
						}
						// A volley starts when fireRate4 has passed since nextFire, and the button
						// is held without missile, bomb or high speed. With all four sockets and
						// defaults, one volley fires at 0, 0.4, 0.8 and 1.2 s, and the next starts
						// at 0.6 s, so volleys overlap.
						StartCoroutine(FireLaser1());
						nextFire = Time.time;
					}
					
					//Controller Fire Control
					if (Input.GetButton("360_AButton") == false && fireTouchPad.IsFingerDown() == false && PressingLaser == true)
					{
						
						PressingLaser = false;
						
						//Have Target
						if (TargetingAid)
							TargetingAidOff();
						
						((UISprite) fireButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
					}
					
					//Missile Control
					//Missile is enabled in Mission but tutorial asks you not use it yet
					if (HasMissiles && MissilesOn == true)
					{
						// Acquisition starts on press when ammo remains, the primary missile is
						// not in flight, no lock is held, and neither missiles nor lasers are
						// already being pressed. GetMissileTargets then runs at once and every
						// second.
						if (MissileCount > 0 && (Missle1.active) == false && MissileTouchPad.IsFingerDown() && Lock == false && PressingMissile == false && PressingLaser == false || MissileCount > 0 && (Missle1.active) == false && Input.GetButton("360_BButton") && Lock == false && PressingMissile == false && PressingLaser == false)
						{
							PressingMissile = true;
							
							//Change Button Reticle to Red
							((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonActive;
							((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;
							
							// Polling keeps running while the button is held. The lines at the end
							// of Update cancel it once a target is held or locked.
							InvokeRepeating("GetMissileTargets", 0f, 1f);
						}
						
						//Deactivate Lock On if No Target and User Releases Joystick
						if (Input.GetButton("360_BButton") == false && MissileCount > 0 && MissileTouchPad.IsFingerDown() == false && Lock == false && PressingMissile == true)
						{
							
							//Release Missile Button
							PressingMissile = false;
							
							//Change Button Reticle to White
							((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
							((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;
							
							// Release before a lock cancels all three timers and the held target,
							// so the next press starts acquisition from scratch.
							CancelInvoke("GetMissileTargets");
							CancelInvoke("LockCountDown");
							CancelInvoke("TargetLocked");
							HaveTarget = false;
							
							if (MissileTarget)
							{
								// A HUDIndicator may sit on the target or on its parent. The same
								// two-step lookup is repeated wherever an indicator is touched.
								HUDIndicatorCMD = (HUDIndicator) MissileTarget.GetComponent(typeof(HUDIndicator));
								if (!(HUDIndicatorCMD != null))
									HUDIndicatorCMD = (HUDIndicator) MissileTarget.transform.parent.GetComponent(typeof(HUDIndicator));
								HUDIndicatorCMD.HUDTargetLock.SetActive(false);
								HUDIndicatorCMD.TargetAcuireStop();
							}
						}
						
						//If Target is available and user releases missile button and does not have a missile active
						if (Input.GetButton("360_BButton") == false && MissileCount > 0 && !Missle1.active && MissileTouchPad.IsFingerDown() == false && Lock == true && PressingMissile == true)
						{
							// Release while locked fires. The button is tinted disabled until
							// MissileAvailable restores it.
							CancelInvoke("GetMissileTargets");
							
							//Release Missile Button
							PressingMissile = false;
							
							//Change Button Reticle to Disabled
							((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonDisabled;
							((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonDisabled;
							
							FireMissile();
						}
					}
					
					//Bomb Control
					if (HasBombs && BombsOn == true)
					{
						// Bombs share the missile pad and the B button. Only the weapon whose On
						// flag is set reacts, and SwitchWeapon keeps just one of them on.
						if (BombCount > 0 && (Bomb.active) == false && MissileTouchPad.IsFingerDown() && PressingBomb == false && PressingLaser == false || BombCount > 0 && (Bomb.active) == false && Input.GetButton("360_BButton") && PressingBomb == false && PressingLaser == false)
						{
							PressingBomb = true;
							
							//Change Button Reticle to Red
							((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonActive;
							((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;
							
							//Show Bomb Cam View
							Reticle.SetActive(false);
							Reticle2.SetActive(false);
							BombReticle.SetActive(true);
							
							//Bomb Cam Set
							PressingCamButton = false;
							CamScript.IsHeadTracking = false;
							MainCam.transform.localEulerAngles = new Vector3(0, 0, 0);
							rotationX = 0;
							rotationY = 0;
							
							// Bomb view: outside the cockpit the camera target moves back 1 unit
							// and pitches 40° down. Inside, it drops to CamTargetBombCockpitY and
							// pitches 60° down.
							if (CockpitOn == false)
							{
								CamTarget.transform.localPosition = new Vector3(0, 0, -1);
								CamTarget.transform.localRotation = Quaternion.Euler(40, 0, 0);
							}
							else
							{
								CamTarget.transform.localPosition = new Vector3(0, CamTargetBombCockpitY, 0);
								CamTarget.transform.localRotation = Quaternion.Euler(60, 0, 0);
							}
							
						}
						
						//Drop Bomb When User Releases Joystick
						if (Input.GetButton("360_BButton") == false && BombCount > 0 && !Bomb.active && MissileTouchPad.IsFingerDown() == false && PressingBomb == true)
						{
							
							//Release Bomb Button
							PressingBomb = false;
							
							//Change Button Reticle to Disabled
							((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonDisabled;
							((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonDisabled;
							
							//Return View
							Reticle2.SetActive(true);
							// On release the reticles and the camera target return to the pose of
							// the current view before the bomb drops.
							BombReticle.SetActive(false);
							
							//Return CamTarget to Main POV
							if (CockpitOn == false)
							{
								Reticle.SetActive(true);

								//Return CamTarget Position for Non-Cockpit View
								CamTarget.transform.localPosition = new Vector3(0, CamTargetY, CamTargetZ);
								CamTarget.transform.localRotation = Quaternion.Euler(0, 0, 0);
							}
							else
							{
								if (NoCockpitOn)
								{
									//Return CamTarget Position for NoCockpit View
									CamTarget.transform.localPosition = new Vector3(CamTargetCockpitX, CamTargetCockpitY, CamTargetNoCockpitZ);
									CamTarget.transform.localRotation = Quaternion.Euler(0, 0, 0);
								}
								else
								{
									//Return CamTarget Position for Cockpit View
									CamTarget.transform.localPosition = new Vector3(CamTargetCockpitX, CamTargetCockpitY, CamTargetCockpitZ);
									CamTarget.transform.localRotation = Quaternion.Euler(0, 0, 0);
								}
							}
							
							// The bomb is dropped only after the view is restored. DropBomb does
							// nothing if a bomb is already in flight.
							DropBomb();
						}
					}
				}
				
				//Move Xwing - Invisible Boundaries Above Game World Surface
				//Clamp to Left, Right, Forward and Backward Boundaries

				//Check Upper Corners First
				if (XwingTransform.position.x > CornerBoundary)
				{
					// The four corner checks come before the single-axis checks. Each trigger sets
					// BoundaryTurn, so every later check in the same frame is skipped and at most
					// one push-back happens per frame.
					if (XwingTransform.position.z > CornerBoundary && BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						//Switch New Left and Backward Vars
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.x -= 30;
						turnPosition.z -= 30;
						XwingTransform.position = turnPosition;

						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}

				//-X Check
				if (XwingTransform.position.x < -CornerBoundary)
				{
					if (XwingTransform.position.z > CornerBoundary && BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						//Switch New Right and Backward Vars
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.x += 30;
						turnPosition.z -= 30;
						XwingTransform.position = turnPosition;

						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}
				
				//Check Upper Left Corner
				if (XwingTransform.position.x < -CornerBoundary)
				{
					if (XwingTransform.position.z < -CornerBoundary && BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						//Switch New Right and Forward Vars
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.x += 30;
						turnPosition.z += 30;
						XwingTransform.position = turnPosition;

						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}
				
				//Check Upper Right Corner
				if (XwingTransform.position.x > CornerBoundary)
				{
					if (XwingTransform.position.z < -CornerBoundary && BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						//Switch New Left and Forward Vars
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.x -= 30;
						turnPosition.z += 30;
						XwingTransform.position = turnPosition;

						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}
				
				//Check Horizontal Boundaries
				//+X Check
				if (XwingTransform.position.x > RightBoundary)
				{
					// Single-axis limits push 20 units back along the crossed axis, then start the
					// 180° horizontal turn.
					if (BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.x -= 20;
						XwingTransform.position = turnPosition;
						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}
				
				//-X Check
				if (XwingTransform.position.x < LeftBoundary)
				{
					if (BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.x += 20;
						XwingTransform.position = turnPosition;
						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}
				
				//Check Vertical Boundaries
				//+Z Check
				if (XwingTransform.position.z > ForwardBoundary)
				{
					if (BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.z -= 20;
						XwingTransform.position = turnPosition;
						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}
				
				//-Z Check
				if (XwingTransform.position.z < BackwardBoundary)
				{
					if (BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.z += 20;
						XwingTransform.position = turnPosition;
						BoundaryTurn = true;
						StartCoroutine(TurnAround());
					}
				}

				//Check Vertical Boundaries
				//+Y Check
				if (XwingTransform.position.y > TopBoundary)
				{
					// Top and bottom limits use TurnAround2, which undoes all the current Euler
					// angles instead of adding a 180° yaw.
					if (BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.y -= 20;
						XwingTransform.position = turnPosition;
						BoundaryTurn = true;
						StartCoroutine(TurnAround2());
					}
				}
				
				//-Y Check
				if (XwingTransform.position.y < BottomBoundary)
				{
					if (BoundaryTurn == false && Crashing == false)
					{
						PlayClipAt(BoundaryTurnSound, XwingTransform.position);
						
						Vector3 turnPosition = XwingTransform.position;
						turnPosition.y += 20;
						XwingTransform.position = turnPosition;
						BoundaryTurn = true;
						StartCoroutine(TurnAround2());
					}
				}
				
				// InvokeRepeating is called on every frame that Burn is true, so several BurnCount
				// schedules can run at once until BurnCount cancels them.
				if (Burn)
					InvokeRepeating("BurnCount", 1, 1);
			}
			
			// While the button is held without a lock, this reschedules GetMissileTargets on every
			// frame, even when paused. GetMissileTargets ignores candidates while HaveTarget is
			// true, so calls in that state change nothing.
			if (HaveTarget)
				CancelInvoke("GetMissileTargets");
			if (Lock)
				CancelInvoke("GetMissileTargets");
			if (Lock == false && PressingMissile == true)
				InvokeRepeating("GetMissileTargets", 0f, 1f);
			
		}
		
		/// <summary>
		/// Each call takes one from BurnTime. The end branch runs on the call that takes it from 1
		/// to 0; a value already at or below zero only goes more negative.
		/// </summary>
		public virtual void  BurnCount()
		{
			
			if ((BurnTime -= 1) == 0)
			{
				CancelInvoke("BurnCount");
				
				//Enable Cross Hairs
				Reticle.SetActive(true);
				
				Burn = false;
				// Ending the burn triples TurnRate and doubles AccSensitivity from their current
				// values.
				TurnRate *= 3;
				AccSensitivity *= 2;
				playerSpeed = MedSpeed;
				BurnTime = 1000;
			}
		}
		
		public virtual void  respawnCount()
		{
			bool y = true;
			// The first call comes 1 s after death. With spawnTime 6, the sixth call, about 6 s
			// after death, either respawns or handles game over.
			spawnTime--;
			if (spawnTime <= 0)
			{
				// With no lives left and the mission not complete, the main menu loads. If the
				// mission is complete, this branch does nothing and the repeating call keeps
				// running.
				if (SceneManager.lives <= 0)
				{
					if (!MissionCMD.MissionComplete)
						UnityEngine.Application.LoadLevel("MainMenu");
				}
				else
				{
					// Stops the countdown, detaches the camera target's follow of the wreck and
					// re-parents the main camera to the craft.
					CancelInvoke("respawnCount");
					Respawning = false;
					((FollowObject) CamTarget.GetComponent(typeof(FollowObject))).enabled = false;
					((FollowObject) CamTarget.GetComponent(typeof(FollowObject))).Xform = null;
					MainCam.transform.parent = XwingTransform;
					
					//Respawn If Static Transform
					if (StaticRespawn)
					{
						// Fixed respawn puts the craft at Respawn, moves the cloud plane back to x
						// = 0 and z = 0, and has it reposition. Otherwise RandomReSpawn picks a
						// spot near where the craft died.
						XwingTransform.position = Respawn.position;
						
						//Reset InfiniteClouds Plane X Position
						Vector3 planePosition = InfinitePL.plane.transform.position;
						planePosition.x = 0;
						InfinitePL.plane.transform.position = planePosition;
						
						//Reset InfiniteClouds Plane Z Position
						planePosition = InfinitePL.plane.transform.position;
						planePosition.z = 0;
						InfinitePL.plane.transform.position = planePosition;
						
						//Reposition InfiniteClouds Plane
						InfinitePL.RePosition();
					}
					else
						XwingTransform.position = RandomReSpawn();
					
					//Transform Respawn Point Rotation
					XwingTransform.rotation = Respawn.rotation;
					
					//Update CamScript Distance
					CamScript.desiredDistance = 3f;
					
					//Reset Targeter Rotation
					Quaternion camRotation = CamTarget.transform.localRotation;
					camRotation.y = 0;
					CamTarget.transform.localRotation = camRotation;
					
					CamTarget.transform.position = XwingTransform.position;
					// Giving the camera target the craft's world pose and then parenting it leaves
					// it with zero local offset and rotation, before the view branches below set
					// its local position.
					CamTarget.transform.rotation = XwingTransform.rotation;
					CamTarget.transform.parent = XwingTransform;

					//Cockpit View
					if (CockpitOn)
					{
						// Cockpit branch: it hides flight effects, body and engines, shows the
						// cockpit, and clears any head tracking. It also resets every field of
						// view to 70, in case a boost zoom was cut off by the death.
						foreach (GameObject FX in FlightFX)
							FX.SetActive(false);
						
						//CamTarget Position to Cockpit
						CamTarget.transform.localPosition = new Vector3(CamTargetCockpitX, CamTargetCockpitY, CamTargetCockpitZ);
						Cockpit.SetActive(true);
						
						//Disable Xwing MeshRenderer and Engines
						Body.SetActive(false);
						Engines.SetActive(false);
						PlayerCam.nearClipPlane = CamNearClipCockpit;
						Reticle.SetActive(false);
						Reticle2.SetActive(true);
						
						//Change Camera Responsiveness
						CamScript.followRotationSpeed = 2000f;
						
						//Disable Person Button For CockpitView
						PressingCamButton = false;
						CamScript.IsHeadTracking = false;
						MainCam.transform.localEulerAngles = new Vector3(0, 0, 0);
						rotationX = 0;
						rotationY = 0;

						//Field of View
						MainCam.camera.fieldOfView = 70;
						SkyCam.fieldOfView = 70;
						
						if (BGCam != null)
							BGCam.camera.fieldOfView = 70;

						}
					
					//No-Cockpit View
					if (NoCockpitOn)
					{
						// With both view flags true, the cockpit branch runs first and this one
						// then overrides it, hiding the cockpit and moving the camera to the
						// no-cockpit depth.
						foreach (GameObject FX in FlightFX)
							FX.SetActive(false);
						
						//Disable Cockpit Object
						Cockpit.SetActive(false);

						//Reset CamTarget in NoCockpit Position
						CamTarget.transform.localPosition = new Vector3(CamTargetCockpitX, CamTargetCockpitY, CamTargetNoCockpitZ);
						
						//Disable Xwing MeshRenderer & Engines
						Body.SetActive(false);
						Engines.SetActive(false);
						PlayerCam.nearClipPlane = CamNearClipCockpit;
						Reticle.SetActive(false);
						Reticle2.SetActive(true);
						CamScript.followRotationSpeed = 2000f;
						
						//Disable Manual Camera Controls
						PressingCamButton = false;
						CamScript.IsHeadTracking = false;
						MainCam.transform.localEulerAngles = new Vector3(0, 0, 0);
						rotationX = 0;
						rotationY = 0;
						
						//Field of View
						MainCam.camera.fieldOfView = 70;
						SkyCam.fieldOfView = 70;
						
						if (BGCam != null)
							BGCam.camera.fieldOfView = 70;

						}
					
					//External View
					else if (CockpitOn == false && NoCockpitOn == false)
					{
						//Activate Xwing Mesh Engines
						Engines.SetActive(true);
						
						//Activate Flight FX
						foreach (GameObject FX in FlightFX)
							FX.SetActive(true);
						
						// External view: engines, flight effects and both reticles are shown, and
						// the camera follow returns to its normal speed of 5.
						Reticle.SetActive(true);
						Reticle2.SetActive(true);
						
						//Normal Camera Responsiveness
						CamScript.followRotationSpeed = 5f;
						
						//CamTarget Position for non-Cockpit View
						CamTarget.transform.localPosition = new Vector3(0, CamTargetY, CamTargetZ);

						//Field of View
						MainCam.camera.fieldOfView = 70;
						SkyCam.fieldOfView = 70;
						
						if (BGCam != null)
							BGCam.camera.fieldOfView = 70;
						
					}
					
					// The craft always comes back at medium speed, and the HUD speed buttons and
					// CommandCMD flags are set to match.
					playerAlive = true;
					StartCoroutine(MediumSpeed());
					
					//Set HUDSpeedT
					CommandCMD.SpeedButton.spriteName = "HUDSpeedMediumT";
					CommandCMD.SpeedButtonShadow.spriteName = "HUDSpeedMediumT";
					CommandCMD.SpeedButton2.spriteName = "HUDSpeedMediumT";
					CommandCMD.SpeedButton2Shadow.spriteName = "HUDSpeedMediumT";
					CommandCMD.HighSpeed = false;
					CommandCMD.MediumSpeed = true;
					CommandCMD.LowSpeed = false;
					
					//Show Renderers
					rendOnOff = false;
					RendKiller();
					
					//Activate All Colliders
					foreach (Collider L in Colls)
						L.enabled = true;
					
					spawnTime = 6;
					audio.mute = false;
					
					//Refresh Damage Level
					Manager.DamageLevel();
					
					//WingMan if in HoldPattern
					if (WingManLeftCMD != null)
						if (WingManLeftCMD.Holding == y && AttackingGround == false)
							WingmanForm();

					//Enable LookCamOn
					StartCoroutine(ActivateLookCam());
					}
			}
		}
		
		/// <summary>
		/// Attract mode turns collisions off, sends the wingmen to attack and hides both reticles.
		/// </summary>
		public virtual void  Attract()
		{
			foreach (Collider L in Colls)
				L.enabled = false;
			
			//WingMan Immediate Attack
			WingmanAttack();
			
			Reticle.SetActive(false);
			Reticle2.SetActive(false);
		}
		
		public virtual void  ResetXwing()
		{
			// Death by collision or damage: the wingmen hold if they were in formation, and the
			// cockpit look is cleared. An exploded model is spawned from the Player pool, and the
			// camera target follows it. All running coroutines are stopped, including speed lerps
			// and rolls.
			bool y = true;
			if (WingManLeftCMD != null)
				if (WingManLeftCMD.Formation == y && AttackingGround == false)
					WingmanHold();
			
			//Reset Cockpit CamCntrl
			if (CockpitOn)
				if (CamScript.IsHeadTracking == y)
				{
					PressingCamButton = false;
					CamScript.IsHeadTracking = false;
					MainCam.transform.localEulerAngles = new Vector3(0, 0, 0);
					rotationX = 0;
					rotationY = 0;
					
					}
			
			// LookCamOn stays false until ActivateLookCam runs after respawn.
			LookCamOn = false;
			
			//Camera Shake
			CamScript.rumble = 0.5f;

			//Disable Cockpit
			Cockpit.SetActive(false);
			
			//Disable Muzzle Flares
			MuzzleFlare1.SetActive(false);
			MuzzleFlare2.SetActive(false);
			
			if (MuzzleFlare3)
				MuzzleFlare3.SetActive(false);
			
			if (MuzzleFlare4)
				MuzzleFlare4.SetActive(false);
			
			//PoolManagerSpawn Fx Object
			Transform spawnedObject = PathologicalGames.PoolManager.Pools["Player"].Spawn(ExplodedXwing.transform, XwingTransform.position, XwingTransform.rotation);
			
			//CamTarget Parented to Explosion
			CamTarget.transform.parent = spawnedObject;
			
			//Stop All FlightCoroutines
			StopAllCoroutines();
			
			//Enable FollowObject Component
			((FollowObject) CamTarget.GetComponent(typeof(FollowObject))).enabled = true;
			((FollowObject) CamTarget.GetComponent(typeof(FollowObject))).Xform = spawnedObject;
			
			//Normal Camera Responsiveness
			CamScript.followRotationSpeed = 5f;
			
			//Mute Engines
			audio.mute = true;
			
			//Disable All Colliders
			foreach (Collider L in Colls)
				L.enabled = false;
			foreach (GameObject AB in Afterburners)
				AB.SetActive(false);
			Reticle.SetActive(false);
			Reticle2.SetActive(false);
			Engines.SetActive(false);
			
			//Deactivate Flight FX
			foreach (GameObject FX in FlightFX)
				FX.SetActive(false);
			// Setting true and then calling RendKiller turns rendOnOff false and hides every
			// renderer.
			rendOnOff = true;
			RendKiller();
			
			playerAlive = false;
			
			//Reset Button Reticle to White
			((UISprite) LowSpeedTouchPad.gameObject.GetComponent(typeof(UISprite))).color = ButtonInActive;
			((UISprite) HighSpeedTouchPad.gameObject.GetComponent(typeof(UISprite))).color = ButtonInActive;
			((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
			((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;
			CancelInvoke("GetMissileTargets");
			CancelInvoke("LockCountDown");
			CancelInvoke("TargetLocked");
			HaveTarget = false;
			Respawning = true;
			// PressingMissile is not cleared here. If the button was held, CancelMissileLock
			// schedules GetMissileTargets again.
			CancelMissileLock();
			
			
			// respawnCount first runs 1 s from now and then every second.
			InvokeRepeating("respawnCount", 1f, 1f);
		}
		
		public virtual void  ResetXwing2()
		{
			bool y = true;
			if (WingManLeftCMD != null)
				if (WingManLeftCMD.Formation == y && AttackingGround == false)
					WingmanHold();
			
			//Reset Cockpit CamCntrl
			if (CockpitOn)
				if (CamScript.IsHeadTracking == y)
				{
					PressingCamButton = false;
					CamScript.IsHeadTracking = false;
					MainCam.transform.localEulerAngles = new Vector3(0, 0, 0);
					rotationX = 0;
					rotationY = 0;
					
					}
			
			LookCamOn = false;
			
			// spawnedObject2 is only assigned, and the cameras only detached, when OCStarfighter
			// is set. Without it the camera stays on the craft.
			Transform spawnedObject2;
			
			//Disable XPlayer - Speed and Destroy Player Object
			if (OCStarfighter)
			{
				//Camera Shake
				CamScript.rumble = 0.5f;
				
				//PoolManagerSpawn Fx Object
				spawnedObject2 = PathologicalGames.PoolManager.Pools["Player"].Spawn(OCStarfighter.transform, XwingTransform.position, XwingTransform.rotation);
				
				//Detach Cameras From Player
				MainCam.transform.parent = null;
				// Both cameras are unparented so they stop moving with the hidden craft. The
				// camera target then tracks the spawned wreck through FollowObject.
				CamTarget.transform.parent = null;
				
				//Enable FollowObject Component on CamTarget
				((FollowObject) CamTarget.GetComponent(typeof(FollowObject))).enabled = true;
				((FollowObject) CamTarget.GetComponent(typeof(FollowObject))).Xform = spawnedObject2;
				
				//Stop Flight Coroutines
				StopAllCoroutines();
				
				//CamSpin
				CamScript.followRotationSpeed = 1f;

				//Lerp CamTarget Distance from 3 to 20 in 4 seconds
				StartCoroutine(LerpCamTarget(3, 20, 4));

				//Place in Front of Starfighter
				Vector3 camRotation = CamTarget.transform.localEulerAngles;
				// LerpCamTarget, started just above, rewrites this y angle on every later frame,
				// starting near 0 and reaching 180 after 4 s while the distance grows from 3 to
				// 20.
				camRotation.y = 180;
				CamTarget.transform.localEulerAngles = camRotation;
				
				audio.mute = true;
			}
			
			//Disable All Colliders
			foreach (Collider L in Colls)
				L.enabled = false;
			Reticle.SetActive(false);
			Reticle2.SetActive(false);
			
			//Disable Cockpit
			Cockpit.SetActive(false);
			
			//Disable Engines, Afterburners & Muzzle Flares
			Engines.SetActive(false);
			foreach (GameObject AB in Afterburners)
				AB.SetActive(false);
			MuzzleFlare1.SetActive(false);
			MuzzleFlare2.SetActive(false);
			
			if (MuzzleFlare3)
				MuzzleFlare3.SetActive(false);
			
			if (MuzzleFlare4)
				MuzzleFlare4.SetActive(false);
			
			//Deactivate Flight FX
			foreach (GameObject FX in FlightFX)
				FX.SetActive(false);
			rendOnOff = true;
			RendKiller();
			
			playerAlive = false;
			// The button flags are cleared here, so CancelMissileLock below does not restart
			// target polling.
			PressingLaser = false;
			PressingMissile = false;
			PressingBomb = false;
			
			//Reset Button Reticle to White
			((UISprite) LowSpeedTouchPad.gameObject.GetComponent(typeof(UISprite))).color = ButtonInActive;
			((UISprite) HighSpeedTouchPad.gameObject.GetComponent(typeof(UISprite))).color = ButtonInActive;
			((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
			((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;
			CancelInvoke("GetMissileTargets");
			CancelInvoke("LockCountDown");
			CancelInvoke("TargetLocked");
			HaveTarget = false;
			Respawning = true;
			CancelMissileLock();
			
			InvokeRepeating("respawnCount", 1f, 1f);
		}
		
		//------------------------------
		//
		//			Particle Collision
		//
		//------------------------------
		
		public virtual void  OnParticleCollision(GameObject other)
		{
			//Ignore While Paused
			if (!(Time.timeScale <= 0))
			{
				// Hits count only when not paused, alive and not invincible. Red, blue and large
				// red lasers share one shield call, while purple and green each have their own.
				if (IsInvincible == false && playerAlive == true)
				{
					
					if (other.gameObject.CompareTag("EnemyRedLaser"))
					{
						Manager.LaserHitShield();
						CamScript.rumble = 0.5f;
					}
					
					if (other.gameObject.CompareTag("EnemyBlueLaser"))
					{
						Manager.LaserHitShield();
						CamScript.rumble = 0.5f;
					}
					
					if (other.gameObject.CompareTag("LargeEnemyRedLaser"))
					{
						Manager.LaserHitShield();
						CamScript.rumble = 0.5f;
					}
					
					if (other.gameObject.CompareTag("EnemyPurpleLaser"))
					{
						Manager.PurpleLaserHitShield();
						CamScript.rumble = 0.5f;
					}
					
					if (other.gameObject.CompareTag("EnemyGreenLaser"))
					{
						Manager.GreenLaserHitShield();
						CamScript.rumble = 0.5f;
					}
				}
			}
			}
		
		public virtual void  OnCollisionEnter(Collision other)
		{
			// Physical contact with Ground or DStarSurface costs a life through SceneManager.
			if (playerAlive == true && IsInvincible == false)
			{
				//Surfaces
				if (other.gameObject.CompareTag("Ground"))
				{
					Manager.SubtractLife();
				}
				
				//Surfaces
				if (other.gameObject.CompareTag("DStarSurface"))
				{
					Manager.SubtractLife();
				}
			}
			}
		
		public virtual void  OnTriggerEnter(Collider other)
		{
			// Touching an Enemy trigger costs shield and plays the damage sound. A tagged enemy
			// missile triggers MissileHit.
			if (playerAlive == true && IsInvincible == false)
			{
				//Enemies
				if (other.gameObject.CompareTag("Enemy"))
				{
					Manager.CollisionShield();
					CamScript.rumble = 0.5f;
					PlayClipAt(damagefxSound, XwingTransform.position);
				}
				
				//Enemy Missiles
				if (other.gameObject.CompareTag("EnemyMissile1"))
				{
					Manager.MissileHit();
					CamScript.rumble = 0.5f;
				}
				
				//Surfaces
				if (other.gameObject.CompareTag("DStarSurface") || other.gameObject.CompareTag("Ground") || other.gameObject.CompareTag("ElysianStructure") || other.gameObject.CompareTag("ElysianTransport") || other.gameObject.CompareTag("ElysianShuttle") || other.gameObject.CompareTag("Asteroid"))
				{

					// Each surface and structure tag in this list costs a whole life, not shield.
					Manager.SubtractLife();

				}
			}
			}
		
		public virtual void  RendKiller()
		{
			// Flips rendOnOff and then applies it to every cached renderer.
			rendOnOff = !rendOnOff;
			
			foreach (Renderer R in rendz)
				R.enabled = rendOnOff;
			}
		
		/// <summary>
		/// Starts an Ani.Mate rotation by a 180° yaw and -360° roll. It clears RollR, the same flag
		/// RollRight uses, so steering returns 0.5 s after the call.
		/// </summary>
		public virtual IEnumerator  OneEighty()
		{
			//Animate Turn From Beginning Location
			Ani.Mate.By(transform, 1, new Boo.Lang.Hash { { "eulerAngles", new Vector3(0, 180, -360) } });
			
			yield return new WaitForSeconds(0.5f);
			RollR = false;
		}
		
		//Roll Effect *************************************************
		
		public virtual IEnumerator  RollRight()
		{
			//First Roll
			Ani.Mate.By(transform, 1, new Boo.Lang.Hash { { "eulerAngles", new Vector3(0, 0, -360) } });
			
			yield return new WaitForSeconds(0.5f);
			RollR = false;
		}
		
		public virtual IEnumerator  RollLeft()
		{
			// First Roll
			Ani.Mate.By(transform, 1, new Boo.Lang.Hash { { "eulerAngles", new Vector3(0, 0, 360) } });
			
			yield return new WaitForSeconds(0.5f);
			RollL = false;
		}
		
		//***********************************************************
		
		public virtual IEnumerator  TurnAround()
		{
			// TurnAround adds a rotation offset of the negated current pitch and roll plus a 180°
			// yaw. Euler angles read as 0..360, so a pitch read as 350 gives an offset of -350.
			// BoundaryTurn, which blocks input and further boundary checks, is cleared after 2.5
			// s.
			var currentRotationAngleX = XwingTransform.rotation.eulerAngles.x;
			var currentRotationAngleZ = XwingTransform.rotation.eulerAngles.z;
			
			//Rotate Player @ Boundaries
			Ani.Mate.By(transform, 1, new Boo.Lang.Hash { { "eulerAngles", new Vector3(-currentRotationAngleX, 180, -currentRotationAngleZ) } });
			
			yield return new WaitForSeconds(2.5f);
			BoundaryTurn = false;
		}
		
		public virtual IEnumerator  TurnAround2()
		{
			//Get CurrentRotation
			var currentRotationAngleY = XwingTransform.rotation.eulerAngles.y;
			// TurnAround2 offsets the rotation by the negation of all three current Euler angles,
			// for the top and bottom limits.
			var currentRotationAngleX = XwingTransform.rotation.eulerAngles.x;
			var currentRotationAngleZ = XwingTransform.rotation.eulerAngles.z;
			
			//Rotate Player @ Boundaries
			Ani.Mate.By(transform, 1, new Boo.Lang.Hash { { "eulerAngles", new Vector3(-currentRotationAngleX, -currentRotationAngleY, -currentRotationAngleZ) } });
			
			yield return new WaitForSeconds(2.5f);
			BoundaryTurn = false;
		}
		
		public virtual IEnumerator  FireLaser1()
		{
			//Muzzle(s) - 1
			MuzzleFlare1.SetActive(true);
			
			//Cast Lasers
			LaserXform.position = xwingLaserSocket.position;
			// All sockets share one particle emitter. Its transform is moved onto the socket
			// before each Emit(1), so each particle leaves from the socket that is firing.
			LaserXform.rotation = xwingLaserSocket.rotation;
			
			//Emit One Particle on Tap
			LaserEmitter.Emit(1);
			
			//Play SFX
			PlayClipAt(laserSound, xwingLaserSocketFX.position);
			
			// The muzzle flare shows for half of fireRate, and the next socket's coroutine starts
			// after the full fireRate.
			yield return new WaitForSeconds(fireRate / 2);
			
			//Deactivate Muzzle Flare FX
			MuzzleFlare1.SetActive(false);
			
			//Wait 
			yield return new WaitForSeconds(fireRate / 2);
			
			//Alternate Lasers If Existent
			if (xwingLaserSocket2)
				StartCoroutine(FireLaser2());
		}
		
		public virtual IEnumerator  FireLaser2()
		{
			// Each follow-on coroutine waits another full fireRate before firing. With fireRate
			// 0.2, the sockets fire at 0, 0.4, 0.8 and 1.2 s after the volley starts.
			yield return new WaitForSeconds(fireRate);
			
			//Muzzle(s) #2
			MuzzleFlare2.SetActive(true);
			
			//Cast Lasers #2
			LaserXform.position = xwingLaserSocket2.position;
			LaserXform.rotation = xwingLaserSocket2.rotation;
			
			//Emit One Particle on Tap
			LaserEmitter.Emit(1);
			
			//Play SFX
			PlayClipAt(laserSound, xwingLaserSocket2FX.position);
			
			yield return new WaitForSeconds(fireRate / 2);
			
			//Deactivate Muzzle FX
			MuzzleFlare2.SetActive(false);
			
			//Wait to Start Next Pulse
			yield return new WaitForSeconds(fireRate / 2);
			
			//Alternate Lasers If Existent
			if (xwingLaserSocket3)
				StartCoroutine(FireLaser3());
		}
		
		public virtual IEnumerator  FireLaser3()
		{
			yield return new WaitForSeconds(fireRate);
			
			//Muzzle(s) #3
			if (MuzzleFlare3)
				MuzzleFlare3.SetActive(true);
			
			//Cast Lasers #3
			LaserXform.position = xwingLaserSocket3.position;
			LaserXform.rotation = xwingLaserSocket3.rotation;
			
			//Emit One Particle on Tap
			LaserEmitter.Emit(1);
			
			//Play SFX
			PlayClipAt(laserSound, xwingLaserSocketFX.position);
			
			yield return new WaitForSeconds(fireRate / 2);
			
			//Deactivate Muzzle FX
			if (MuzzleFlare3)
				MuzzleFlare3.SetActive(false);
			
			//Wait to Start Next Pulse
			yield return new WaitForSeconds(fireRate / 2);
			
			//Alternate Lasers If Existent
			if (xwingLaserSocket4)
				StartCoroutine(FireLaser4());
		}
		
		public virtual IEnumerator  FireLaser4()
		{
			yield return new WaitForSeconds(fireRate);
			
			//Muzzle(s) #4
			if (MuzzleFlare4)
				MuzzleFlare4.SetActive(true);
			
			//Cast Lasers #4
			LaserXform.position = xwingLaserSocket4.position;
			LaserXform.rotation = xwingLaserSocket4.rotation;
			
			//Emit One Particle on Tap
			LaserEmitter.Emit(1);
			
			//Play SFX
			PlayClipAt(laserSound, xwingLaserSocket2FX.position);
			
			yield return new WaitForSeconds(fireRate / 2);
			
			//Deactivate Muzzle FX
			if (MuzzleFlare4)
				MuzzleFlare4.SetActive(false);
			
			//Wait to Start Next Pulse
			yield return new WaitForSeconds(fireRate / 2);
		}
		
		//************
		// Targeting
		//************
		
		public virtual void  FindMissleTarget()
		{
			// Chooses the nearest Enemy within FireDistance and inside FireAngle of the nose. The
			// result stays in the local closest, and the forward field is the only state written.
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag("Enemy");
			GameObject closest = null;
			var distance = Mathf.Infinity;
			foreach (GameObject go in gos)
			{
				if (Vector3.Distance(transform.position, go.transform.position) < FireDistance)
				{
					float Dob = (transform.position - go.transform.position).sqrMagnitude;
					if (Dob < distance)
					{
						var dirat = (go.transform.position) - (transform.position);
						forward = transform.forward;
						float Aob = Vector3.Angle(dirat, forward);
						if (Aob < FireAngle)
						{
							distance = Dob;
							closest = go;
						}
					}
				}
			}
		}

		public virtual void  GetMissileTargets()
		{
			GameObject[] gos;
			gos = GameObject.FindGameObjectsWithTag("Enemy");
			GameObject closest = null;
			var distance = Mathf.Infinity;
			foreach (GameObject go in gos)
			{
				// Comparing squared distances avoids a square root: FireDistance 150 is checked as
				// 22500.
				if ((XwingTransform.position - go.transform.position).sqrMagnitude < FireDistance * FireDistance)
				{
					float Dob = (XwingTransform.position - go.transform.position).sqrMagnitude;
					if (Dob < distance)
					{
						var dirat = (go.transform.position) - (XwingTransform.position);
						forward = XwingTransform.forward;
						float Aob = Vector3.Angle(dirat, forward);
						if (Aob < FireAngle)
						{
							// HaveTarget turns true at the first match, so later enemies are not
							// compared. The pick is the first qualifying enemy in the order
							// FindGameObjectsWithTag returns, not necessarily the nearest.
							if (HaveTarget == false)
							{
								distance = Dob;
								closest = go;
								
								//Invokes Target Lock Count Down
								LockCountTime = 0;
								MissileTarget = go;
								HaveTarget = true;
								HUDIndicatorCMD = (HUDIndicator) MissileTarget.GetComponent(typeof(HUDIndicator));
								if (!(HUDIndicatorCMD != null))
									HUDIndicatorCMD = (HUDIndicator) MissileTarget.transform.parent.GetComponent(typeof(HUDIndicator));
								HUDIndicatorCMD.TargetAcuireStart();
								CancelInvoke("GetMissileTargets");
								
								InvokeRepeating("LockCountDown", 1f, 1f);
							}
						}
					}
				}
			}
		}
		
		public virtual void  LockCountDown()
		{
			bool y = true;
			// Increments first, so the first tick sees 1. Aob stays 0 when there is no target, and
			// a blip plays on every tick.
			LockCountTime++;
			Vector3 dirat;
			float Aob = default(float);
			if (MissileTarget)
			{
				dirat = (MissileTarget.transform.position) - (XwingTransform.position);
				forward = XwingTransform.forward;
				Aob = Vector3.Angle(dirat, forward);
			}
			PlayClipAt(BlipSound, XwingTransform.position);
			// Locks once the count reaches LockTime, the target is active and the angle is under
			// FireAngle. With no target, or an angle exactly equal to FireAngle, neither branch
			// runs and counting continues.
			if (MissileTarget && !(LockCountTime < LockTime) && !(Aob >= FireAngle) && MissileTarget.gameObject.activeInHierarchy == y)
			{
				Lock = true;
				
				LockCountTime = 0;
				
				//Missle Manager
				scriptHomingMissle MissleManager1 = (scriptHomingMissle) Missle1.GetComponent(typeof(scriptHomingMissle));
				
				//Lock Target
				if (!(Missle1.active))
					MissleManager1.Target = MissileTarget;
				
				//Turn On or Off Missile Lock On HUD Indicator
				HUDIndicatorCMD = (HUDIndicator) MissileTarget.GetComponent(typeof(HUDIndicator));
				if (!(HUDIndicatorCMD != null))
					HUDIndicatorCMD = (HUDIndicator) MissileTarget.transform.parent.GetComponent(typeof(HUDIndicator));
				HUDIndicatorCMD.HUDTargetLock.SetActive(true);
				HUDIndicatorCMD.TargetLockStart();
				
				// SortTargets fills the second and third targets from the Targeting component
				// before they are checked against the cone.
				if (MultiMissiles)
					SortTargets();
				
				// Each extra target gets a missile only if it is active and inside the cone now.
				// Their indicators light the same way as the primary's.
				if (MissileTarget2 && MissileTarget2.gameObject.activeInHierarchy == y)
				{
					dirat = (MissileTarget2.transform.position) - (XwingTransform.position);
					forward = XwingTransform.forward;
					Aob = Vector3.Angle(dirat, forward);
					if (!(Aob >= FireAngle))
					{
						//Missle Manager
						scriptHomingMissle MissleManager2 = (scriptHomingMissle) Missle2.GetComponent(typeof(scriptHomingMissle));
						
						//Lock Target
						if (!(Missle2.active))
							MissleManager2.Target = MissileTarget2;
						
						//Turn On or Off Missile Lock On HUD Indicator
						HUDIndicatorCMD = (HUDIndicator) MissileTarget2.GetComponent(typeof(HUDIndicator));
						if (!(HUDIndicatorCMD != null))
							HUDIndicatorCMD = (HUDIndicator) MissileTarget2.transform.parent.GetComponent(typeof(HUDIndicator));
						HUDIndicatorCMD.HUDTargetLock.SetActive(true);
						HUDIndicatorCMD.TargetLockStart();
					}
				}
				if (MissileTarget3 && MissileTarget3.gameObject.activeInHierarchy == y)
				{
					dirat = (MissileTarget3.transform.position) - (XwingTransform.position);
					forward = XwingTransform.forward;
					Aob = Vector3.Angle(dirat, forward);
					if (!(Aob >= FireAngle))
					{
						//Missle Manager
						scriptHomingMissle MissleManager3 = (scriptHomingMissle) Missle3.GetComponent(typeof(scriptHomingMissle));
						
						//Lock Target
						if (!(Missle3.active))
							MissleManager3.Target = MissileTarget3;
						
						//Turn On or Off Missile Lock On HUD Indicator
						HUDIndicatorCMD = (HUDIndicator) MissileTarget3.GetComponent(typeof(HUDIndicator));
						if (!(HUDIndicatorCMD != null))
							HUDIndicatorCMD = (HUDIndicator) MissileTarget3.transform.parent.GetComponent(typeof(HUDIndicator));
						HUDIndicatorCMD.HUDTargetLock.SetActive(true);
						HUDIndicatorCMD.TargetLockStart();
					}
				}

				//Stop Lock On Countdown
				CancelInvoke("LockCountDown");
				
				//Invokes Re-Lock Check
				InvokeRepeating("TargetLocked", 0f, 0.5f);
			}
			else if (!(Aob <= FireAngle) || (MissileTarget && MissileTarget.gameObject.activeInHierarchy != y))
			{
				// Lock is lost when the angle exceeds FireAngle or the target is no longer active.
				// All indicators are cleared, and targets are dropped from missiles not in flight.
				// Polling restarts only if the button is still held.
				Lock = false;
				LockCountTime = 0;
				
				//Stop Lock On Countdown
				CancelInvoke("LockCountDown");

				//Disable Indicator
				if (MissileTarget)
				{
					HUDIndicatorCMD = (HUDIndicator) MissileTarget.GetComponent(typeof(HUDIndicator));
					if (!(HUDIndicatorCMD != null))
						HUDIndicatorCMD = (HUDIndicator) MissileTarget.transform.parent.GetComponent(typeof(HUDIndicator));
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
					HUDIndicatorCMD.TargetAcuireStop();
				}
				
				if (MissileTarget2)
				{
					HUDIndicatorCMD = (HUDIndicator) MissileTarget2.GetComponent(typeof(HUDIndicator));
					if (!(HUDIndicatorCMD != null))
						HUDIndicatorCMD = (HUDIndicator) MissileTarget2.transform.parent.GetComponent(typeof(HUDIndicator));
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
					HUDIndicatorCMD.TargetAcuireStop();
				}
				
				if (MissileTarget3)
				{
					HUDIndicatorCMD = (HUDIndicator) MissileTarget3.GetComponent(typeof(HUDIndicator));
					if (!(HUDIndicatorCMD != null))
						HUDIndicatorCMD = (HUDIndicator) MissileTarget3.transform.parent.GetComponent(typeof(HUDIndicator));
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
					HUDIndicatorCMD.TargetAcuireStop();
				}

				//Invoke Missile Target Swapping
				HaveTarget = false;
				
				//Clear Missile Targets - starts repeating keep check
				if (PressingMissile)
					InvokeRepeating("GetMissileTargets", 0f, 1f);
				
				//Clear Current Target 1
				if (!(Missle1.active))
				{
					//Missle Manager
					scriptHomingMissle MissleManager1 = (scriptHomingMissle) Missle1.GetComponent(typeof(scriptHomingMissle));
					MissleManager1.Target = null;
				}
				
				//Clear Current Target 2
				if (Missle2 && !(Missle2.active))
				{
					//Missle Managers
					scriptHomingMissle MissleManager2 = (scriptHomingMissle) Missle2.GetComponent(typeof(scriptHomingMissle));
					MissleManager2.Target = null;
					MissileTarget2 = null;
				}
				
				//Clear Current Target 3
				if (Missle3 && !(Missle3.active))
				{
					//Missle Manager
					scriptHomingMissle MissleManager3 = (scriptHomingMissle) Missle3.GetComponent(typeof(scriptHomingMissle));
					MissleManager3.Target = null;
					
					MissileTarget3 = null;
				}
			}
		}

		//***********************
		//  TARGET LOCK RESULTS
		//***********************
		
		public virtual void  TargetLocked()
		{
			// Runs every 0.5 s while locked. Only the angle is checked here. A target leaving the
			// cone clears the lock, all indicators and the targets of missiles not in flight.
			Vector3 dirat = default(Vector3);
			
			if (MissileTarget)
				dirat = (MissileTarget.transform.position) - (XwingTransform.position);
			forward = XwingTransform.forward;
			
			float Aob = Vector3.Angle(dirat, forward);
			// Leaving the cone also stops this check. Acquisition resumes at once only if the
			// button is still held.
			if (!(Aob <= FireAngle))
			{
				Lock = false;
				
				//Disable Indicator
				if (MissileTarget)
				{
					HUDIndicatorCMD = (HUDIndicator) MissileTarget.GetComponent(typeof(HUDIndicator));
					if (!(HUDIndicatorCMD != null))
						HUDIndicatorCMD = (HUDIndicator) MissileTarget.transform.parent.GetComponent(typeof(HUDIndicator));
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
					HUDIndicatorCMD.TargetAcuireStop();
				}

				if (MissileTarget2)
				{
					HUDIndicatorCMD = (HUDIndicator) MissileTarget2.GetComponent(typeof(HUDIndicator));
					if (!(HUDIndicatorCMD != null))
						HUDIndicatorCMD = (HUDIndicator) MissileTarget2.transform.parent.GetComponent(typeof(HUDIndicator));
					if (HUDIndicatorCMD)
					{
						HUDIndicatorCMD.HUDTargetLock.SetActive(false);
						HUDIndicatorCMD.TargetAcuireStop();
					}
				}

				if (MissileTarget3)
				{
					HUDIndicatorCMD = (HUDIndicator) MissileTarget3.GetComponent(typeof(HUDIndicator));
					if (!(HUDIndicatorCMD != null))
						HUDIndicatorCMD = (HUDIndicator) MissileTarget3.transform.parent.GetComponent(typeof(HUDIndicator));
					if (HUDIndicatorCMD)
					{
						HUDIndicatorCMD.HUDTargetLock.SetActive(false);
						HUDIndicatorCMD.TargetAcuireStop();
					}
				}
				
				//Missile Manager 1
				if (!(Missle1.active))
				{
					//Missle Manager
					scriptHomingMissle MissleManager1 = (scriptHomingMissle) Missle1.GetComponent(typeof(scriptHomingMissle));
					MissleManager1.Target = null;
				}
				if (Missle2 && !(Missle2.active))
				{
					//Missle Managers
					scriptHomingMissle MissleManager2 = (scriptHomingMissle) Missle2.GetComponent(typeof(scriptHomingMissle));
					MissleManager2.Target = null;
					MissileTarget2 = null;
				}
				
				if (Missle3 && !(Missle3.active))
				{
					//Missle Manager
					scriptHomingMissle MissleManager3 = (scriptHomingMissle) Missle3.GetComponent(typeof(scriptHomingMissle));
					MissleManager3.Target = null;
					MissileTarget3 = null;
				}
				
				HaveTarget = false;
				
				//Invoke Missile Target Swapping
				CancelInvoke("TargetLocked");
				if (PressingMissile)
					InvokeRepeating("GetMissileTargets", 0f, 1f);
			}
		}
		
		/// <summary>
		/// Called when a missile can be fired again. It brings back the white tint if any missiles
		/// remain. At zero, the disabled tint set when firing stays.
		/// </summary>
		public virtual void  MissileAvailable()
		{
			//Re-Enable Missile Button
			if (MissileCount > 0)
			{
				//Change Button Reticle to White
				((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
				((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;
			}
		}
		
		public virtual void  BombAvailable()
		{
			//Re-Enable Bomb Button
			if (BombCount > 0)
			{
				//Change Button Reticle to White
				((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
				((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;
			}
		}

		//Sort Targets to Assign Each Missile a Different Target When Active
		public virtual void  SortTargets()
		{
			// Asks the Targeting component to rebuild and sort its list, then picks the second and
			// third entries while skipping repeats of earlier picks. Example: with the list [A, B,
			// C, D] and MissileTarget B, MissileTarget2 becomes C and MissileTarget3 becomes D.
			Targeting SortTargetScript = (Targeting) GetComponent(typeof(Targeting));
			SortTargetScript.NewTargets();
			SortTargetScript.TargetEnemy();
			if (SortTargetScript.targets.Count > 1 && SortTargetScript.targets[1] != null)
				if (MissileTarget.gameObject != ((GameObject)SortTargetScript.targets[1].gameObject))
					MissileTarget2 = (GameObject)SortTargetScript.targets[1].gameObject;
				else if (SortTargetScript.targets.Count > 2 && SortTargetScript.targets[2] != null)
					MissileTarget2 = (GameObject)SortTargetScript.targets[2].gameObject;
			
			if (SortTargetScript.targets.Count > 2 && SortTargetScript.targets[2] != null)
				if (MissileTarget2.gameObject != ((GameObject)SortTargetScript.targets[2].gameObject))
					MissileTarget3 = (GameObject)SortTargetScript.targets[2].gameObject;
				else if (SortTargetScript.targets.Count > 3 && SortTargetScript.targets[3] != null)
					MissileTarget3 = (GameObject)SortTargetScript.targets[3].gameObject;
		}
		
		public virtual void  CancelMissileLock()
		{
			//Cancel Lock
			Lock = false;
			// Clears the lock state, stops the countdown and turns off every indicator. The extra
			// targets are only cleared here when their indicator is found; the missile checks
			// below clear them too.
			LockCountTime = 0;
			CancelInvoke("LockCountDown");

			//Disable Indicator
			if (MissileTarget)
			{
				HUDIndicatorCMD = (HUDIndicator) MissileTarget.GetComponent(typeof(HUDIndicator));
				if (!(HUDIndicatorCMD != null))
					HUDIndicatorCMD = (HUDIndicator) MissileTarget.transform.parent.GetComponent(typeof(HUDIndicator));
				HUDIndicatorCMD.HUDTargetLock.SetActive(false);
				HUDIndicatorCMD.TargetAcuireStop();
			}
			
			if (MissileTarget2)
			{
				HUDIndicatorCMD = (HUDIndicator) MissileTarget2.GetComponent(typeof(HUDIndicator));
				if (!(HUDIndicatorCMD != null))
					HUDIndicatorCMD = (HUDIndicator) MissileTarget2.transform.parent.GetComponent(typeof(HUDIndicator));
				if (HUDIndicatorCMD)
				{
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
					HUDIndicatorCMD.TargetAcuireStop();
					MissileTarget2 = null;
				}
			}
			
			if (MissileTarget3)
			{
				HUDIndicatorCMD = (HUDIndicator) MissileTarget3.GetComponent(typeof(HUDIndicator));
				if (!(HUDIndicatorCMD != null))
					HUDIndicatorCMD = (HUDIndicator) MissileTarget3.transform.parent.GetComponent(typeof(HUDIndicator));
				if (HUDIndicatorCMD)
				{
					HUDIndicatorCMD.HUDTargetLock.SetActive(false);
					HUDIndicatorCMD.TargetAcuireStop();
					MissileTarget3 = null;
				}
			}
			
			//Re-Enable Beep Countdown For Target Switch 
			HaveTarget = false;
			
			//Clear Missile Targets - repeat keep check
			if (PressingMissile)
				InvokeRepeating("GetMissileTargets", 0f, 1f);
			
			//Clear Current Target 1
			if (!(Missle1.active))
			{
				//Missle Manager
				scriptHomingMissle MissleManager1 = (scriptHomingMissle) Missle1.GetComponent(typeof(scriptHomingMissle));
				MissleManager1.Target = null;
			}
			
			//Clear Current Target 2
			if (Missle2 && !(Missle2.active))
			{
				// Uses the homing scripts cached in Awake, which exist only with MultiMissiles.
				// The Missle2 and Missle3 checks skip these steps when those missiles are not
				// assigned.
				MissleManager3.Target = null;
				MissileTarget2 = null;
			}
			
			//Clear Current Target 3
			if (Missle3 && !(Missle3.active))
			{
				MissleManager4.Target = null;
				MissileTarget3 = null;
			}

			}

		//******************
		//Power Manipulation
		//******************
		
		//HighSpeed
		public virtual IEnumerator  HighSpeed()
		{
			//Select Speed Only When Flying
			if (gameObject.activeInHierarchy == true)
			{
				//Lerp BackGround CamZoom, TurnRate, AccelSense, CamZ
				StopCoroutine("LerpTurnRate");
				StopCoroutine("LerpAccSensitivity");
				StopCoroutine("LerpSpeed");
				StopCoroutine("MoveToPosition");
				StopCoroutine("MoveToPositionSlow");
				StopCoroutine("LerpCamZoom");
				StopCoroutine("LerpCamZoomBack");
				
				//From Medium Speed
				if (MedSpeedOn)
				{
					//Slow Accel. Sense
					StartCoroutine("LerpAccSensitivity", AccSensitivityHi);
					
					//Slow Turn Rate
					StartCoroutine("LerpTurnRate", TurnRateHi);
					
					//Camera Lerp FoV 70-->100 in Cockpit, Distance out Outside
					if (CockpitOn)
						StartCoroutine("LerpCamZoom", 100);
					else if (!CockpitOn)
						StartCoroutine("MoveToPosition", new Vector3(0, CamTargetY, CamTargetZ-4));

					}

				//From Low Speed
				if (LoSpeedOn)
				{
					//Slow Accel. Sense
					StartCoroutine("LerpAccSensitivity", AccSensitivityHi);
					
					//Slow Turn Rate
					StartCoroutine("LerpTurnRate", TurnRateHi);
					
					//Camera Lerp FoV 70-->100 in Cockpit, Distance out Outside
					if (CockpitOn)
						StartCoroutine("LerpCamZoom", 100);
					else if (!CockpitOn)
						StartCoroutine("MoveToPosition", new Vector3(0, CamTargetY, CamTargetZ-4));
				}

				// From medium or low speed, the sensitivity and turn-rate lerps go to the
				// high-speed values. Calling this while already at high speed skips both blocks,
				// so only speed, effects and camera run again.
				HiSpeedOn = true;
				MedSpeedOn = false;
				LoSpeedOn = false;

				//Speed & Pitch
				StartCoroutine("LerpSpeed", HiSpeed);
				
				//Orange FX
				SpaceFX.playbackSpeed = 1.5f;
				
				//Cloud FX
				CloudFX.localVelocity = new Vector3(0, -45, 0);
				
				//FX
				foreach (GameObject AB in Afterburners)
				{
					AB.SetActive(true);
					Vector3 burnerScale = AB.transform.localScale;
					burnerScale.y = 1.25f;
					AB.transform.localScale = burnerScale;
				}

				// The boost sound plays and the camera shakes on every high-speed call.
				PlayClipAt(AfterBurnSound, XwingTransform.position);
				CamScript.rumble = 0.25f;

				//From C-Pit
				if (CockpitOn)
				{
					//Quick Lerp
					yield return new WaitForSeconds(1.1f);

					//Boost FX Wait, Then Lerp Cockpit Zoom to Normal
					StartCoroutine("LerpCamZoomBack", 70);
				}
				//From Off - C-Pit
				else if (!CockpitOn)
				{
					//Quick Lerp
					yield return new WaitForSeconds(1f);

					// Outside the cockpit, the camera pulls back 4 units over 1 s, then drifts
					// back to CamTargetZ over 3 s. In the cockpit the field of view widens 70 to
					// 100 over 1 s, then returns to 70 over 3 s starting at 1.1 s.
					StartCoroutine("MoveToPositionSlow", new Vector3(0, CamTargetY, CamTargetZ));
				}
			}
		}
		
		//Medium Speed
		public virtual IEnumerator  MediumSpeed()
		{
			// LerpCamZoom and LerpCamZoomBack are not stopped here, so a cockpit zoom from a boost
			// finishes on its own.
			bool f = true;
			if (gameObject.activeInHierarchy == f)
			{
				//Lerp BackGround CamZoom, TurnRate, AccelSense, CamZ
				StopCoroutine("LerpTurnRate");
				StopCoroutine("LerpAccSensitivity");
				StopCoroutine("LerpSpeed");
				StopCoroutine("MoveToPosition");
				StopCoroutine("MoveToPositionSlow");
				
				//From HighSpeed
				if (HiSpeedOn)
				{
					//Normal. Accel. Sense
					StartCoroutine("LerpAccSensitivity", AccSensitivityMed);
					
					//Normal. Turn Rate
					StartCoroutine("LerpTurnRate", TurnRateMed);

					//Xwing Out -Cockpit....
					if (!CockpitOn)
						//Moves Camera back in
						StartCoroutine("MoveToPosition", new Vector3(0, CamTargetY, CamTargetZ+0.5f));
				}

				//From LowSpeed
				if (LoSpeedOn)
				{
					//Normal. Accel. Sense
					StartCoroutine("LerpAccSensitivity", AccSensitivityMed);
					
					//Normal. Turn Rate
					StartCoroutine("LerpTurnRate", TurnRateMed);

					//Back to Off-Cockpit..
					if (!CockpitOn)
						//Moves Camera back in
						StartCoroutine("MoveToPosition", new Vector3(0, CamTargetY, CamTargetZ-1));
				}

				// Medium speed restores a 0.5 plume height, normal space-effect speed and a cloud
				// velocity of -30.
				HiSpeedOn = false;
				MedSpeedOn = true;
				LoSpeedOn = false;
				
				//Speed = Medium & Pitch
				StartCoroutine("LerpSpeed", MedSpeed);
				
				//Orange FX
				SpaceFX.playbackSpeed = 1f;
				
				//Cloud FX
				CloudFX.localVelocity = new Vector3(0, -30, 0);
				
				//FX
				foreach (GameObject AB in Afterburners)
				{
					AB.SetActive(true);
					Vector3 burnerScale = AB.transform.localScale;
					burnerScale.y = 0.5f;
					AB.transform.localScale = burnerScale;
				}
				
				//From Off - C-Pit
				if (!CockpitOn)
				{
					//Wait for secs
					yield return new WaitForSeconds(1f);
					
					// Activity is checked again after the wait, since the craft may have died
					// during that second.
					if (gameObject.activeInHierarchy == f)
						//Normal Off- Cockpit CamZoom. Distance out
						StartCoroutine("MoveToPositionSlow", new Vector3(0, CamTargetY, CamTargetZ));

					}

				}
		}
		
		//LowSpeed
		public virtual IEnumerator  LowSpeed()
		{
			// Low speed mirrors medium, but with the Lo sensitivity and turn rate, half-speed
			// effects and the afterburners switched off.
			bool e = true;
			if (gameObject.activeInHierarchy == e)
			{
				//Lerp BackGround CamZoom, TurnRate, AccelSense, CamZ
				StopCoroutine("LerpTurnRate");
				StopCoroutine("LerpAccSensitivity");
				StopCoroutine("LerpSpeed");
				StopCoroutine("MoveToPosition");
				StopCoroutine("MoveToPositionSlow");
				
				//From HighSpeed
				if (HiSpeedOn)
				{
					//Low Accel. Sense
					StartCoroutine("LerpAccSensitivity", AccSensitivityLo);
					
					//Low Turn Rate
					StartCoroutine("LerpTurnRate", TurnRateLo);
					
					//Zoom- camera back in...
					if (!CockpitOn)
						//Moves Camera back in
						StartCoroutine("MoveToPosition", new Vector3(0, CamTargetY, CamTargetZ+0.5f));
				}
				
				//From MediumSpeed
				if (MedSpeedOn)
				{
					//Low Accel. Sense
					StartCoroutine("LerpAccSensitivity", AccSensitivityLo);
					
					//Low Turn Rate
					StartCoroutine("LerpTurnRate", TurnRateLo);
					
					//Zoom- camera back in...
					if (!CockpitOn)
						//Moves Camera back in
						StartCoroutine("MoveToPosition", new Vector3(0, CamTargetY, CamTargetZ+0.5f));
				}

				HiSpeedOn = false;
				MedSpeedOn = false;
				LoSpeedOn = true;
				
				//Speed & Pitch
				StartCoroutine("LerpSpeed", LoSpeed);
				
				//Orange FX
				SpaceFX.playbackSpeed = 0.5f;
				
				//Cloud FX
				CloudFX.localVelocity = new Vector3(0, -15, 0);
				
				//FX
				foreach (GameObject AB in Afterburners)
				{
					// Afterburners are turned off entirely at low speed. The next medium or high
					// speed call turns them back on.
					AB.SetActive(false);
				}
				
				//If Cockpit Off
				if (!CockpitOn)
				{
					//Wait for secs
					yield return new WaitForSeconds(1f);
					
					//Normal Off- Cockpit CamZoom. Distance out
					StartCoroutine("MoveToPositionSlow", new Vector3(0, CamTargetY, CamTargetZ));
				}
			}
		}
		
		//****************
		//  Missile
		//****************
		
		public virtual void  FireMissile()
		{
			// The primary missile launches only when not already flying and at least fireRate2 has
			// passed since nextFire. A laser volley started within 0.8 s therefore skips it. Each
			// launch also lowers the stored ExtraMissiles count while it is above zero.
			if (!(Missle1.active))
				if (!(Time.time <= nextFire + fireRate2))
				{
					
					//Position of Launch - From Primary Scocket
					Missle1.transform.position = MissileScocket1.position;
					Missle1.transform.rotation = MissileScocket1.rotation;
					
					//Missile is Active
					Missle1.active = true;
					
					//Subtrac Count From Missile Hud
					MissileCount -= 1;
					
					//Subtract from Extra Missiles Count
					if (PlayerPrefs.GetInt("ExtraMissiles") > 0)
						PlayerPrefs.SetInt("ExtraMissiles", PlayerPrefs.GetInt("ExtraMissiles") - 1);
					
					((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + MissileCount;
					PlayClipAt(MissileSound, XwingTransform.position);
					nextFire = Time.time;
				}
			
			//Using MultiMissiles & Check Target still exists
			if (MissileCount > 0 && (MissileTarget2) && MissleManager3.Target != null && MissleManager3.Target != MissileTarget && !(Missle2.active))
				{
					// The second missile starts 2 world units along -x from the socket, and the
					// third 2 units along +x, so they do not overlap the primary.
					Missle2.transform.position = MissileScocket1.position;
					Vector3 missilePosition = Missle2.transform.position;
					missilePosition.x -= 2;
					Missle2.transform.position = missilePosition;
					Missle2.transform.rotation = MissileScocket1.rotation;
					
					//Missile is Active
					Missle2.active = true;
					
					//Subtrac Count From Missile Hud
					MissileCount -= 1;
					
					//Subtract from Extra Missiles Count
					if (PlayerPrefs.GetInt("ExtraMissiles") > 0)
						PlayerPrefs.SetInt("ExtraMissiles", PlayerPrefs.GetInt("ExtraMissiles") - 1);
					
					((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + MissileCount;

				}

			// A multi-missile launches only while ammo remains and its homing script holds a
			// target distinct from the primary's, and the third's from the second's.
			if (MissileCount > 0 && (MissileTarget3) && MissleManager4.Target != null && MissleManager4.Target != MissleManager3.Target && MissleManager4.Target != MissileTarget && !(Missle3.active))
			{
				Missle3.transform.position = MissileScocket1.position;
				Vector3 missilePosition = Missle3.transform.position;
				missilePosition.x += 2;
				Missle3.transform.position = missilePosition;
				Missle3.transform.rotation = MissileScocket1.rotation;
				
				//Missile is Active
				Missle3.active = true;
				
				//Subtrac Count From Missile Hud
				MissileCount -= 1;
				
				//Subtract from Extra Missiles Count
				if (PlayerPrefs.GetInt("ExtraMissiles") > 0)
					PlayerPrefs.SetInt("ExtraMissiles", PlayerPrefs.GetInt("ExtraMissiles") - 1);
				
				((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + MissileCount;

			}
			}
		
		//****************
		//  BOMB
		//****************
		
		public virtual void  DropBomb()
		{
			// Launches only when no bomb is in flight. It uses the same stock-and-preference
			// bookkeeping as missiles, and the shared count label shows BombCount.
			if (!(Bomb.active))
				{
					
					//Position of Launch - From Bomb Scocket
					Bomb.transform.position = BombScocket.position;
					Bomb.transform.rotation = BombScocket.rotation;
					
					//Bomb is Active
					Bomb.active = true;
					
					//Subtract Count From Bomb Hud
					BombCount -= 1;
					
					//Subtract from Extra Bombs Count
					if (PlayerPrefs.GetInt("ExtraBombs") > 0)
						PlayerPrefs.SetInt("ExtraBombs", PlayerPrefs.GetInt("ExtraBombs") - 1);
					
					((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + BombCount;
					
					PlayClipAt(BombSound, xwingLaserSocketFX.position);
					nextFire = Time.time;
				}
			}

		//Change Camera Option, Cockpit
		public virtual void  ChangeCamera()
		{
			// Ignored while the look pad is touched. Each call moves one step through external,
			// cockpit, no-cockpit and back to external.
			if (!(CockpitViewTouchPad.IsFingerDown()))
			{
				if (CockpitOn == false && NoCockpitOn == false)
				{
					//Stop Lerping the CamTarget
					StopCoroutine("MoveToPosition");
					StopCoroutine("MoveToPositionSlow");
					
					//Toggle Body and Cockpit and CamTargets
					Body.SetActive(false);
					Engines.SetActive(false);
					Cockpit.SetActive(true);

					//Disable FX
					foreach (GameObject FX in FlightFX)
						FX.SetActive(false);
					
					//Change CamTarget Position and FoV
					Reticle.SetActive(false);
					CamTarget.transform.localPosition = new Vector3(CamTargetCockpitX, CamTargetCockpitY, CamTargetCockpitZ);
					CamScript.followRotationSpeed = 2000f;
					PlayerCam.nearClipPlane = CamNearClipCockpit;
					// Cockpit view pulls the near clip in to CamNearClipCockpit so the nearby
					// cockpit geometry is not cut off, and makes the camera follow rotation almost
					// at once.
					CockpitOn = true;

					}

				//No-Cockpit Set
				else if (NoCockpitOn == false && CockpitOn == true)
				{
					//Stop Lerping the CamTarget
					StopCoroutine("MoveToPosition");
					StopCoroutine("MoveToPositionSlow");
					
					//Toggle Body and Cockpit and CamTargets
					Body.SetActive(false);
					Engines.SetActive(false);
					Cockpit.SetActive(false);
					
					//Disable FX
					foreach (GameObject FX in FlightFX)
						FX.SetActive(false);
					
					//Change CamTarget Position and FoV
					Reticle.SetActive(false);
					CamTarget.transform.localPosition = new Vector3(CamTargetCockpitX, CamTargetCockpitY, CamTargetNoCockpitZ);
					CamScript.followRotationSpeed = 2000f;
					PlayerCam.nearClipPlane = CamNearClipCockpit;
					// No-cockpit view keeps CockpitOn true and adds NoCockpitOn. The next call
					// sees both true and returns to the external view.
					NoCockpitOn = true;

					}
				//External View Set
				else if (NoCockpitOn == true && CockpitOn == true)
				{
					//Stop Lerping the CamTarget
					StopCoroutine("MoveToPosition");
					StopCoroutine("MoveToPositionSlow");
					
					//Toggle Body and Cockpit and CamTargets
					Body.SetActive(true);
					// The external view turns the engine children back on recursively, then
					// restores a near clip of 0.1 and a follow speed of 5.
					Engines.SetActiveRecursively(true);
					foreach (GameObject FX in FlightFX)
						FX.SetActive(true);
					Cockpit.SetActive(false);
					
					//Change CamTarget Position and FoV
					Reticle.SetActive(true);
					CamTarget.transform.localPosition = new Vector3(0, CamTargetY, CamTargetZ);
					CamScript.followRotationSpeed = 5f;
					PlayerCam.nearClipPlane = 0.1f;
					CockpitOn = false;
					NoCockpitOn = false;
				}
			}
			}
		//Wing Man
		
		public virtual void  WingmanAttack()
		{
			// Wingmen attack when the left one is in formation, or is holding while enemies are
			// active. Whenever the left wingman exists, the right one is called too, so both are
			// expected together.
			bool d = true;
			//Check for Active Enemies
			if (WingManLeftCMD != null)
				if (WingManLeftCMD.Formation == d || (WingManLeftCMD != null && WingManLeftCMD.Holding == d && Manager.ActiveEnemies>0))
				{
					WingManLeftCMD.GetTarget();
					WingManRightCMD.GetTarget();
				}
		}
		
		public virtual void  WingmanProtect()
		{
			if (WingManLeftCMD != null && AttackingGround == false)
			{
				WingManLeftCMD.ProtectWingLeader();
				WingManRightCMD.ProtectWingLeader();
			}
		}
		
		public virtual void  WingmanForm()
		{
			// During ground attacks a form order puts the wingmen in a holding pattern instead of
			// formation.
			if (WingManLeftCMD != null && AttackingGround == false)
			{
				WingManLeftCMD.ReturnToFormation();
				WingManRightCMD.ReturnToFormation();
			}
			else if (WingManLeftCMD != null && AttackingGround == true)
			{
				WingManLeftCMD.HoldingPattern();
				WingManRightCMD.HoldingPattern();
			}
		}
		
		public virtual void  WingmanHold()
		{
			if (WingManLeftCMD != null)
			{
				WingManLeftCMD.HoldingPattern();
				WingManRightCMD.HoldingPattern();
			}
		}

		//-----------------------------
		//
		//		CamTargetScripting
		//
		//-----------------------------
		
		//Cockpit CamTargetMover Function
		//Lerpfunction
		
		public virtual IEnumerator  MoveToPosition(Vector3 newPosition)
		{
			//Duration of Movement
			time = 1f;
			//Change Off-Cockpit CamTargetX Position
			if (CockpitOn == false)
			{
				// Moves the camera target linearly only outside the cockpit. The loop ends before
				// writing a factor of 1, so the last position written is slightly short of
				// newPosition.
				float elapsedTime = 0;
				Vector3 startingPos = CamTarget.transform.localPosition;
				while (elapsedTime < time)
				{
					CamTarget.transform.localPosition = Vector3.Lerp(startingPos, newPosition, (elapsedTime / time));
					elapsedTime += Time.deltaTime;
					yield return null;
				}

			}
			}
		
		public virtual IEnumerator  MoveToPositionSlow(Vector3 newPosition)
		{
			//Duration of Movement
			time = 3f;
			//Change Off-Cockpit CamTargetX Position
			if (CockpitOn == false)
			{
				float elapsedTime = 0;
				Vector3 startingPos = CamTarget.transform.localPosition;
				while (elapsedTime < time)
				{
					CamTarget.transform.localPosition = Vector3.Lerp(startingPos, newPosition, (elapsedTime / time));
					elapsedTime += Time.deltaTime;
					yield return null;
				}

			}
			}
		
		public virtual void  StopEnemyMissiles()
		{
			// Finds missiles tagged with either entry in tags. Those aimed at this object lose
			// their target and switch their alert off. Each must carry scriptHomingMissleEnemy.
			EnemyMissiles = FindGameObjectsWithTags(tags);
			foreach (GameObject go in EnemyMissiles)
			{
				var hm = (scriptHomingMissleEnemy) go.GetComponent(typeof(scriptHomingMissleEnemy));
				if (hm.Target == gameObject)
				{
					hm.Target = null;
					hm.MissileAlert.SetActive(false);
					hm.MissileAlertOff();
				}
			}
			}
		
		public virtual GameObject[] FindGameObjectsWithTags(String[] tags)
		{
			// Joins the results of every tag lookup into one array. An empty tags array gives an
			// empty array.
			UnityScript.Lang.Array taggedObjects = new UnityScript.Lang.Array();
			foreach (String tag in tags)
				taggedObjects = taggedObjects.Concat(GameObject.FindGameObjectsWithTag(tag), new object[0]);
			return taggedObjects.ToBuiltin(typeof(GameObject)) as GameObject[];
		}
		
		public virtual IEnumerator  LerpSpeed1(float start, float end, float time)
		{
			// t advances by deltaTime / time, so the lerp reaches end after time seconds. Engine
			// pitch is 0.75 + speed / 75: speed 9 gives 0.87, 18 gives 0.99 and 36 gives 1.23.
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				playerSpeed = Mathf.Lerp(start, end, t);
				audio.pitch = 0.75f + (playerSpeed / 75);
				yield return null;
			}
		}
		
		public virtual IEnumerator  LerpSpeed(float end)
		{
			// Each frame lerps from the current speed with a t that keeps growing, so the value
			// closes in faster than linearly. It lands on end when t reaches 1 after about 2 s.
			float time = 2f;
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				playerSpeed = Mathf.Lerp(playerSpeed, end, t);
				audio.pitch = 0.75f + (playerSpeed / 75);
				yield return null;
			}
		}
		
		public virtual IEnumerator  LerpCamTarget(float start, float end, float time)
		{
			// Over time seconds, grows the chase distance from start to end and swings the camera
			// target's local yaw from 0° to 180°.
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				CamScript.desiredDistance = Mathf.Lerp(start, end, t);
				float camRotationY = Mathf.Lerp(0f, 180, t);
				Vector3 camRotation = CamTarget.transform.localEulerAngles;
				camRotation.y = camRotationY;
				CamTarget.transform.localEulerAngles = camRotation;
				
				yield return null;
			}
		}
		
		public virtual IEnumerator  LerpCamZoom(float end)
		{
			// Always starts from 70 and not from the current field of view, so a zoom that was cut
			// off jumps back to 70 first.
			float time = 1f;
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				MainCam.camera.fieldOfView = Mathf.Lerp(70, end, t);
				SkyCam.fieldOfView = Mathf.Lerp(70, end, t);
				
				if (BGCam != null)
					BGCam.camera.fieldOfView = Mathf.Lerp(70, end, t);

				yield return null;
			}
		}
		
		public virtual IEnumerator  LerpCamZoomBack(float end)
		{
			// Always starts from 100, the end value HighSpeed zooms to.
			float time = 3f;
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				MainCam.camera.fieldOfView = Mathf.Lerp(100, end, t);
				SkyCam.fieldOfView = Mathf.Lerp(100, end, t);
				
				if (BGCam != null)
					BGCam.camera.fieldOfView = Mathf.Lerp(100, end, t);

				yield return null;
			}
		}
		
		public virtual IEnumerator  LerpCamRot(float start, float end, float time)
		{
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				float camRotationY = Mathf.Lerp(start, end, t);
				Quaternion camRotation = CamTarget.transform.localRotation;
				// Writes the y component of the rotation quaternion directly, not an Euler angle.
				camRotation.y = camRotationY;
				CamTarget.transform.localRotation = camRotation;
				yield return null;
			}
		}

		//smoothly changes the TurnRate
		
		public virtual IEnumerator  LerpTurnRate1(float start, float end, float time)
		{
			// Lerps TurnRate from a given start to end over time seconds.
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				TurnRate = Mathf.Lerp(start, end, t);
				yield return null;
			}
		}
		
		public virtual IEnumerator  LerpTurnRate(float end)
		{
			// Lerps TurnRate from its current value, which changes every frame, so it settles on
			// end after about 2 s.
			float time = 2f;
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				TurnRate = Mathf.Lerp(TurnRate, end, t);
				yield return null;
			}
		}

		//smoothly changes the AccSensitivity
		
		public virtual IEnumerator  LerpAccSensitivity1(float start, float end, float time)
		{
			// The same pattern as the turn-rate lerps, applied to AccSensitivity.
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				AccSensitivity = Mathf.Lerp(start, end, t);
				yield return null;
			}
		}
		
		public virtual IEnumerator  LerpAccSensitivity(float end)
		{
			// Lerps AccSensitivity from its current value toward end, settling after about 2 s.
			float time = 2f;
			float t = 0;
			float rate = 1f / time;
			while (t < 1.0f)
			{
				t += Time.deltaTime * rate;
				AccSensitivity = Mathf.Lerp(AccSensitivity, end, t);
				yield return null;
			}
		}
		
		public virtual GameObject FindClosestEnemyAttackingMe()
		{
			// Only enemies with a scriptTiefighter whose target is this craft count. The nearest
			// active one is returned, or null when none is attacking.
			bool w = true;
			GameObject[] gos = null;
			gos = GameObject.FindGameObjectsWithTag("Enemy");
			GameObject closest = null;
			var distance = Mathf.Infinity;
			var position = transform.position;
			foreach (GameObject go in gos)
			{
				var diff = (go.transform.position - position);
				var curDistance = diff.sqrMagnitude;
				
				//Is this Enemy Targeting Me?
				var enemyPathing = (scriptTiefighter)go.GetComponent(typeof(scriptTiefighter));
				
				if (enemyPathing != null)
				{
					if (enemyPathing.target == XwingTransform)
					{
						
						//Find the Closest Enemy Targeting Me
						if (go.activeInHierarchy == w && curDistance < distance)
						{
							closest = go;
							distance = curDistance;
						}
					}
				}
			}
			return closest;
		}
		
		public virtual GameObject FindSecondClosestAttacker()
		{
			bool A = true;
			// Returns the nearest active attacker strictly farther than the first. Example:
			// attackers at squared distances 100, 100 and 400 give 400, because the second one at
			// 100 is not farther. Returns null when there is no first attacker.
			GameObject firstClosest = FindClosestEnemyAttackingMe();

			//Stop current function
			if (firstClosest == null)
				return null;
			
			//Find Second Closest Attacker
			GameObject[] gos = null;
			gos = GameObject.FindGameObjectsWithTag("Enemy");
			GameObject closest = null;
			var distance = Mathf.Infinity;
			var distanceA = Mathf.Infinity;
			var position = transform.position;

			//First Closest is Distance
			var diffA = (firstClosest.transform.position - position);
			var curDistanceA = diffA.sqrMagnitude;
			distanceA = curDistanceA;
			
			//Get SingleClosestEnemyTwo
			foreach (GameObject go in gos)
			{
				var diff = (go.transform.position - position);
				var curDistance = diff.sqrMagnitude;
				
				//Is this Enemy Targeting Me?
				var enemyPathing = (scriptTiefighter)go.GetComponent(typeof(scriptTiefighter));
				
				if (enemyPathing != null)
				{
					if (enemyPathing.target == XwingTransform)
					{
						
						//Find the Closest Enemy Targeting Me Beyond the First
						if (go.activeInHierarchy == A && curDistance <= distance && curDistance > distanceA )
						{
							closest = go;
							distance = curDistance;
						}
					}
				}
			}
			return closest;
		}
		
		// Find Closest Enemy for AutoTargeting
		public virtual Transform AutoTarget()
		{
			//Update All Enemies
			GameObject[] gos;
			// Returns the first enemy in array order that is within range and inside FireAngle, as
			// long as HaveTarget is false. Once a missile target is held, it returns null.
			gos = GameObject.FindGameObjectsWithTag("Enemy");
			
			//Look for Closest Selected Enemy
			GameObject closest = null;
			var distance = Mathf.Infinity;
			
			//Check All Enemies to see who's closest
			foreach (GameObject go in gos)
			{
				//If Within Range
				if ((XwingTransform.position - go.transform.position).sqrMagnitude < range * range)
				{
					//Get Distance Block
					float Dob = (XwingTransform.position - go.transform.position).sqrMagnitude;
					
					//Is it Closest
					if (Dob < distance)
					{
						
						//Check if Enemy is Within Boresight
						var dirat = (go.transform.position) - (XwingTransform.position);
						forward = XwingTransform.forward;
						float Aob = Vector3.Angle(dirat, forward);
						
						//If So Allow Target
						if (Aob < FireAngle)
						{

							//Ensure Current Targeting is Non-Existent
							if (HaveTarget == false)
							{

								distance = Dob;
								closest = go;
								return closest.transform;
							}
						}
					}
				}
			}
			return null;
		}
		
		//AutoTargeting Functions
		
		public virtual void  TargetingAidOn()
		{
			// Turns the aim component on with an immediate target. PassAutoTarget then refreshes
			// that target every 0.5 s until TargetingAidOff.
			TargetComp.enabled = true;
			TargetComp.target = AutoTarget();
			InvokeRepeating("PassAutoTarget", 0.5f, 0.5f);
		}
		
		/// <summary>
		/// Re-runs AutoTarget for the aim component, so the assist can change or lose its target as
		/// enemies move.
		/// </summary>
		public virtual void  PassAutoTarget()
		{
			TargetComp.target = AutoTarget();
		}
		
		public virtual void  TargetingAidOff()
		{
			// Stops the refresh, clears the aim target and resets the first two effect sockets to
			// identity rotation.
			CancelInvoke("PassAutoTarget");
			TargetComp.enabled = false;
			TargetComp.target = null;
			xwingLaserSocketFX.localRotation = Quaternion.EulerAngles(0, 0, 0);
			xwingLaserSocket2FX.localRotation = Quaternion.EulerAngles(0, 0, 0);
		}
		
		public virtual Vector3 RandomReSpawn()
		{
			// Picks a point 600 units from the death spot in a random direction, then replaces the
			// height with a random integer from 250 to 399. Dropping the original height leaves
			// the horizontal offset at 600 units or less.
			Vector3 XwingPostion = XwingTransform.position;
			var RandomRespawn = XwingPostion + UnityEngine.Random.onUnitSphere * 600;
			RandomRespawn = new Vector3(RandomRespawn.x, UnityEngine.Random.Range(250, 400), RandomRespawn.z);
			
			return RandomRespawn;
		}
		
		public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
		{
			// Each sound is an object spawned from the Audio pool at pos. It is despawned after
			// its clip length, and its source is kept in aSource for the voice coroutines.
			Transform spawnedObject = PathologicalGames.PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
			aSource = (AudioSource) spawnedObject.GetComponent(typeof(AudioSource));
			aSource.Play();
			PathologicalGames.PoolManager.Pools["Audio"].Despawn(spawnedObject, aSource.clip.length);
			return aSource;
		}
		
		public virtual void  SwitchWeapon()
		{
			// Switches between missiles and bombs only when the current weapon is not being
			// pressed. It updates the button sprites, the disabled or white tint by remaining
			// stock, and the shared count label. WeaponSwitchAudio needs entries 0 and 1.
			bool c = true;
			//Missile > Bomb
			if (MissilesOn == true && HasBombs == true)
			{
				//Ensure User Selected Missile & Disables Crash
				if (PressingMissile == false)
				{
					//Which Weapon is Active
					MissilesOn = false;
					
					//Play 2WeaponSwitch Sound FromList
					PlayClipAt(WeaponSwitchAudio[1], transform.position);

					//Reset Buttons Accordingly
					((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).spriteName = "BombButtonT";
					((UISprite) MissileButtonShadow.GetComponent(typeof(UISprite))).spriteName = "BombButtonT";
					((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).spriteName = "BombIcon";
					((UISprite) MissileBombIconShadow.GetComponent(typeof(UISprite))).spriteName = "BombIcon";

					//Reset Button Mem IfZero
					if (BombCount <= 0)
					{
						//Change Button Reticle to Disabled
						((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonDisabled;
						((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonDisabled;

						}
					else
					{
						//Change Button Reticle to White
						((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
						((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;

					}
					
					//Change Hud Newly - Selected Weapon Count
					((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + BombCount;

					//Reactivate BombsOn Var
					BombsOn = c;
				}

			}
			else if (BombsOn == true && PressingBomb == false)
			{
				//Which Weapon is Active
				BombsOn = false;
				
				//Play 2WeaponSwitch Sound FromList
				PlayClipAt(WeaponSwitchAudio[0], transform.position);
				
				//Reset Buttons Accordingly
				if (MultiMissiles == false)
				{
					((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).spriteName = "MissileButtonT";
					((UISprite) MissileButtonShadow.GetComponent(typeof(UISprite))).spriteName = "MissileButtonT";
					((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).spriteName = "MissileIcon";
					((UISprite) MissileBombIconShadow.GetComponent(typeof(UISprite))).spriteName = "MissileIcon";
				}
				else
				{
					((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).spriteName = "MultiMissileButtonT";
					((UISprite) MissileButtonShadow.GetComponent(typeof(UISprite))).spriteName = "MultiMissileButtonT";
					((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).spriteName = "MissileIcon";
					((UISprite) MissileBombIconShadow.GetComponent(typeof(UISprite))).spriteName = "MissileIcon";
				}
				
				//Reset Button Mem IfZero
				if (MissileCount <= 0)
				{
					//Change Button Reticle to Disabled
					((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonDisabled;
					((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonDisabled;

					}
				else
				{
					//Change Button Reticle to White
					((UISprite) MissileButtonInactive.GetComponent(typeof(UISprite))).color = ButtonInActive;
					((UISprite) MissileBombIcon.GetComponent(typeof(UISprite))).color = ButtonInActive;

				}
				
				//Change Hud Newly - Selected Weapon Count
				((UILabel) MissileCountHUD.GetComponentInChildren(typeof(UILabel))).text = "" + MissileCount;

				//Reactivate MissilesOn Var
				MissilesOn = c;

				}

			}

		//WingMen Voice
		public virtual IEnumerator VoiceAttack()
		{
			// Plays the order line, then the first wingman's reply, then the second reply from the
			// set chosen by comparing the left wingman's Name with a fixed string. Each wait uses
			// the clip length from aSource plus a short gap. GivingCMD is true throughout.
			GivingCMD = true;

			//Reset
			EndVoiceWaiting();

			//AttackCMDAudio v1
			PlayClipAt(AttackCMDAudio[UnityEngine.Random.Range(0, AttackCMDAudio.Length)], transform.position);
			
			//Check Clip Length
			yield return new WaitForSeconds(aSource.clip.length + 0.5f);

			//Attack AFF
			PlayClipAt(W1AttackAFFAudio[UnityEngine.Random.Range(0, W1AttackAFFAudio.Length)], transform.position);
			
			//Check Clip Length
			yield return new WaitForSeconds(aSource.clip.length + 0.25f);

			//If Female
			if (MissionCMD.LeftWingmanCMD.Name == "SELINA")
			{
				//Attack AFF
				PlayClipAt(W2AttackAFFAudio[UnityEngine.Random.Range(0, W2AttackAFFAudio.Length)], transform.position);
				
				//Check Clip Length
				yield return new WaitForSeconds(aSource.clip.length);
				}
			else
			{
				//Attack AFF
				PlayClipAt(W3AttackAFFAudio[UnityEngine.Random.Range(0, W3AttackAFFAudio.Length)], transform.position);
				
				//Check Clip Length
				yield return new WaitForSeconds(aSource.clip.length);
			}

			GivingCMD = false;

		}
		
		public virtual IEnumerator VoiceDefend()
		{
			// The same three-line sequence, starting with a defend order. It reuses the attack
			// reply clips.
			GivingCMD = true;

			//DefendCMDAudio v1
			PlayClipAt(DefendCMDAudio[UnityEngine.Random.Range(0, DefendCMDAudio.Length)], transform.position);
			
			//Check Clip Length
			yield return new WaitForSeconds(aSource.clip.length + 0.5f);
			
			//Attack AFF
			PlayClipAt(W1AttackAFFAudio[UnityEngine.Random.Range(0, W1AttackAFFAudio.Length)], transform.position);
			
			//Check Clip Length
			yield return new WaitForSeconds(aSource.clip.length + 0.25f);
			
			//Attack AFF
			if (MissionCMD.LeftWingmanCMD.Name == "SELINA")
			{
				//Attack AFF
				PlayClipAt(W2AttackAFFAudio[UnityEngine.Random.Range(0, W2AttackAFFAudio.Length)], transform.position);
				
				//Check Clip Length
				yield return new WaitForSeconds(aSource.clip.length);
				}
			else
			{
				//Attack AFF
				PlayClipAt(W3AttackAFFAudio[UnityEngine.Random.Range(0, W3AttackAFFAudio.Length)], transform.position);
				
				//Check Clip Length
				yield return new WaitForSeconds(aSource.clip.length);
			}

			GivingCMD = false;


		}
		
		public virtual IEnumerator VoiceForm()
		{
			// A form order starts the order reminders only while enemies are active, then plays
			// the form order and the two form replies.
			GivingCMD = true;

			//Start Voice Wait Timer
			if (Manager.ActiveEnemies > 0)
				StartVoiceWaiting();

			//FormCMDAudio v1
			PlayClipAt(FormCMDAudio[UnityEngine.Random.Range(0, FormCMDAudio.Length)], transform.position);
			
			//Check Clip Length
			yield return new WaitForSeconds(aSource.clip.length + 0.5f);
			
			//RForm AFF
			PlayClipAt(W1FormAFFAudio[UnityEngine.Random.Range(0, W1FormAFFAudio.Length)], transform.position);
			
			//Check Clip Length
			yield return new WaitForSeconds(aSource.clip.length + 0.25f);

			
			if (MissionCMD.LeftWingmanCMD.Name == "SELINA")
			{
				//RForm AFF
				PlayClipAt(W2FormAFFAudio[UnityEngine.Random.Range(0, W2FormAFFAudio.Length)], transform.position);
				
				//Check Clip Length
				yield return new WaitForSeconds(aSource.clip.length);
				
				}
			else
			{

				//RForm AFF
				PlayClipAt(W3FormAFFAudio[UnityEngine.Random.Range(0, W3FormAFFAudio.Length)], transform.position);
				
				//Check Clip Length
				yield return new WaitForSeconds(aSource.clip.length);
			}

			GivingCMD = false;

		}
		
		public virtual void  StartVoiceWaiting()
		{
			//Start a Voice Reminder for Orders
			if (AttractMode == false)
			{
				// Asks CommandCMD to call its vw method every 16 s, starting 16 s from now.
				CommandCMD.InvokeRepeating("vw", 16, 16);
				WaitingForOrders = true;
			}
		}
		
		public virtual void  EndVoiceWaiting()
		{
			//Stop Reminders Temporarily
			CommandCMD.CancelInvoke("vw");
			// Stops those repeated calls on CommandCMD until StartVoiceWaiting runs again.
			WaitingForOrders = false;
			}

		public virtual IEnumerator ActivateLookCam()
		{
			// Waits 0.1 s after respawn before allowing the look camera again.
			yield return new WaitForSeconds(0.1f);
			LookCamOn = true;

			}
		}
