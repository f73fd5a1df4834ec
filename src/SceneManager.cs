/*
 * Tracks the player's shield, lives, score and mission counters for the running level, and reacts
 * to hit and kill events by lowering the shield, moving counters and activating mission message
 * objects. Start derives Level from the loaded scene name, stores it under "Continue" in
 * PlayerPrefs and resets the per-level counters, while LateUpdate keeps elapsedTime current.
 * Damage methods subtract from shield, call DamageLevel to recolour the HUD sprites, and at zero
 * call a life-subtracting method that resets the player ship. Win and stats methods fold per-level
 * counters into running totals and write them to PlayerPrefs. Most counters are static, so every
 * instance and every caller shares one set of values.
 */
using UnityEngine;
using System.Collections;
#pragma warning disable 109

#pragma warning disable 219

#pragma warning disable 618

#pragma warning disable 168

#pragma warning disable 414
/// <summary>
/// Serializable MonoBehaviour whose static fields hold the game state; its instance fields hold the
/// scene references, HUD colours and message objects that the event methods switch on.
/// </summary>
[System.Serializable]
// UnityScript File
public class SceneManager : MonoBehaviour
{
	/// <summary>
	/// Grows by one on each CountDown call and is never reset here.
	/// </summary>
	[System.NonSerialized]
	public static float gameTime;
	[System.NonSerialized]
	public static bool gameOver;
	/// <summary>
	/// Starts at 3 and is set back to 3 in Start; every life-subtracting method decrements it and
	/// ends the game at zero or below.
	/// </summary>
	[System.NonSerialized]
	public static int lives = 3;
	[System.NonSerialized]
	public static int score;
	/// <summary>
	/// Only SubtractLife increments this, not the L3 or L5 variants; AddStats adds it to the stored
	/// "LIVESLOST" value.
	/// </summary>
	[System.NonSerialized]
	public static int livesLost;
	/// <summary>
	/// Full shield is 200. It is restored to 200 after a lost life that leaves lives remaining, and
	/// DamageLevel colours the HUD in bands of 20 of it.
	/// </summary>
	[System.NonSerialized]
	public static int shield = 200;
	/// <summary>
	/// Cleared on AlphaSquadronLevel6 once PowerGens reaches zero, and read by the level 6 branches
	/// of ImpFighterKilled.
	/// </summary>
	[System.NonSerialized]
	public static bool ShieldUp = true;
	/// <summary>
	/// Set from the scene name in Start and by each win method, then saved as "Continue".
	/// </summary>
	[System.NonSerialized]
	public static int Level = 1;
	/// <summary>
	/// Remaining-target counters that the matching Killed methods decrement; they can go below
	/// zero, and level 7 checks for values as low as -6.
	/// </summary>
	[System.NonSerialized]
	public static int PowerGens = 3;
	[System.NonSerialized]
	public static int CommArrays = 1;
	[System.NonSerialized]
	public static int ImpTrans = 3;
	[System.NonSerialized]
	public static int ImpShuttle = 3;
	[System.NonSerialized]
	public static int RebelTrans = 3;
	/// <summary>
	/// Per-level tallies reset in Start; ties also counts mines and transports, because those kills
	/// go through AddScore.
	/// </summary>
	[System.NonSerialized]
	public static int ties;
	[System.NonSerialized]
	public static int buildings;
	[System.NonSerialized]
	public static int turrets;
	/// <summary>
	/// YwingKilled sets this back to 4 after showing the all-destroyed message, so a later group is
	/// counted from full again.
	/// </summary>
	[System.NonSerialized]
	public static int Ywings = 4;
	[System.NonSerialized]
	public static int YwingTFS = 6;
	[System.NonSerialized]
	public static int DTowers = 8;
	[System.NonSerialized]
	public static int TFS = 16;
	[System.NonSerialized]
	public static bool Medium = true;
	[System.NonSerialized]
	public static int Mines;
	/// <summary>
	/// Whole seconds since startTime, refreshed in LateUpdate.
	/// </summary>
	[System.NonSerialized]
	public static int elapsedTime;
	/// <summary>
	/// Running totals across levels; Start does not reset them, so they build up over scene loads
	/// within one session.
	/// </summary>
	[System.NonSerialized]
	public static int totalTies;
	[System.NonSerialized]
	public static int totalBuildings;
	[System.NonSerialized]
	public static int totalTurrets;
	[System.NonSerialized]
	public static int totalTime;
	[System.NonSerialized]
	public static int totalScore;
	/// <summary>
	/// Per-instance kill count reset to 0 in Start; it only increases, and the level checks test it
	/// against fixed thresholds.
	/// </summary>
	private int Fighters;
	[System.NonSerialized]
	public static int DamageRate = 2;
	public GameObject ShieldGO;
	/// <summary>
	/// DamageLevel uses colours 1 to 9 for the shield sprite, stepping down one colour per 20
	/// points of shield.
	/// </summary>
	public Color ShiedDamage1;
	public Color ShiedDamage2;
	public Color ShiedDamage3;
	public Color ShiedDamage4;
	public Color ShiedDamage5;
	public Color ShiedDamage6;
	public Color ShiedDamage7;
	public Color ShiedDamage8;
	public Color ShiedDamage9;
	public Color ShiedDamage10;
	public Color ShiedDamage11;
	/// <summary>
	/// Ship sprite colours: 1 at full shield, 2 from 20 to 39, 3 below 20.
	/// </summary>
	public Color ShipDamage3;
	public Color ShipDamage2;
	public Color ShipDamage1;
	/// <summary>
	/// Set by the laser-hit methods just before SubtractLife, which then uses ResetXwing2 and
	/// clears the flag.
	/// </summary>
	public bool LaserDeath;
	public Font font;
	public AudioClip r2Scream;
	public AudioClip r2Alarm;
	public Transform YwingsDestroyedMsg;
	public Transform YwingDestroyedMsg;
	public Transform SquadronDefeatedMsg;
	public Transform YwingsSavedMsg;
	public Transform TowersDestroyedMsg;
	public GameObject ProtectTransportsMsg;
	public GameObject Level3Attacker1;
	public GameObject Level3Attacker2;
	public GameObject Level3Attacker3;
	public GameObject PowerGensDestroyedMsg;
	public GameObject MinesDestroyedMsg;
	public GameObject MissionFailedMsg;
	public GameObject MissionSuccessfulMsg;
	public GameObject Level1MissionSuccessMsg;
	public GameObject Level2MissionSuccessMsg;
	public GameObject Level2MissionFailedMsg;
	public GameObject Level3MissionSuccessMsg;
	public GameObject Level3MissionFailedMsg;
	public GameObject Level4MissionFailedMsg;
	public GameObject Level5MissionSuccessMsg;
	public GameObject Level5MissionFailedMsg;
	public GameObject CommArrayDestroyedMsg;
	public GameObject DestroyCommArrayMsg;
	public GameObject DestroyCommArrayMsg2;
	public GameObject DestroyPowerGensMsg;
	public GameObject DestroyPowerGensMsg2;
	public GameObject DestroyFightersMsg;
	public GameObject DestroyShieldGateMsg;
	public GameObject IncomingMsg;
	public GameObject ShieldDownMsg;
	public GameObject RebelShuttle;
	public GameObject DamageShipModel;
	/// <summary>
	/// Enemy-tagged objects from the latest scan; TurnOffEnemyHUD walks this array.
	/// </summary>
	public GameObject[] gos;
	/// <summary>
	/// UpdateWingmen clears a nav point only when both counts are zero or below.
	/// </summary>
	public int ActiveEnemies = 0;
	public int ActiveEnemyUnits = 0;
	public GameObject WingManLeft;
	public GameObject WingManRight;
	public scriptWingMan WingManLeftCMD;
	public Targeting WingManLeftTargeting;
	public scriptWingMan WingManRightCMD;
	public Targeting WingManRightTargeting;
	public MissionManager MissionManager;
	public OffscreenTargets OffscreenTargets;
	public UISprite Shield;
	public UISprite Ship;
	public UILabel LivesCMD;
	/// <summary>
	/// While true, UpdateWingmen never clears a nav point.
	/// </summary>
	public bool Docking = false;
	public bool AttractMode = false;
	[System.NonSerialized]
	public static bool Easy;
	[System.NonSerialized]
	public static bool Hard;
	/// <summary>
	/// Copied from the player in Start. With DamageRate 2 and Armor 0.5 the damage factor is 2 -
	/// 0.25 = 1.75.
	/// </summary>
	public float Armor = 0.5f;
	/// <summary>
	/// Time.time truncated to whole seconds at Awake; elapsedTime is measured from it.
	/// </summary>
	private int startTime;
	public scriptXwingOpen PlayerCMD;
	/// <summary>
	/// Raises the target frame rate and records the start time before any Start method in the scene
	/// runs.
	/// </summary>
	public virtual  void  Awake()
	{
		float frameRate = 300f;
		Application.targetFrameRate = ((int)(frameRate));
		startTime = ((int)(Time.time));
	}
	
	/// <summary>
	/// Looks up the scene references, picks the ship icon, sets Level from the scene name and
	/// resets every per-level counter, then refreshes the lives label.
	/// </summary>
	public virtual  void  Start()
	{
		// The wingmen are optional; when a tag is missing its command and targeting fields stay
		// null and later calls skip them.
		WingManLeft = GameObject.FindWithTag("WingManLeft");
		WingManRight = GameObject.FindWithTag("WingManRight");
		if (WingManLeft != null)
		{
			WingManLeftCMD = ((scriptWingMan)(WingManLeft.GetComponent(typeof(scriptWingMan))));
			WingManLeftTargeting = ((Targeting)(WingManLeft.GetComponent(typeof(Targeting))));
		}
		if (WingManRight != null)
		{
			WingManRightCMD = ((scriptWingMan)(WingManRight.GetComponent(typeof(scriptWingMan))));
			WingManRightTargeting = ((Targeting)(WingManRight.GetComponent(typeof(Targeting))));
		}
		// These lookups require ShieldGO and objects named "DamageShip", "LivesCount" and tagged
		// "Player"; if any is absent, GetComponent on null throws here.
		Shield = ((UISprite)(ShieldGO.GetComponent(typeof(UISprite))));
		Ship = ((UISprite)(GameObject.Find("DamageShip").GetComponent(typeof(UISprite))));
		LivesCMD = ((UILabel)(GameObject.Find("LivesCount").GetComponent(typeof(UILabel))));
		// Initial enemy count; UpdateActiveEnemies rescans it later.
		gos = GameObject.FindGameObjectsWithTag("Enemy");
		ActiveEnemies = gos.Length;
		DamageShipModel = GameObject.FindWithTag("DamageShipModel");
		PlayerCMD = ((scriptXwingOpen)(GameObject.FindWithTag("Player").GetComponent(typeof(scriptXwingOpen))));
		// Armor is copied only once, so later changes on the player do not affect damage here.
		Armor = PlayerCMD.Armor;
		// The first true ship flag decides the icon; if none is set, the sprite keeps the name it
		// was given in the scene.
		if (PlayerCMD.E15 == true)
		{
			Ship.spriteName = "E15B";
		}
		else if (PlayerCMD.E17 == true)
		{
			Ship.spriteName = "E17Icon";
		}
		else if (PlayerCMD.E22 == true)
		{
			Ship.spriteName = "E22Icon";
		}
		else if (PlayerCMD.EB2 == true)
		{
			Ship.spriteName = "EB2Icon";
		}
		else if (PlayerCMD.EC4Shuttle == true)
		{
			Ship.spriteName = "EC4Icon";
		}
		else if (PlayerCMD.HadianWarbird == true)
		{
			Ship.spriteName = "WarbirdIcon";
		}
		else if (PlayerCMD.HadianBomber == true)
		{
			Ship.spriteName = "HBomberIcon";
		}
		else if (PlayerCMD.HadianInterceptor == true)
		{
			Ship.spriteName = "HInterceptorIcon";
		}
		// A scene name not listed here leaves the static Level at its previous value and writes
		// nothing to "Continue".
		if (Application.loadedLevelName == "AlphaSquadronLevel1")
		{
			Level = 1;
			PlayerPrefs.SetInt("Continue",Level);
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel2")
		{
			Level = 2;
			PlayerPrefs.SetInt("Continue",Level);
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel3")
		{
			Level = 3;
			PlayerPrefs.SetInt("Continue",Level);
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel4")
		{
			Level = 4;
			PlayerPrefs.SetInt("Continue",Level);
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel5")
		{
			Level = 5;
			PlayerPrefs.SetInt("Continue",Level);
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel6")
		{
			Level = 6;
			PlayerPrefs.SetInt("Continue",Level);
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel7")
		{
			Level = 7;
			PlayerPrefs.SetInt("Continue",Level);
		}
		// Only per-level values are reset; the total* fields keep adding across levels.
		ties = 0;
		turrets = 0;
		buildings = 0;
		elapsedTime = 0;
		score = 0;
		Ywings = 4;
		YwingTFS = 6;
		DTowers = 8;
		TFS = 16;
		Fighters = 0;
		PowerGens = 3;
		CommArrays = 1;
		ImpTrans = 3;
		ImpShuttle = 3;
		RebelTrans = 3;
		Mines = 0;
		ShieldUp = true;
		shield = 200;
		lives = 3;
		livesLost = 0;
		// Called after lives is set to 3 so the label shows the fresh count.
		LivesCounter();
		gameOver = false;
	}
	
	public virtual  void  LateUpdate()
	{
		// The update is skipped while the game is paused by a zero time scale. Example: startTime
		// 2 and Time.time 65.4 give elapsedTime 63.
		if (Time.timeScale > 0)
		{
			elapsedTime = (int)((Time.time - startTime));
		}
	}
	
	/// <summary>
	/// Static, so any script can count one kill worth 100 points without holding an instance.
	/// </summary>
	public static  void  AddScore()
	{
		ties++;
		score += 100;
	}
	
	/// <summary>
	/// Life loss for the scene driven by scriptXwingTrench. It does not touch livesLost or the
	/// lives label; on game over it folds ties, turrets, time and score into the totals (not
	/// buildings) and saves HIGHSCORE. In both cases it resets the ship, which must be an object
	/// named "Prefab Starfighter1".
	/// </summary>
	public virtual  void  L3SubtractLife()
	{
		lives--;
		if (lives <= 0)
		{
			totalTies += ties;
			totalTurrets += turrets;
			totalTime += elapsedTime;
			totalScore += score;
			gameOver = true;
			PlayerPrefs.SetInt("HIGHSCORE",totalScore);
		}
		else
		{
			shield = 200;
		}
		GameObject go = GameObject.Find("Prefab Starfighter1");
		scriptXwingTrench cs = ((scriptXwingTrench)(go.GetComponent(typeof(scriptXwingTrench))));
		cs.ResetXwing();
	}
	
	/// <summary>
	/// Same as L3SubtractLife, but it resets the ship through scriptXwingTrench2.
	/// </summary>
	public virtual  void  L5SubtractLife()
	{
		lives--;
		if (lives <= 0)
		{
			totalTies += ties;
			totalTurrets += turrets;
			totalTime += elapsedTime;
			totalScore += score;
			gameOver = true;
			PlayerPrefs.SetInt("HIGHSCORE",totalScore);
		}
		else
		{
			shield = 200;
		}
		GameObject go = GameObject.Find("Prefab Starfighter1");
		scriptXwingTrench2 cs = ((scriptXwingTrench2)(go.GetComponent(typeof(scriptXwingTrench2))));
		cs.ResetXwing();
	}
	
	/// <summary>
	/// Main life loss: it updates the label through the object named "Prefab SceneManager", saves
	/// all stats through AddStats on game over, chooses the level 7 respawn point, then resets the
	/// player ship and stops enemy missiles and missile lock.
	/// </summary>
	public virtual  void  SubtractLife()
	{
		lives--;
		livesLost++;
		GameObject go = GameObject.Find("Prefab SceneManager");
		SceneManager cs = ((SceneManager)(go.GetComponent(typeof(SceneManager))));
		cs.LivesCounter();
		if (lives <= 0)
		{
			gameOver = true;
			AddStats();
		}
		else
		{
			shield = 200;
		}
		GameObject GO = GameObject.FindWithTag("Player");
		scriptXwingOpen DE = ((scriptXwingOpen)(GO.GetComponent(typeof(scriptXwingOpen))));
		// On level 7 the respawn point follows destroyed generators: 2 left uses Respawn1, 1 uses
		// Respawn2, 0 or fewer uses Respawn3, and 3 leaves Respawn unchanged.
		if (Application.loadedLevelName == "AlphaSquadronLevel7")
		{
			if (PowerGens == 2)
				DE.Respawn = DE.Respawn1;
			if (PowerGens == 1)
				DE.Respawn = DE.Respawn2;
			if (PowerGens <= 0)
				DE.Respawn = DE.Respawn3;
		}
        // The flag picks the reset variant and is cleared so the next death defaults to
        // ResetXwing.
        if (LaserDeath)
        {
            LaserDeath = false;
            DE.ResetXwing2();
            DE.StopEnemyMissiles();
            DE.CancelMissileLock();
        }
        else
        {
            DE.ResetXwing();
            DE.StopEnemyMissiles();
            DE.CancelMissileLock();
        }
	}
	
	/// <summary>
	/// Fixed 30 damage that ignores Armor. Sounds need an exact match: from 200 the hits give 170,
	/// 140, 110, 80 (alarm), 50, 20 (scream), then -10, which costs a life.
	/// </summary>
	public virtual  void  TrenchCollisionShield()
	{
		shield -= 30;
		DamageLevel();
		if (shield <= 0)
			L3SubtractLife();
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Armor-scaled damage, 10 * factor; with factor 1.75 a hit at 200 gives (int)182.5 = 182.
	/// Unlike the exact checks elsewhere, the ranges play the alarm on every hit that leaves 21 to
	/// 80 and the scream on every hit that leaves 1 to 20.
	/// </summary>
	public virtual  void  CollisionShield()
	{
		shield = ((int)(shield - 10 * (DamageRate - Armor / 2)));
		DamageLevel();
		if (shield <= 0)
			SubtractLife();
		else if (shield > 20 && shield <= 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield <= 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Armor-scaled damage with base 25; with factor 1.75 a hit removes 43.75 before truncation, so
	/// 200 becomes 156.
	/// </summary>
	public virtual  void  MissileHit()
	{
		shield = ((int)(shield - 25 * (DamageRate - Armor / 2)));
		DamageLevel();
		if (shield <= 0)
			SubtractLife();
		else if (shield > 20 && shield <= 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield <= 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Fixed 10 damage; from 200 the shield passes exactly through 80 and 20, so both sounds play
	/// once.
	/// </summary>
	public virtual  void  TrenchTieLaserHitShield()
	{
		shield -= 10;
		DamageLevel();
		if (shield <= 0)
			L3SubtractLife();
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Same as TrenchTieLaserHitShield, but the life loss goes through L5SubtractLife.
	/// </summary>
	public virtual  void  TrenchTieLaserHitShield2()
	{
		shield -= 10;
		DamageLevel();
		if (shield <= 0)
			L5SubtractLife();
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Armor-scaled damage with base 5. Truncation means the shield lands on 80 or 20 only for some
	/// DamageRate and Armor values: with factor 1.75, 200 becomes 191. LaserDeath is set before
	/// SubtractLife so the laser reset path runs.
	/// </summary>
	public virtual  void  LaserHitShield()
	{
		shield = ((int)(shield - 5 * (DamageRate - Armor / 2)));
		DamageLevel();
		if (shield <= 0)
		{
			LaserDeath = true;
			SubtractLife();
		}
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Like LaserHitShield but with base 10.
	/// </summary>
	public virtual  void  PurpleLaserHitShield()
	{
		shield = ((int)(shield - 10 * (DamageRate - Armor / 2)));
		DamageLevel();
		if (shield <= 0)
		{
			LaserDeath = true;
			SubtractLife();
		}
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Like LaserHitShield but with base 20.
	/// </summary>
	public virtual  void  GreenLaserHitShield()
	{
		shield = ((int)(shield - 20 * (DamageRate - Armor / 2)));
		DamageLevel();
		if (shield <= 0)
		{
			LaserDeath = true;
			SubtractLife();
		}
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Fixed 20 damage with L3SubtractLife; from 200 the shield hits 80 and 20 exactly.
	/// </summary>
	public virtual  void  TrenchLaserHitShield()
	{
		shield -= 20;
		DamageLevel();
		if (shield <= 0)
			L3SubtractLife();
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Same as TrenchLaserHitShield, but the life loss goes through L5SubtractLife.
	/// </summary>
	public virtual  void  TrenchLaserHitShield2()
	{
		shield -= 20;
		DamageLevel();
		if (shield <= 0)
			L5SubtractLife();
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	/// <summary>
	/// Fixed 20 damage that ignores Armor, on the laser-death path of SubtractLife.
	/// </summary>
	public virtual  void  TLaserHitShield()
	{
		shield -= 20;
		DamageLevel();
		if (shield <= 0)
		{
			LaserDeath = true;
			SubtractLife();
		}
		else if (shield == 80)
		{
			if(r2Alarm)
				AudioSource.PlayClipAtPoint(r2Alarm, transform.position);
		}
		else if (shield == 20)
		{
			if(r2Scream)
				AudioSource.PlayClipAtPoint(r2Scream, transform.position);
		}
	}
	
	public virtual  void  CountDown()
	{
		gameTime += 1;
	}
	
	/// <summary>
	/// The all-destroyed message shows only while a life remains, and the count goes back to 4.
	/// Otherwise, including when the count is at zero with no lives, the single-loss message
	/// appears.
	/// </summary>
	public virtual  void  YwingKilled()
	{
		Ywings--;
		if (Ywings <= 0 && lives >= 1)
		{
			Instantiate(YwingsDestroyedMsg, transform.position, transform.rotation);
			Ywings = 4;
		}
		else
		{
			Instantiate(YwingDestroyedMsg, transform.position, transform.rotation);
		}
	}
	
	/// <summary>
	/// At zero it shows the saved message, folds the level tallies into the totals without writing
	/// PlayerPrefs, and restarts the count at 6.
	/// </summary>
	public virtual  void  YwingTFKilled()
	{
		YwingTFS--;
		if (YwingTFS <= 0)
		{
			Instantiate(YwingsSavedMsg, transform.position, transform.rotation);
			totalTies += ties;
			totalTurrets += turrets;
			totalTime += elapsedTime;
			totalScore += score;
			YwingTFS = 6;
		}
	}
	
	/// <summary>
	/// Acts only when AlphaSquadronLevel4 is loaded, and only on the second kill: with both
	/// objectives cleared the shuttle arrives; otherwise it prompts for the comm array if one
	/// remains, else for the generators.
	/// </summary>
	public virtual  void  Level6FighterKilled()
	{
		Fighters++;
		if (Application.loadedLevelName == "AlphaSquadronLevel4")
		{
			if (Fighters == 2 && CommArrays <= 0 && PowerGens <= 0)
			{
				RebelShuttle.SetActiveRecursively(true);
				IncomingMsg.SetActiveRecursively(true);
			}
			else if (Fighters == 2 && CommArrays >= 1)
			{
				DestroyCommArrayMsg2.SetActiveRecursively(true);
			}
			else if (Fighters == 2 && CommArrays <= 0)
			{
				DestroyPowerGensMsg2.SetActiveRecursively(true);
			}
		}
	}
	
	/// <summary>
	/// Shared fighter kill handler; each level checks its own threshold of Fighters.
	/// </summary>
	public virtual  void  ImpFighterKilled()
	{
		Fighters++;
		if (Application.loadedLevelName == "AlphaSquadronLevel4")
		{
			if (Fighters == 2 && CommArrays <= 0 && PowerGens <= 0)
			{
				RebelShuttle.SetActiveRecursively(true);
				IncomingMsg.SetActiveRecursively(true);
			}
			else if (Fighters == 2 && CommArrays >= 1)
			{
				DestroyCommArrayMsg2.SetActiveRecursively(true);
			}
			else if (Fighters == 2 && CommArrays <= 0)
			{
				DestroyPowerGensMsg2.SetActiveRecursively(true);
			}
		}
		// Fighters only increases; the level 1 and 5 checks match only the kill that reaches the
		// threshold, so the message and the win method run once.
		if (Application.loadedLevelName == "AlphaSquadronLevel1" && Fighters == 32)
		{
			Level1MissionSuccessMsg.SetActiveRecursively(true);
			Level1Win();
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel5" && Fighters == 12)
		{
			scriptRebelTransport.WeWon = true;
			Level5MissionSuccessMsg.SetActiveRecursively(true);
			Level5Win();
		}
		// From the twelfth kill on this fires on every kill while CommArrays is zero or more.
		if (Application.loadedLevelName == "AlphaSquadronLevel7" && Fighters >= 12 && CommArrays >= 0)
		{
			DestroyPowerGensMsg.SetActiveRecursively(true);
		}
		// At eight kills the order matters: the shuttle message needs the shield down and both
		// objectives cleared, and otherwise the shield gate prompt is shown while the shield is
		// up. Kills two and four each activate a fixed pair of messages.
		if (Application.loadedLevelName == "AlphaSquadronLevel6")
		{
			if (Fighters == 8 && ShieldUp == false && CommArrays <= 0 && PowerGens <= 0)
				IncomingMsg.SetActiveRecursively(true);
			else if (Fighters == 8 && ShieldUp == true)
				DestroyShieldGateMsg.SetActiveRecursively(true);
			else if (Fighters == 8 && CommArrays >= 1 && ShieldUp == true)
				DestroyCommArrayMsg2.SetActiveRecursively(true);
			else if (Fighters == 8 && CommArrays <= 0 && ShieldUp == true)
				DestroyPowerGensMsg2.SetActiveRecursively(true);
			else if (Fighters == 2)
			{
				Level1MissionSuccessMsg.SetActiveRecursively(true);
				Level2MissionSuccessMsg.SetActiveRecursively(true);
			}
			else if (Fighters == 4)
			{
				Level2MissionFailedMsg.SetActiveRecursively(true);
				Level3MissionSuccessMsg.SetActiveRecursively(true);
			}
		}
	}
	
	/// <summary>
	/// A mine also counts as a kill through AddScore; on level 5 the message is activated again on
	/// every kill from the sixteenth on.
	/// </summary>
	public virtual  void  MineKilled()
	{
		Mines++;
		AddScore();
		if (Application.loadedLevelName == "AlphaSquadronLevel5" && Mines >= 16)
		{
			MinesDestroyedMsg.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// Shows the level 3 success message and applies the static Level3Win bonus and save.
	/// </summary>
	public virtual  void  Level3TransportsAway()
	{
		Level3MissionSuccessMsg.SetActiveRecursively(true);
		Level3Win();
	}
	
	/// <summary>
	/// At zero it shows the defeat message, folds the tallies into the totals and restarts the
	/// count at 16.
	/// </summary>
	public virtual  void  TFKilled()
	{
		TFS--;
		if (TFS <= 0)
		{
			Instantiate(SquadronDefeatedMsg, transform.position, transform.rotation);
			totalTies += ties;
			totalTurrets += turrets;
			totalTime += elapsedTime;
			totalScore += score;
			TFS = 16;
		}
	}
	
	/// <summary>
	/// Each tower is worth 10000 points; the eighth folds the tallies into the totals and restarts
	/// the count at 8.
	/// </summary>
	public virtual  void  DTowerKilled()
	{
		DTowers--;
		score += 10000;
		if (DTowers <= 0)
		{
			Instantiate(TowersDestroyedMsg, transform.position, transform.rotation);
			totalTies += ties;
			totalTurrets += turrets;
			totalTime += elapsedTime;
			totalScore += score;
			DTowers = 8;
		}
	}
	
	/// <summary>
	/// Static win routine: it adds a 50000 bonus before folding score into totalScore, then saves
	/// Level and the in-memory totals. Buildings are not included in these totals.
	/// </summary>
	public static  void  Level1Win()
	{
		score += 50000;
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		Level = 1;
		PlayerPrefs.SetInt("Continue",Level);
		PlayerPrefs.SetInt("TOTALENEMIES",totalTies);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",totalTime);
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// Same as Level1Win, but it saves Level 2.
	/// </summary>
	public static  void  Level2Win()
	{
		score += 50000;
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		Level = 2;
		PlayerPrefs.SetInt("Continue",Level);
		PlayerPrefs.SetInt("TOTALENEMIES",totalTies);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",totalTime);
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// Same as Level1Win, but it saves Level 3.
	/// </summary>
	public static  void  Level3Win()
	{
		score += 50000;
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		Level = 3;
		PlayerPrefs.SetInt("Continue",Level);
		PlayerPrefs.SetInt("TOTALENEMIES",totalTies);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",totalTime);
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// Same as Level1Win, but it saves Level 4.
	/// </summary>
	public static  void  Level4Win()
	{
		score += 50000;
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		Level = 4;
		PlayerPrefs.SetInt("Continue",Level);
		PlayerPrefs.SetInt("TOTALENEMIES",totalTies);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",totalTime);
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// Same as Level1Win, but it saves Level 5.
	/// </summary>
	public static  void  Level5Win()
	{
		score += 50000;
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		Level = 5;
		PlayerPrefs.SetInt("Continue",Level);
		PlayerPrefs.SetInt("TOTALENEMIES",totalTies);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",totalTime);
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// Same as Level1Win, but it saves Level 6.
	/// </summary>
	public static  void  Level6Win()
	{
		score += 50000;
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		Level = 6;
		PlayerPrefs.SetInt("Continue",Level);
		PlayerPrefs.SetInt("TOTALENEMIES",totalTies);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",totalTime);
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// It is an instance method because it activates a scene message. It saves Level 1 and clears
	/// gameOver, so "Continue" points back to the first level after the final win.
	/// </summary>
	public virtual  void  Level7Win()
	{
		score += 50000;
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		MissionSuccessfulMsg.SetActiveRecursively(true);
		Level = 1;
		gameOver = false;
		PlayerPrefs.SetInt("Continue",Level);
		PlayerPrefs.SetInt("TOTALENEMIES",totalTies);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",totalTime);
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// Each generator is worth 1000 points and then drives level-specific progress: level 7
	/// messages by count, level 4 and 6 prompts for the remaining objectives.
	/// </summary>
	public virtual  void  PowerGenKilled()
	{
		PowerGens--;
		score += 1000;
		if (Application.loadedLevelName == "AlphaSquadronLevel7")
		{
			if (PowerGens == 2)
				Level1MissionSuccessMsg.SetActiveRecursively(true);
			if (PowerGens == 1)
				Level2MissionSuccessMsg.SetActiveRecursively(true);
			// From the starting value of 3 this needs nine generator kills.
			if (PowerGens <= -6)
				Level3MissionSuccessMsg.SetActiveRecursively(true);
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel4")
		{
			if (PowerGens <= 0 && CommArrays <= 0 && Fighters >= 2)
			{
				RebelShuttle.SetActiveRecursively(true);
				IncomingMsg.SetActiveRecursively(true);
			}
			else
			{
				if (PowerGens <= 0 && CommArrays >= 1)
					DestroyCommArrayMsg.SetActiveRecursively(true);
				else if (PowerGens <= 0 && CommArrays <= 0 && Fighters <= 1)
					DestroyFightersMsg.SetActiveRecursively(true);
			}
		}
		// ShieldUp is cleared before the combined check, so once PowerGens is zero or below, the
		// ShieldUp test in the next condition is already met.
		if (Application.loadedLevelName == "AlphaSquadronLevel6")
		{
			if (PowerGens <= 0)
			{
				ShieldDownMsg.SetActiveRecursively(true);
				ShieldUp = false;
			}
			if (PowerGens <= 0 && CommArrays <= 0 && Fighters >= 8 && ShieldUp == false)
				IncomingMsg.SetActiveRecursively(true);
			else
			{
				if (PowerGens <= 0 && CommArrays >= 1)
					DestroyCommArrayMsg.SetActiveRecursively(true);
				else if (PowerGens <= 0 && CommArrays <= 0 && Fighters <= 1)
					DestroyFightersMsg.SetActiveRecursively(true);
			}
		}
	}
	
	/// <summary>
	/// Each comm array is worth 10000 points. On level 7 the shield message needs CommArrays at -1,
	/// which is two kills from the starting 1.
	/// </summary>
	public virtual  void  CommArrayKilled()
	{
		CommArrays--;
		score += 10000;
		if (Application.loadedLevelName == "AlphaSquadronLevel7" && CommArrays <= -1)
			ShieldDownMsg.SetActiveRecursively(true);
		if (Application.loadedLevelName == "AlphaSquadronLevel4")
		{
			if (CommArrays <= 0 && PowerGens <= 0 && Fighters >= 2)
			{
				RebelShuttle.SetActiveRecursively(true);
				IncomingMsg.SetActiveRecursively(true);
			}
			else if (CommArrays <= 0 && PowerGens >= 1)
			{
				DestroyPowerGensMsg.SetActiveRecursively(true);
			}
			else if (CommArrays <= 0 && PowerGens <= 0 && Fighters <= 1)
			{
				DestroyFightersMsg.SetActiveRecursively(true);
			}
		}
		if (Application.loadedLevelName == "AlphaSquadronLevel6")
		{
			if (CommArrays <= 0 && PowerGens <= 0 && Fighters >= 8)
				IncomingMsg.SetActiveRecursively(true);
			else if (CommArrays <= 0 && PowerGens >= 1)
				DestroyPowerGensMsg.SetActiveRecursively(true);
			else if (CommArrays <= 0 && PowerGens <= 0 && Fighters <= 1)
				DestroyFightersMsg.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// AddScore counts the transport as a kill before the counter drops.
	/// </summary>
	public virtual  void  ImpTransKilled()
	{
		AddScore();
		ImpTrans--;
		// Whichever of the transports or shuttles is killed last calls Level2Win and shows the
		// message.
		if (Application.loadedLevelName == "AlphaSquadronLevel2" && ImpTrans <= 0 && ImpShuttle <= 0)
		{
			Level2Win();
			Level2MissionSuccessMsg.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// Mirror of ImpTransKilled for shuttles, so either kill order reaches the win.
	/// </summary>
	public virtual  void  ImpShuttleKilled()
	{
		AddScore();
		ImpShuttle--;
		if (Application.loadedLevelName == "AlphaSquadronLevel2" && ImpTrans <= 0 && ImpShuttle <= 0)
		{
			Level2Win();
			Level2MissionSuccessMsg.SetActiveRecursively(true);
		}
	}
	
	/// <summary>
	/// The killed transport sends every Rebel transport that still exists on its way; each is found
	/// by name and skipped if absent. Then the protect message and three attackers are activated.
	/// </summary>
	public virtual  void  ImpTransKilledLevel3()
	{
		AddScore();
		GameObject transport1 = GameObject.Find("Prefab RebelTransport1");
		if(transport1)
		{
		scriptRebelTransport transportScript1 = ((scriptRebelTransport)(transport1.GetComponent(typeof(scriptRebelTransport))));
		transportScript1.Depart();
		}
		GameObject transport2 = GameObject.Find("Prefab RebelTransport2");
		if(transport2)
		{
		scriptRebelTransport transportScript2 = ((scriptRebelTransport)(transport2.GetComponent(typeof(scriptRebelTransport))));
		transportScript2.Depart();
		}
		GameObject transport3 = GameObject.Find("Prefab RebelTransport3");
		if(transport3)
		{
		scriptRebelTransport transportScript3 = ((scriptRebelTransport)(transport3.GetComponent(typeof(scriptRebelTransport))));
		transportScript3.Depart();
		}
		ProtectTransportsMsg.SetActiveRecursively(true);
		Level3Attacker1.SetActiveRecursively(true);
		Level3Attacker2.SetActiveRecursively(true);
		Level3Attacker3.SetActiveRecursively(true);
	}
	
	public virtual  void  Level2Failed()
	{
		Level2MissionFailedMsg.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Level 3 fails only when all three transports are lost (3 to 0), while level 5 fails on the
	/// first loss (3 to 2).
	/// </summary>
	public virtual  void  RebelTransKilled()
	{
		RebelTrans--;
		if (Application.loadedLevelName == "AlphaSquadronLevel3" && RebelTrans <= 0)
			Level3MissionFailedMsg.SetActiveRecursively(true);
		if (Application.loadedLevelName == "AlphaSquadronLevel5" && RebelTrans <= 2)
			Level5MissionFailedMsg.SetActiveRecursively(true);
	}
	
	public virtual  void  RebelShuttleKilled()
	{
		if (Application.loadedLevelName == "AlphaSquadronLevel5")
			Level5MissionFailedMsg.SetActiveRecursively(true);
	}
	
	public virtual  void  SolarSailerKilled()
	{
		if (Application.loadedLevelName == "AlphaSquadronLevel6")
			Level4MissionFailedMsg.SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Shows the failure message and restores CommArrays and PowerGens to their starting values;
	/// Fighters and ShieldUp keep their current values.
	/// </summary>
	public virtual  void  RovathLevel6Shuttle()
	{
		MissionFailedMsg.SetActiveRecursively(true);
        CommArrays = 1;
        PowerGens = 3;
	}
	
	/// <summary>
	/// Folds the tallies into the totals and requests the ending scene; the HIGHSCORE write still
	/// runs in this method after that call returns.
	/// </summary>
	public virtual  void  Win()
	{
		totalTies += ties;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		Application.LoadLevel("Level5Ending");
		PlayerPrefs.SetInt("HIGHSCORE",totalScore);
	}
	
	/// <summary>
	/// Concatenation with an empty string turns the int into label text.
	/// </summary>
	public virtual  void  LivesCounter()
	{
		LivesCMD.text = ("" + lives);
	}
	
	/// <summary>
	/// Picks HUD colours by shield band. Example: 182 falls in the 180 band and gets ShiedDamage2.
	/// Only 200 and above also resets the ship colour, the 20 to 39 band sets ShipDamage2, and
	/// below 20 sets ShipDamage3; below 40 the shield colour is left as it was.
	/// </summary>
	public virtual  void  DamageLevel()
	{
		if (shield >= 200)
		{
			Shield.color = ShiedDamage1;
			Ship.color = ShipDamage1;
		}
		else if (shield >= 180)
		{
			Shield.color = ShiedDamage2;
		}
		else if (shield >= 160)
		{
			Shield.color = ShiedDamage3;
		}
		else if (shield >= 140)
		{
			Shield.color = ShiedDamage4;
		}
		else if (shield >= 120)
		{
			Shield.color = ShiedDamage5;
		}
		else if (shield >= 100)
		{
			Shield.color = ShiedDamage6;
		}
		else if (shield >= 80)
		{
			Shield.color = ShiedDamage7;
		}
		else if (shield >= 60)
		{
			Shield.color = ShiedDamage8;
		}
		else if (shield >= 40)
		{
			Shield.color = ShiedDamage9;
		}
		else if (shield >= 20)
		{
			Ship.color = ShipDamage2;
		}
		else if (shield <= 20)
		{
			Ship.color = ShipDamage3;
		}
	}
	
	/// <summary>
	/// Pushes the enemy count to the wingmen, then, when nothing hostile remains and the player is
	/// not docking, waits for MissionManager to clear the first active nav point found tripped.
	/// MissionManager must be assigned, since the condition reads it.
	/// </summary>
	public virtual  IEnumerator UpdateWingmen()
	{
		// Spawn is always true, so each test below is simply Tripped being true.
		bool Spawn = true;
		if (WingManLeftCMD != null)
			WingManLeftCMD.ActiveEnemies = ActiveEnemies;
		if (WingManRightCMD != null)
			WingManRightCMD.ActiveEnemies = ActiveEnemies;
		if (ActiveEnemies <= 0 && ActiveEnemyUnits <= 0 && Docking == false && (MissionManager.NavPoint1Active && ((NavPointScript)MissionManager.NavPoint1.GetComponent(typeof(NavPointScript))).Tripped == Spawn || MissionManager.NavPoint2Active && ((NavPointScript)MissionManager.NavPoint2.GetComponent(typeof(NavPointScript))).Tripped == Spawn || MissionManager.NavPoint3Active && ((NavPointScript)MissionManager.NavPoint3.GetComponent(typeof(NavPointScript))).Tripped == Spawn || MissionManager.NavPoint4Active && ((NavPointScript)MissionManager.NavPoint4.GetComponent(typeof(NavPointScript))).Tripped == Spawn))
			yield return StartCoroutine(MissionManager.NavPointCleared());
	
	}
	
	/// <summary>
	/// Rescans Enemy-tagged objects before retargeting the wingmen and starting UpdateWingmen, so
	/// both see the fresh count.
	/// </summary>
	public virtual  void  UpdateActiveEnemies()
	{
		gos = GameObject.FindGameObjectsWithTag("Enemy");
		ActiveEnemies = gos.Length;
		if (WingManLeftTargeting != null)
			WingManLeftTargeting.NewTargets();
		if (WingManRightTargeting != null)
			WingManRightTargeting.NewTargets();
		
		StartCoroutine(UpdateWingmen());
	}
	
	public virtual  void  UpdateOffScreenArrows()
	{
		OffscreenTargets.FindOffscreenTargets();
	}
	
	public virtual  void  UpdateOffScreenNav()
	{
		OffscreenTargets.FindOffscreenNavs();
	}
	
	/// <summary>
	/// LivesLost is computed as 3 - lives rather than from livesLost, and enemies destroyed is ties
	/// plus turrets.
	/// </summary>
	public virtual  void  UpdateResults()
	{
		Results.CompletionTime = elapsedTime;
		print("" + elapsedTime);
		Results.EnemiesDestroyed = ties + turrets;
		Results.EnemyStructures = buildings;
		Results.LivesLost = 3 - lives;
		Results.MissionScore = score;
	}
	
	/// <summary>
	/// Adds the level tallies to the in-memory totals and to the stored PlayerPrefs values.
	/// TOTALTURRETS is the one key overwritten with the in-memory total instead of added to.
	/// Example: a stored HIGHSCORE of 5000 and a score of 1200 give 6200.
	/// </summary>
	public virtual  void  AddStats()
	{
		totalTies += ties;
		totalBuildings += buildings;
		totalTurrets += turrets;
		totalTime += elapsedTime;
		totalScore += score;
		PlayerPrefs.SetInt("TOTALENEMIES",PlayerPrefs.GetInt("TOTALENEMIES") + ties + turrets);
		PlayerPrefs.SetInt("TOTALSTRUCTURES",PlayerPrefs.GetInt("TOTALSTRUCTURES") + buildings);
		PlayerPrefs.SetInt("TOTALTURRETS",totalTurrets);
		PlayerPrefs.SetInt("TOTALTIME",PlayerPrefs.GetInt("TOTALTIME") + elapsedTime);
		PlayerPrefs.SetInt("HIGHSCORE",PlayerPrefs.GetInt("HIGHSCORE") + score);
		PlayerPrefs.SetInt("LIVESLOST",PlayerPrefs.GetInt("LIVESLOST") + livesLost);
	}
	
	public virtual  void  VoiceWaitingCancel()
	{
		PlayerCMD.EndVoiceWaiting();
	}
	
	/// <summary>
	/// Works on gos from the last scan. Every entry must carry HUDIndicator and scriptTiefighter;
	/// each is hidden along with its indicator clone, and its fighter script has its coroutines
	/// stopped and is disabled.
	/// </summary>
	public virtual  void  TurnOffEnemyHUD()
	{
		foreach (GameObject  _go in  gos) {
			_go.SetActive(false);
			HUDIndicator cs = ((HUDIndicator)(_go.GetComponent(typeof(HUDIndicator))));
			cs.IndicatorClone.SetActive(false);
			scriptTiefighter tf = ((scriptTiefighter)(_go.GetComponent(typeof(scriptTiefighter))));
				tf.StopAllCO();
				tf.enabled = false;
		}
	}
}
