/*
 * Drives one computer-run enemy fighter from spawn to final removal. Awake caches the shared laser
 * emitter and the muzzle flares. Start resolves scene objects, sets the difficulty, picks targets
 * and schedules the repeating checks with InvokeRepeating. Update flies the ship forward and fires
 * volleys while PressingLaser is set. The hit handlers lower Life and call Evade or Kill, and Kill
 * leads to ResetEnemy, which cancels those same invokes and then either respawns the fighter or
 * despawns it to the pool. Steering goes through MySteering.waypoints, where the TargetWaypoint
 * slot holds the current target, so every retarget must write that slot.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using PathologicalGames;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class scriptTiefighter : MonoBehaviour
{
    /// <summary>
    /// Baseline steering sensitivity rolled from the difficulty band. CheckForTargets adds 1.0 to
    /// it while hunting and restores this value when the hunt ends.
    /// </summary>
    public float ASensitivity;

    /// <summary>
    /// True while the fighter steers at its TargetWaypoint slot with the hunting fire cone and
    /// waypoint radius. CheckForTargets sets and clears it.
    /// </summary>
    public bool HuntingTarget;

    public Transform ExplodedTieF;

    public Transform Explosion;

    public Transform Respawn;

    public Transform Respawn2;

    public GameObject HUDTargetLock;

    public GameObject HUDTarget;

    public GameObject TrailLeft;

    public GameObject TrailRight;

    public GameObject EngineTrailLeft;

    public GameObject EngineTrailRight;

    /// <summary>
    /// Flipped on every respawn in ResetEnemy. Both branches place the ship with RandomReSpawn, so
    /// the flag only alternates.
    /// </summary>
    public bool Spawn1 = true;

    public bool FighterCount;

    /// <summary>
    /// Respawns allowed before final removal. ResetEnemy increments Waves and respawns while Waves
    /// &lt;= NumberOfWaves. With 2 the fighter dies at Waves 1 and 2 and respawns both times, and
    /// is despawned at Waves 3, so it gets three lives.
    /// </summary>
    public int NumberOfWaves;

    public Transform DamageFX;

    /// <summary>
    /// Time spent on each laser socket. The flare shows for half of it and the next socket fires
    /// after the other half, so 0.2 spaces four shots at 0, 0.2, 0.4 and 0.6 seconds.
    /// </summary>
    public float fireRate = 0.2f;

    /// <summary>
    /// Gap Update requires after nextFire before it starts another volley while PressingLaser is
    /// true.
    /// </summary>
    public float fireRate4 = 0.2f;

    /// <summary>
    /// Time.time at which the last volley started.
    /// </summary>
    private float nextFire;

    public Transform TieFighterLaserSocket1;

    public Transform TieFighterLaserSocket2;

    public Transform TieFighterLaserSocket3;

    public Transform TieFighterLaserSocket4;

    public GameObject MuzzleFlare1;

    public GameObject MuzzleFlare2;

    public GameObject MuzzleFlare3;

    public GameObject MuzzleFlare4;

    private Transform MuzzleFlare1X;

    private Transform MuzzleFlare2X;

    private Transform MuzzleFlare3X;

    private Transform MuzzleFlare4X;

    public GameObject LaserEmitterObj;

    public ParticleSystem LaserEmitter;

    public GameObject LaserPrefab;

    public Transform Missle1;

    public Transform DamageFXAudio;

    public Transform LaserFXAudio;

    public Transform NiceShot;

    public Transform MissileSound;

    public Transform AfterBurnSound;

    public GameObject managerObject;

    public SceneManager manager;

    public GameObject Me;

    /// <summary>
    /// Threshold for the random rolls. MissileLock and ShouldIPursueTarget roll 0 to 5, and
    /// ShouldIFire rolls 0 to 6. The Medium value 2.5 gives a 50% missile chance and about a 42%
    /// laser chance per check.
    /// </summary>
    public float TFshoot = 1.0f;

    public Transform target;

    public Transform PrimaryTarget;

    /// <summary>
    /// When false, Start and GetRandomWaypointAndTarget skip the primary target and prefer the
    /// secondary.
    /// </summary>
    public bool AttackPrimary=true;

    public bool AttackSecondary=true;

    public Transform SecondaryTarget;

    /// <summary>
    /// When assigned, Update switches steering between Hunt and TetherMe using HuntDistance,
    /// FireDistance and TetherDistance.
    /// </summary>
    public Transform Tether;

    public float TetherDistance = 400;

    public float HuntDistance = 200;

    /// <summary>
    /// Laser cone used by ShouldIFire: squared distance and angle to the target. CheckForTargets
    /// overwrites it when hunting starts or ends.
    /// </summary>
    public int FireDistance = 150;

    public int FireAngle = 15;

    /// <summary>
    /// Missile cone used by MissileLock. It is compared as a squared distance, so 150 means 22500.
    /// </summary>
    public int MissileFireDistance = 150;

    public int MissileFireAngle = 25;

    public bool playerAlive = true;

    /// <summary>
    /// Set as soon as a fatal hit or collision is handled, so further hits are ignored until
    /// ResetEnemy clears it on respawn or removal.
    /// </summary>
    public bool exploding;

    public bool WingManHunter;

    public float TFSpeed = 18.25f;

    public GameObject WingMan;

    public Transform Player;

    public scriptXwingOpen PlayerCMD;

    public GameObject WingManLeft;

    public GameObject WingManRight;

    public scriptWingMan WingManLeftCMD;

    public scriptWingMan WingManRightCMD;

    public scriptSeekSteer MySteering;

    public int waypointCount;

    public bool Formation;

    public bool IsWingLeader;

    public bool IsWingMan1;

    public bool IsWingMan2;

    /// <summary>
    /// 1 is full health. Each hit subtracts a per-weapon, per-type factor times DamageRate, and 0
    /// or below calls Kill.
    /// </summary>
    public float Life = 1.0f;

    public GameObject LifeBar;

    public UISlider LifeBarCMD;

    public GameObject MyIndicator;

    public GameObject Afterburners;

    /// <summary>
    /// Current forward speed used by Update. LerpSpeed writes it and mirrors it into
    /// MySteering.Speed.
    /// </summary>
    public float Speed = 18.0f;

    public float HighSpeed = 36.0f;

    public float MediumSpeed = 18.0f;

    public float LowSpeed = 9.0f;

    public float TargetSpeed;

    /// <summary>
    /// Type flags. The damage and laser-tag chains test them in order, so the first true flag
    /// decides.
    /// </summary>
    public bool Warbird = true;

    public bool Bomber;

    public bool Interceptor;

    public bool EB2;

    public bool E22;

    /// <summary>
    /// Difficulty flags are static and shared by every fighter. Start of any EB2 or E22 outside
    /// DogFightMode forces Hard for all fighters.
    /// </summary>
    [NonSerialized]
    public static bool Easy;

    [NonSerialized]
    public static bool Hard;

    public bool Rookie;

    public bool Pilot=true;

    public bool Ace;

    public bool HasMissiles;

    public bool HasLasers = true;

    public scriptEnemyTargeting Targeting;

    /// <summary>
    /// Index in MySteering.waypoints that holds the current target. Every other slot is a patrol
    /// point that Evade can pick.
    /// </summary>
    public int TargetWaypoint;

    /// <summary>
    /// True for the one second that Evade runs, which keeps hits from stacking evasions.
    /// </summary>
    public bool Evading;

    /// <summary>
    /// While true, Update fires laser volleys. PressLaser holds it for one to two seconds.
    /// </summary>
    public bool PressingLaser;

    /// <summary>
    /// Afterburner state. GoHighSpeed and NoHighSpeed are the only methods that change it.
    /// </summary>
    public bool HighSpeedOn;

    /// <summary>
    /// When true, CheckAltitude skips the FlightFloor test.
    /// </summary>
    public bool InSpace;

    private Transform TFTransform;

    private int Waves;

    public RaycastHit hit;

    public GameObject IndicatorClone;

    private Transform LaserXform;

    public HUDIndicator HUDIndicatorCMD;

    public GameObject myInstance;

    public int FlightFloor = 250;

    public bool DogFightMode;

    /// <summary>
    /// Tags searched by StopEnemyMissiles for missiles that might be chasing this fighter.
    /// </summary>
    public string[] tags = new string[] {"HomingMissile"};

    public GameObject[] EnemyMissiles;

    public bool NoCollisions;

    [NonSerialized]
    public static bool Medium = true;

    /// <summary>
    /// Damage multiplier shared by all fighters. With 2, a Warbird hit by a BlueLaser loses 0.4 per
    /// hit and goes 1 → 0.6 → 0.2 → -0.2, so three hits kill it.
    /// </summary>
    [NonSerialized]
    public static int DamageRate = 2;

    /// <summary>
    /// Score multiplier shared by all fighters. With 2, each laser hit adds 50 and a kill adds 500.
    /// </summary>
    [NonSerialized]
    public static int ScoreRate = 2;

    /// <summary>
    /// Runs before Start. It caches the transform and finds the laser particle emitter shared by
    /// all fighters of this laser colour, using the tag matched to the type flag. If no object
    /// carries that tag, it instantiates LaserPrefab.
    /// </summary>
    public virtual void Awake()
    {
        TFTransform = transform;

        // Warbird and E22 share the red emitter. With no type flag set, the fallback below is the
        // only source.
        if (Warbird || E22)
            LaserEmitterObj = GameObject.FindGameObjectWithTag("EnemyRedLaser");
        else if (Bomber) LaserEmitterObj = GameObject.FindGameObjectWithTag("EnemyPurpleLaser");
        else if (Interceptor) LaserEmitterObj = GameObject.FindGameObjectWithTag("EnemyGreenLaser");
        else if (EB2) LaserEmitterObj = GameObject.FindGameObjectWithTag("EnemyBlueLaser");

        if (LaserEmitterObj == null)
        {
            myInstance = (GameObject) Instantiate(LaserPrefab, new Vector3(0, 0, 0), Quaternion.identity);
            LaserEmitterObj = myInstance;
        }

        LaserEmitter = (ParticleSystem) LaserEmitterObj.GetComponent(typeof(ParticleSystem));
        LaserXform = LaserEmitterObj.transform;
        MuzzleFlare1X = MuzzleFlare1.transform;
        MuzzleFlare2X = MuzzleFlare2.transform;
        // The third and fourth flares are optional. Their cached transforms stay null when the
        // flare is not assigned.
        if (MuzzleFlare3) MuzzleFlare3X = MuzzleFlare3.transform;
        if (MuzzleFlare4) MuzzleFlare4X = MuzzleFlare4.transform;

        // Unparenting the missile lets it fly in world space once launched, rather than moving
        // with the fighter.
        if (HasMissiles)
            Missle1.transform.parent = null;

        MySteering = (scriptSeekSteer) GetComponent(typeof(scriptSeekSteer));
    }

    /// <summary>
    /// A coroutine. It first resolves the scene manager, the player, the wingmen and the components
    /// on this fighter. After half a second it picks targets and starts the repeating checks.
    /// </summary>
    public virtual IEnumerator Start()
    {
        // ResetEnemy untags the fighter while it is dead and re-tags it on respawn. The Enemy tag
        // set here is what other code searches for.
        tag = "Enemy";
        Life = 1;
        exploding = false;
        managerObject = GameObject.FindGameObjectWithTag("sceneManager");
        manager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
        Player = GameObject.FindWithTag("Player").transform;
        PlayerCMD = (scriptXwingOpen) Player.gameObject.GetComponent(typeof(scriptXwingOpen));
        WingManLeft = GameObject.FindWithTag("WingManLeft");
        WingManRight = GameObject.FindWithTag("WingManRight");
        if (WingManLeft != null) WingManLeftCMD = (scriptWingMan) WingManLeft.GetComponent(typeof(scriptWingMan));

        if (WingManRight != null) WingManRightCMD = (scriptWingMan) WingManRight.GetComponent(typeof(scriptWingMan));

        Targeting = (scriptEnemyTargeting) GetComponent(typeof(scriptEnemyTargeting));
        manager = (SceneManager) managerObject.GetComponent(typeof(SceneManager));
        waypointCount = 0;

        var playerObject = GameObject.FindWithTag("Player");
        // The initial target is the player until targets are picked below.
        target = (Transform) playerObject.GetComponent(typeof(Transform));
        MuzzleFlare1.SetActive(false);
        MuzzleFlare2.SetActive(false);
        if (MuzzleFlare3) MuzzleFlare3.SetActive(false);
        if (MuzzleFlare4) MuzzleFlare4.SetActive(false);
        MySteering = (scriptSeekSteer) GetComponent(typeof(scriptSeekSteer));
        // Random waypoints must be filled before any slot is indexed or overwritten below.
        if (MySteering.RandomWaypoints) MySteering.GetRandomWaypoints();

        HUDIndicatorCMD = (HUDIndicator) GetComponent(typeof(HUDIndicator));
        Waves = 0;

        // EB2 and E22 outside dogfights force every fighter onto Hard, because the flags are
        // static.
        if (EB2 && !DogFightMode || E22 && !DogFightMode)
        {
            Hard = true;
            Medium = false;
            Easy = false;
        }

        // In dogfights the flags follow the manager's AI level, overriding whatever earlier
        // fighters set.
        if (DogFightMode)
        {
            if (DogFightManager.EasyAI)
            {
                Hard = false;
                Medium = false;
                Easy = true;
            }
            else if (DogFightManager.MediumAI)
            {
                Hard = false;
                Medium = true;
                Easy = false;
            }
            else if (DogFightManager.HardAI)
            {
                Hard = true;
                Medium = false;
                Easy = false;
            }
        }

        // Each level sets the fire threshold and rolls a sensitivity from its own band. Easy gets
        // 1 with 0.35–0.50, Medium 2.5 with 0.55–0.70, and Hard 4.75 with 0.75–0.90.
        if (Easy)
        {
            TFshoot = 1;
            MySteering.actualSensitivity = UnityEngine.Random.Range(0.35f, 0.50f);
            ASensitivity = MySteering.actualSensitivity;
        }
        else if (Medium)
        {
            TFshoot = 2.5f;
            MySteering.actualSensitivity = UnityEngine.Random.Range(0.55f, 0.70f);
            ASensitivity = MySteering.actualSensitivity;
        }
        else if (Hard)
        {
            TFshoot = 4.75f;
            MySteering.actualSensitivity = UnityEngine.Random.Range(0.75f, 0.90f);
            ASensitivity = MySteering.actualSensitivity;
        }

        // Targets are picked only after this half-second pause.
        yield return new WaitForSeconds(0.5f);
        if (Warbird || Interceptor || Bomber || EB2 || E22)
        {
            if (PrimaryTarget == null)
            {
                // TargetWaypoint is chosen at random over the whole waypoint array. That slot is
                // then reserved for the target.
                PrimaryTarget = GetRandomSnubTarget();
                TargetWaypoint = UnityEngine.Random.Range(0, MySteering.waypoints.Length);
                if (AttackPrimary)
                    target = PrimaryTarget;
            }

            if (SecondaryTarget == null)
            {
                // Returns null when the targeting list has three or fewer entries. In that case,
                // with AttackPrimary false, the target remains the player.
                SecondaryTarget = GetRandomCapitalTarget();
                if (!AttackPrimary && SecondaryTarget != null)
                    target = SecondaryTarget;
            }

            // Steering follows the target only because it now sits in the reserved waypoint slot.
            MySteering.waypoints[TargetWaypoint] = target;
        }

        // These names must match the CancelInvoke calls in ResetEnemy. The random periods keep
        // fighters from acting in lockstep.
        InvokeRepeating("GetRandomWaypointAndTarget", 30.0f, UnityEngine.Random.Range(30.0f, 60.0f));
        InvokeRepeating("CheckAltitude", 0.5f, 0.5f);
        InvokeRepeating("CheckCollision", 0.1f, 0.1f);
        InvokeRepeating("CheckForTargets", 2.0f, 2.0f);
        if (HasMissiles) InvokeRepeating("MissileLock", 1.0f, UnityEngine.Random.Range(1.0f, 3.0f));
        InvokeRepeating("ShouldIFire", 0.5f, 0.5f);
        InvokeRepeating("ShouldIPursueTarget", 10.0f, UnityEngine.Random.Range(10.0f, 15.0f));
        if (manager.AttractMode) HUDIndicatorCMD.IndicatorClone.SetActive(false);
    }

    /// <summary>
    /// Every frame, the ship moves forward at Speed. Tethered fighters then choose Hunt or
    /// TetherMe, and a laser volley starts when PressingLaser is set and the gap has passed.
    /// </summary>
    public virtual void Update()
    {
        if (Time.timeScale > 0)
            if (gameObject.activeInHierarchy)
            {
                TFTransform.Translate(Vector3.forward * Time.deltaTime * Speed);
                if (Tether)
                {
                    // Within HuntDistance of the tether or within FireDistance of the target, the
                    // fighter steers at MySteering.Target. Beyond TetherDistance it is pulled back
                    // to alt1, and because that check runs last it wins when several apply in one
                    // frame.
                    if (Time.timeScale > 0) if (Vector3.Distance(TFTransform.position, Tether.position) < HuntDistance) Hunt();
                    if (target)
                    {
                        if (Time.timeScale > 0) if (Vector3.Distance(TFTransform.position, target.position) < FireDistance)
                            Hunt();
                    }

                    if (Time.timeScale > 0) if (Vector3.Distance(TFTransform.position, Tether.position) > TetherDistance) TetherMe();
                }

                // A volley is started only if fireRate4 has elapsed since the last start. A
                // four-socket volley takes 4 × fireRate, so a new volley can begin while the
                // previous chain is still moving the shared emitter.
                if (PressingLaser)
                    if (Time.time > nextFire + fireRate4)
                    {
                        StartCoroutine(FireLaser1());
                        nextFire = Time.time;
                    }
            }
    }

    /// <summary>
    /// Handles hits from particle lasers. Each laser tag adds 25 × ScoreRate and lowers Life by its
    /// own factor per type. Per hit, in Warbird/Bomber/Interceptor/EB2-E22 order: Blue
    /// 0.2/0.05/0.1/0.004, Yellow 0.25/0.1/0.15/0.006, Purple 0.35/0.2/0.25/0.007, Green
    /// 0.3/0.15/0.2/0.0065, Red 0.15/0.05/0.05/0.0035, each times DamageRate.
    /// </summary>
    public virtual void OnParticleCollision(GameObject other)
    {
        if (Time.timeScale > 0)
            if (gameObject.activeInHierarchy)
                if (scriptXwingOpen.playerAlive)
                {
                    // The life bar is lowered by the same amount as Life, so the two stay equal
                    // only as long as both start at 1.
                    if (other.gameObject.CompareTag("BlueLaser") && !exploding)
                    {
                        SceneManager.score += 25 * ScoreRate;

                        if (Warbird)
                        {
                            Life -= 0.2f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.2f * DamageRate;
                        }
                        else if (Bomber)
                        {
                            Life -= 0.05f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.05f * DamageRate;
                        }
                        else if (Interceptor)
                        {
                            Life -= 0.1f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.1f * DamageRate;
                        }
                        else if (EB2 || E22)
                        {
                            // At DamageRate 2 a blue hit costs an EB2 or E22 0.008, so it takes
                            // 125 hits to destroy one.
                            Life -= 0.004f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.004f * DamageRate;
                        }

                        // A surviving fighter evades once per hit unless an Evade is already
                        // running. A fatal hit goes straight to Kill, which sets exploding.
                        if (!Evading && Life > 0)
                            StartCoroutine(Evade());
                        if (Life <= 0)
                            Kill();
                    }

                    if (other.gameObject.CompareTag("YellowLaser") && !exploding)
                    {
                        SceneManager.score += 25 * ScoreRate;

                        if (Warbird)
                        {
                            Life -= 0.25f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.25f * DamageRate;
                        }
                        else if (Bomber)
                        {
                            Life -= 0.1f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.1f * DamageRate;
                        }
                        else if (Interceptor)
                        {
                            Life -= 0.15f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.15f * DamageRate;
                        }
                        else if (EB2 || E22)
                        {
                            Life -= 0.006f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.006f * DamageRate;
                        }

                        if (!Evading && Life > 0)
                            StartCoroutine(Evade());
                        if (Life <= 0)
                            Kill();
                    }

                    if (other.gameObject.CompareTag("PurpleLaser") && !exploding)
                    {
                        SceneManager.score += 25 * ScoreRate;

                        if (Warbird)
                        {
                            Life -= 0.35f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.35f * DamageRate;
                        }
                        else if (Bomber)
                        {
                            Life -= 0.2f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.2f * DamageRate;
                        }
                        else if (Interceptor)
                        {
                            Life -= 0.25f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.25f * DamageRate;
                        }
                        else if (EB2 || E22)
                        {
                            Life -= 0.007f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.007f * DamageRate;
                        }

                        if (!Evading && Life > 0)
                            StartCoroutine(Evade());
                        if (Life <= 0)
                            Kill();
                    }

                    if (other.gameObject.CompareTag("GreenLaser") && !exploding)
                    {
                        SceneManager.score += 25 * ScoreRate;

                        if (Warbird)
                        {
                            Life -= 0.3f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.3f * DamageRate;
                        }
                        else if (Bomber)
                        {
                            Life -= 0.15f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.15f * DamageRate;
                        }
                        else if (Interceptor)
                        {
                            Life -= 0.2f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.2f * DamageRate;
                        }
                        else if (EB2 || E22)
                        {
                            Life -= 0.0065f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.0065f * DamageRate;
                        }

                        if (!Evading && Life > 0)
                            StartCoroutine(Evade());
                        if (Life <= 0)
                            Kill();
                    }

                    if (other.gameObject.CompareTag("RedLaser") && !exploding)
                    {
                        SceneManager.score += 25 * ScoreRate;
                        if (Warbird)
                        {
                            Life -= 0.15f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.15f * DamageRate;
                        }
                        else if (Bomber)
                        {
                            Life -= 0.05f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.05f * DamageRate;
                        }
                        else if (Interceptor)
                        {
                            Life -= 0.05f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.05f * DamageRate;
                        }
                        else if (EB2 || E22)
                        {
                            Life -= 0.0035f * DamageRate;
                            HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.0035f * DamageRate;
                        }

                        if (!Evading && Life > 0)
                            StartCoroutine(Evade());
                        if (Life <= 0)
                            Kill();
                    }
                }
    }

    /// <summary>
    /// Trigger contacts. Player contact, and contact with the surface, asteroid and Elysian tags,
    /// destroys the fighter outright. Homing missiles deal typed damage like the lasers.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if (Time.timeScale > 0)
            if (gameObject.activeInHierarchy == true)
            {
                Transform pow;
                // EB2, E22 and NoCollisions fighters survive touching the player. Others drop to
                // zero life and award a flat 500 that ScoreRate does not multiply.
                if (scriptXwingOpen.playerAlive && other.gameObject.CompareTag("Player") && !exploding && !EB2 &&
                    !E22 && !NoCollisions)
                {
                    Life = 0;
                    if (Life <= 0)
                    {
                        exploding = true;

                        // The explosion, score and kill count happen only when ExplodedTieF is
                        // assigned. ResetEnemy runs either way.
                        if (ExplodedTieF)
                        {
                            pow = PoolManager.Pools["Explosion"].Spawn(Explosion.transform, TFTransform.position,
                                TFTransform.rotation);
                            SceneManager.score += 500;
                            SceneManager.ties++;
                            manager.ImpFighterKilled();
                        }

                        StartCoroutine(ResetEnemy());
                    }
                }

                // Crashing into the surface counts the kill with the manager but adds no score and
                // no ties.
                if (other.gameObject.CompareTag("DStarSurface") && !exploding)
                {
                    exploding = true;
                    if (ExplodedTieF)
                    {
                        pow = PoolManager.Pools["Explosion"].Spawn(Explosion.transform, TFTransform.position,
                            TFTransform.rotation);
                        manager.ImpFighterKilled();
                    }

                    StartCoroutine(ResetEnemy());
                }

                // Asteroid crashes instantiate the wreck directly instead of spawning a pooled
                // explosion.
                if (other.gameObject.CompareTag("Asteroid") && !exploding)
                {
                    exploding = true;

                    if (ExplodedTieF)
                    {
                        Instantiate(ExplodedTieF, TFTransform.position, TFTransform.rotation);
                        SceneManager.ties++;
                        manager.ImpFighterKilled();
                    }

                    StartCoroutine(ResetEnemy());
                }

                // Collisions with Elysian craft and structures always explode the fighter and
                // count the kill with the manager, with no score and no ties.
                if (other.gameObject.CompareTag("ElysianTransport") && !exploding)
                {
                    Life = 0;
                    exploding = true;
                    pow = PoolManager.Pools["Explosion"].Spawn(Explosion.transform, TFTransform.position,
                        TFTransform.rotation);
                    manager.ImpFighterKilled();
                    StartCoroutine(ResetEnemy());
                }

                if (other.gameObject.CompareTag("ElysianShuttle") && !exploding)
                {
                    Life = 0;
                    exploding = true;
                    pow = PoolManager.Pools["Explosion"].Spawn(Explosion.transform, TFTransform.position,
                        TFTransform.rotation);
                    manager.ImpFighterKilled();
                    StartCoroutine(ResetEnemy());
                }

                if (other.gameObject.CompareTag("ElysianStructure") && !exploding)
                {
                    Life = 0;
                    exploding = true;
                    pow = PoolManager.Pools["Explosion"].Spawn(Explosion.transform, TFTransform.position,
                        TFTransform.rotation);
                    manager.ImpFighterKilled();
                    StartCoroutine(ResetEnemy());
                }

                // Missile hits score 75 × ScoreRate. The per-type factors are 0.5/0.25/0.5/0.05
                // for Warbird/Bomber/Interceptor/EB2-E22, so a Warbird at DamageRate 2 dies to one
                // missile.
                if (other.gameObject.CompareTag("HomingMissile") && !exploding)
                {
                    SceneManager.score += 75 * ScoreRate;

                    if (Warbird)
                    {
                        Life -= 0.5f * DamageRate;
                        HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.5f * DamageRate;
                    }
                    else if (Bomber)
                    {
                        Life -= 0.25f * DamageRate;
                        HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.25f * DamageRate;
                    }
                    else if (Interceptor)
                    {
                        Life -= 0.5f * DamageRate;
                        HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.5f * DamageRate;
                    }
                    else if (EB2 || E22)
                    {
                        Life -= 0.05f * DamageRate;
                        HUDIndicatorCMD.LifeBarCMD.value = HUDIndicatorCMD.LifeBarCMD.value - 0.05f * DamageRate;
                    }

                    if (!Evading && Life > 0)
                        StartCoroutine(Evade());
                    if (Life <= 0)
                        Kill();
                }
            }
    }

    /// <summary>
    /// Death handling, run as a coroutine. It untags the fighter, stops firing and cancels all
    /// repeating checks. While waves remain, it hides the ship far away, waits two to six seconds
    /// and respawns it near the player with full life. Otherwise it updates the manager's counts
    /// and despawns the fighter to the Enemy pool.
    /// </summary>
    public virtual IEnumerator ResetEnemy()
    {
        ImprovedTrail EngineTrailmanagerRight = default;

        Waves++;
        // While untagged, the fighter is left out when the manager rebuilds its off-screen arrows.
        tag = "Untagged";
        manager.UpdateOffScreenArrows();

        PressingLaser = false;
        MuzzleFlare1.SetActive(false);
        MuzzleFlare2.SetActive(false);
        if (MuzzleFlare3) MuzzleFlare3.SetActive(false);
        if (MuzzleFlare4) MuzzleFlare4.SetActive(false);
        // These cancels mirror the InvokeRepeating list in Start and the one below. A name missing
        // here would keep running during the respawn wait.
        CancelInvoke("GetRandomWaypointAndTarget");
        CancelInvoke("CheckAltitude");
        CancelInvoke("CheckCollision");
        CancelInvoke("CheckForTargets");
        if (HasMissiles) CancelInvoke("MissileLock");
        CancelInvoke("ShouldIFire");
        CancelInvoke("ShouldIPursueTarget");

        // Waves was already incremented above, so NumberOfWaves counts respawns, not lives.
        if (Waves <= NumberOfWaves)
        {
            // Moves the ship 10000 to 20000 units away so it is out of play during the wait.
            TFTransform.position = new Vector3(TFTransform.position.x + UnityEngine.Random.Range(10000, 20000),
                TFTransform.position.z + UnityEngine.Random.Range(10000, 20000), 0);

            HUDIndicatorCMD.IndicatorClone.SetActive(false);
            HUDIndicatorCMD.HUDTargetLock.SetActive(false);

            // Clears the target on missiles chasing this fighter before it moves.
            StopEnemyMissiles();
            // Trail segment lifetimes are set to zero before the jumps and back to 2 after the
            // wait, so no trail segments persist across the teleports. The right engine trail is
            // optional.
            var TrailmanagerLeft = (ImprovedTrail) TrailLeft.GetComponent(typeof(ImprovedTrail));
            TrailmanagerLeft.segmentLifetime = 0;
            var TrailmanagerRight = (ImprovedTrail) TrailRight.GetComponent(typeof(ImprovedTrail));
            TrailmanagerRight.segmentLifetime = 0;
            var EngineTrailmanagerLeft = (ImprovedTrail) EngineTrailLeft.GetComponent(typeof(ImprovedTrail));
            EngineTrailmanagerLeft.segmentLifetime = 0;
            if (EngineTrailRight != null)
            {
                EngineTrailmanagerRight = (ImprovedTrail) EngineTrailRight.GetComponent(typeof(ImprovedTrail));
                EngineTrailmanagerRight.segmentLifetime = 0;
            }

            yield return new WaitForSeconds(UnityEngine.Random.Range(2.0f, 6.0f));

            TrailmanagerLeft.segmentLifetime = 2;
            TrailmanagerRight.segmentLifetime = 2;
            EngineTrailmanagerLeft.segmentLifetime = 2;
            if (EngineTrailmanagerRight != null) EngineTrailmanagerRight.segmentLifetime = 2;
            if (Spawn1)
            {
                TFTransform.position = RandomReSpawn();
                Spawn1 = false;
                tag = "Enemy";
                manager.UpdateOffScreenArrows();
            }
            else
            {
                TFTransform.position = RandomReSpawn();
                Spawn1 = true;
                tag = "Enemy";
                manager.UpdateOffScreenArrows();
            }

            exploding = false;
            // Life and the life bar are both reset to 1 so the damage arithmetic starts from full
            // again.
            Life = 1;
            HUDIndicatorCMD.LifeBarCMD.value = 1;
            if (!manager.AttractMode)
                HUDIndicatorCMD.IndicatorClone.SetActive(true);
            // The pursue period here is 11–15 seconds, against 10–15 in Start.
            InvokeRepeating("GetRandomWaypointAndTarget", 30.0f, UnityEngine.Random.Range(30.0f, 60.0f));
            InvokeRepeating("CheckAltitude", 0.5f, 0.5f);
            InvokeRepeating("CheckCollision", 0.1f, 0.1f);
            InvokeRepeating("CheckForTargets", 2.0f, 2.0f);
            if (HasMissiles) InvokeRepeating("MissileLock", 1.0f, UnityEngine.Random.Range(1.0f, 3.0f));
            InvokeRepeating("ShouldIFire", 0.5f, 0.5f);
            InvokeRepeating("ShouldIPursueTarget", 10.0f, UnityEngine.Random.Range(11.0f, 15.0f));

            var MeSteering = (scriptSeekSteer) GetComponent(typeof(scriptSeekSteer));
            // Tethered fighters restart by steering at MySteering.Target in slot 0.
            if (Tether)
                MeSteering.waypoints[0] = MeSteering.Target;

            if (MeSteering)
                MeSteering.targetwaypoint = 0;
        }
        else
        {
            // Final death: the wingman's first waypoint is pointed at its alt1 so it stops
            // following this fighter.
            if (WingMan)
            {
                var WingManSteering = (scriptSeekSteer) WingMan.GetComponent(typeof(scriptSeekSteer));
                WingManSteering.waypoints[0] = WingManSteering.alt1;
            }

            HUDIndicatorCMD.IndicatorClone.SetActive(false);
            HUDIndicatorCMD.HUDTargetLock.SetActive(false);
            // Once both the enemy and unit counts reach zero, the manager switches to navigation
            // and cancels waiting voice lines. Otherwise it only refreshes the arrows.
            manager.ActiveEnemies = manager.ActiveEnemies - 1;
            StartCoroutine(manager.UpdateWingmen());
            if (manager.ActiveEnemies <= 0 && manager.ActiveEnemyUnits <= 0)
            {
                manager.UpdateOffScreenNav();
                manager.VoiceWaitingCancel();
            }
            else
                manager.UpdateOffScreenArrows();

            TFTransform.position = new Vector3(TFTransform.position.x + UnityEngine.Random.Range(10000, 20000), 0, 0);

            // Targets are cleared and exploding reset so a later spawn of this pooled object
            // starts clean.
            PrimaryTarget = null;
            SecondaryTarget = null;
            target = null;
            exploding = false;
            PoolManager.Pools["Enemy"].Despawn(transform);
        }
    }

    /// <summary>
    /// Steers back toward alt1 through waypoint slot 0. If TargetWaypoint is 0, this replaces the
    /// target held in that slot.
    /// </summary>
    public virtual void TetherMe()
    {
        MySteering.waypoints[0] = MySteering.alt1;
        MySteering.targetwaypoint = 0;
    }

    /// <summary>
    /// Steers at MySteering.Target through slot 0, with the same overlap when TargetWaypoint is 0.
    /// </summary>
    public virtual void Hunt()
    {
        MySteering.waypoints[0] = MySteering.Target;
        MySteering.targetwaypoint = 0;
    }

    /// <summary>
    /// Replaces every waypoint on Me that equals the XwingFinder's xwing with the current target.
    /// waypointCount serves as the loop index. Start zeroes it, and a full pass leaves it at the
    /// array length, so a second call starts writing past the first slot.
    /// </summary>
    public virtual void FindPlayer()
    {
        var Mysteering = (scriptSeekSteer) Me.GetComponent(typeof(scriptSeekSteer));
        GameObject finderObject;
        scriptXwingFinder XwingFinder;
        foreach (Transform T in Mysteering.waypoints)
        {
            finderObject = GameObject.Find("XwingFinder");
            XwingFinder = (scriptXwingFinder) finderObject.GetComponent(typeof(scriptXwingFinder));
            if (T == XwingFinder.xwing.transform) Mysteering.waypoints[waypointCount] = target;
            waypointCount++;
        }
    }

    /// <summary>
    /// Spawns a pooled audio object at pos and plays it. The object is scheduled to return to the
    /// Audio pool after the clip's length.
    /// </summary>
    public virtual AudioSource PlayClipAt(Transform clip, Vector3 pos)
    {
        Transform a = PoolManager.Pools["Audio"].Spawn(clip.transform, pos, Quaternion.identity);
        AudioSource asrc = (AudioSource) a.GetComponent(typeof(AudioSource));
        asrc.Play();
        PoolManager.Pools["Audio"].Despawn(a, asrc.clip.length);
        return asrc;
    }

    /// <summary>
    /// First link of the volley chain. It moves the shared emitter to socket 1, emits one particle,
    /// and flashes the flare for half of fireRate. After the full fireRate it starts the next
    /// socket if that socket is assigned.
    /// </summary>
    public virtual IEnumerator FireLaser1()
    {
        MuzzleFlare1.SetActive(true);
        LaserXform.position = TieFighterLaserSocket1.position;
        LaserXform.rotation = TieFighterLaserSocket1.rotation;
        LaserEmitter.Emit(1);
        PlayClipAt(LaserFXAudio, MuzzleFlare1X.position);
        yield return new WaitForSeconds(fireRate / 2);
        MuzzleFlare1.SetActive(false);
        yield return new WaitForSeconds(fireRate / 2);
        if (TieFighterLaserSocket2) StartCoroutine(FireLaser2());
    }

    /// <summary>
    /// Second socket. It uses MuzzleFlare2 without a check, so that flare must be assigned whenever
    /// socket 2 is.
    /// </summary>
    public virtual IEnumerator FireLaser2()
    {
        MuzzleFlare2.SetActive(true);
        LaserXform.position = TieFighterLaserSocket2.position;
        LaserXform.rotation = TieFighterLaserSocket2.rotation;
        LaserEmitter.Emit(1);
        PlayClipAt(LaserFXAudio, MuzzleFlare2X.position);
        yield return new WaitForSeconds(fireRate / 2);
        MuzzleFlare2.SetActive(false);
        yield return new WaitForSeconds(fireRate / 2);
        if (TieFighterLaserSocket3) StartCoroutine(FireLaser3());
    }

    /// <summary>
    /// Third socket. It needs MuzzleFlare3 assigned whenever TieFighterLaserSocket3 is.
    /// </summary>
    public virtual IEnumerator FireLaser3()
    {
        MuzzleFlare3.SetActive(true);
        LaserXform.position = TieFighterLaserSocket3.position;
        LaserXform.rotation = TieFighterLaserSocket3.rotation;
        LaserEmitter.Emit(1);
        PlayClipAt(LaserFXAudio, MuzzleFlare3X.position);
        yield return new WaitForSeconds(fireRate / 2);
        MuzzleFlare3.SetActive(false);
        yield return new WaitForSeconds(fireRate / 2);
        if (TieFighterLaserSocket4) StartCoroutine(FireLaser4());
    }

    /// <summary>
    /// Last socket. It ends the chain, so a volley has at most four shots.
    /// </summary>
    public virtual IEnumerator FireLaser4()
    {
        MuzzleFlare4.SetActive(true);
        LaserXform.position = TieFighterLaserSocket4.position;
        LaserXform.rotation = TieFighterLaserSocket4.rotation;
        LaserEmitter.Emit(1);
        PlayClipAt(LaserFXAudio, MuzzleFlare4X.position);
        yield return new WaitForSeconds(fireRate / 2);
        MuzzleFlare4.SetActive(false);
        yield return new WaitForSeconds(fireRate / 2);
    }

    /// <summary>
    /// Picks a random waypoint other than the current one and re-rolls steering sensitivity from
    /// the difficulty band. Evading stays set for one second. The waypoint array needs at least two
    /// entries, or the re-roll loop cannot finish.
    /// </summary>
    public virtual IEnumerator Evade()
    {
        var Mysteering = (scriptSeekSteer) GetComponent(typeof(scriptSeekSteer));
        int rand;

        Evading = true;
        rand = UnityEngine.Random.Range(0, Mysteering.waypoints.Length);
        while (rand == Mysteering.targetwaypoint)
        {
            rand = UnityEngine.Random.Range(0, Mysteering.waypoints.Length);
        }

        Mysteering.targetwaypoint = rand;
        // When the random pick lands on the target slot, the fighter matches the target's speed as
        // it turns in.
        if (Mysteering.targetwaypoint == TargetWaypoint) MatchTargetSpeed();
        // Outside dogfights the static difficulty flags choose the band. In dogfights the
        // manager's AI flags do.
        if (!DogFightMode)
        {
            if (Easy)
            {
                Mysteering.actualSensitivity = UnityEngine.Random.Range(0.35f, 0.50f);
                ASensitivity = MySteering.actualSensitivity;
            }

            if (Medium)
            {
                Mysteering.actualSensitivity = UnityEngine.Random.Range(0.55f, 0.70f);
                ASensitivity = MySteering.actualSensitivity;
            }

            if (Hard)
            {
                Mysteering.actualSensitivity = UnityEngine.Random.Range(0.75f, 0.90f);
                ASensitivity = MySteering.actualSensitivity;
            }
        }
        else
        {
            if (DogFightManager.EasyAI)
            {
                Mysteering.actualSensitivity = UnityEngine.Random.Range(0.35f, 0.50f);
                ASensitivity = MySteering.actualSensitivity;
            }

            if (DogFightManager.MediumAI)
            {
                Mysteering.actualSensitivity = UnityEngine.Random.Range(0.55f, 0.70f);
                ASensitivity = MySteering.actualSensitivity;
            }

            if (DogFightManager.HardAI)
            {
                Mysteering.actualSensitivity = UnityEngine.Random.Range(0.75f, 0.90f);
                ASensitivity = MySteering.actualSensitivity;
            }
        }

        yield return new WaitForSeconds(1.0f);
        Evading = false;
    }

    /// <summary>
    /// Scans for a target and keeps it as primary only if its tag suits the type. Warbirds and
    /// Interceptors take the player, wingmen or a shuttle. Bombers take Elysian ships or
    /// structures, and only when more than three tagged objects exist. A mismatch stores null, and
    /// Bombers with three or fewer objects leave the old value unchanged.
    /// </summary>
    public virtual void GetPrimaryTarget()
    {
        scriptEnemyTargeting TargetingCMD = null;
        TargetingCMD = (scriptEnemyTargeting) GetComponent(typeof(scriptEnemyTargeting));
        TargetingCMD.ScanForTarget();
        if (Warbird)
            if (TargetingCMD.target.gameObject.tag == "Player" ||
                TargetingCMD.target.gameObject.tag == "WingManLeft" ||
                TargetingCMD.target.gameObject.tag == "WingManRight" ||
                TargetingCMD.target.gameObject.tag == "ElysianShuttle")
                PrimaryTarget = TargetingCMD.target;
            else
                PrimaryTarget = null;
        if (Interceptor)
            if (TargetingCMD.target.gameObject.tag == "Player" ||
                TargetingCMD.target.gameObject.tag == "WingManLeft" ||
                TargetingCMD.target.gameObject.tag == "WingManRight" ||
                TargetingCMD.target.gameObject.tag == "ElysianShuttle")
                PrimaryTarget = TargetingCMD.target;
            else
                PrimaryTarget = null;
        if (Bomber && TargetingCMD.gameObjectsWithMyTags.Length > 3)
            if (TargetingCMD.target.gameObject.tag == "ElysianTransport" ||
                TargetingCMD.target.gameObject.tag == "ElysianShuttle" ||
                TargetingCMD.target.gameObject.tag == "ElysianCapitalShip" ||
                TargetingCMD.target.gameObject.tag == "ElysianStructure")
                PrimaryTarget = TargetingCMD.target;
            else
                PrimaryTarget = null;
    }

    /// <summary>
    /// Mirror of GetPrimaryTarget with the roles swapped: fighters take Elysian capital targets,
    /// gated on more than three tagged objects, and Bombers take the player or wingmen.
    /// </summary>
    public virtual void GetSecondaryTarget()
    {
        scriptEnemyTargeting TargetingCMD = null;
        TargetingCMD = (scriptEnemyTargeting) GetComponent(typeof(scriptEnemyTargeting));
        TargetingCMD.ScanForTarget();
        if (Warbird)
            if (TargetingCMD.gameObjectsWithMyTags.Length > 3)
                if (TargetingCMD.target.gameObject.tag == "ElysianTransport" ||
                    TargetingCMD.target.gameObject.tag == "ElysianCapitalShip" ||
                    TargetingCMD.target.gameObject.tag == "ElysianStructure")
                    SecondaryTarget = TargetingCMD.target;
                else
                    SecondaryTarget = null;
        if (Interceptor)
            if (TargetingCMD.gameObjectsWithMyTags.Length > 3)
                if (TargetingCMD.target.gameObject.tag == "ElysianTransport" ||
                    TargetingCMD.target.gameObject.tag == "ElysianShuttle" ||
                    TargetingCMD.target.gameObject.tag == "ElysianCapitalShip" ||
                    TargetingCMD.target.gameObject.tag == "ElysianStructure")
                    SecondaryTarget = TargetingCMD.target;
                else
                    SecondaryTarget = null;
        if (Bomber)
            if (TargetingCMD.target.gameObject.tag == "Player" ||
                TargetingCMD.target.gameObject.tag == "WingManLeft" ||
                TargetingCMD.target.gameObject.tag == "WingManRight")
                SecondaryTarget = TargetingCMD.target;
            else
                SecondaryTarget = null;
    }

    /// <summary>
    /// Picks a random entry from index 3 upward, because the int Random.Range excludes its maximum.
    /// With six entries it returns index 3, 4 or 5. With three or fewer entries it returns null.
    /// </summary>
    public virtual Transform GetRandomCapitalTarget()
    {
        scriptEnemyTargeting TargetingCMD = null;
        TargetingCMD = (scriptEnemyTargeting) GetComponent(typeof(scriptEnemyTargeting));
        TargetingCMD.RefreshTargets();
        Transform TrueStar;
        if (TargetingCMD.gameObjectsWithMyTags.Length > 3)
        {
            GameObject RootT = TargetingCMD.gameObjectsWithMyTags[
                UnityEngine.Random.Range(3, TargetingCMD.gameObjectsWithMyTags.Length)];
            Transform CapTransform = RootT.transform;
            TrueStar = CapTransform;
        }
        else
        {
            TrueStar = null;
        }

        return TrueStar;
    }

    /// <summary>
    /// With more than one entry it picks index 0 or 1. Otherwise it takes index 0.
    /// </summary>
    public virtual Transform GetRandomSnubTarget()
    {
        Targeting.RefreshTargets();
        GameObject DumT;
        Transform DSnub1, DSnub2;
        if (Targeting.gameObjectsWithMyTags.Length > 1)
        {
            DumT = Targeting.gameObjectsWithMyTags[UnityEngine.Random.Range(0, 2)];
            DSnub1 = DumT.transform;
            DSnub2 = DSnub1;
        }
        else
        {
            DumT = Targeting.gameObjectsWithMyTags[0];
            DSnub1 = DumT.transform;
            DSnub2 = DSnub1;
        }

        return DSnub2;
    }

    /// <summary>
    /// Every 30 to 60 seconds, picks fresh primary and secondary targets, chooses one as the target
    /// and writes it into the reserved waypoint slot. It ends with an Evade so the fighter turns
    /// away before closing in.
    /// </summary>
    public virtual void GetRandomWaypointAndTarget()
    {
        if (Warbird || Interceptor)
        {
            PrimaryTarget = GetRandomSnubTarget();
            SecondaryTarget = GetRandomCapitalTarget();
        }
        else
        {
            PrimaryTarget = GetRandomSnubTarget();
            SecondaryTarget = GetRandomCapitalTarget();
        }


        // A roll of 0 to 5 at or below 2.5 is a 50% chance to take the primary target when
        // allowed. Failing that, the secondary is used if it exists and is allowed, and the
        // primary otherwise.
        if (UnityEngine.Random.Range(0.0f, 5.0f) <= 2.50f && AttackPrimary)
            target = PrimaryTarget;
        else if (SecondaryTarget != null && AttackSecondary)
            target = SecondaryTarget;
        else
            target = PrimaryTarget;

        // Wingmen protecting the leader re-run ProtectWingLeader when they were targeting this
        // fighter.
        if (WingManLeftCMD != null && WingManLeftCMD.Protecting ||
            WingManRightCMD != null && WingManRightCMD.Protecting)
        {
            if (WingManLeftCMD != null && WingManLeftCMD.Protecting)
                if (WingManLeftCMD.target == transform)
                    WingManLeftCMD.ProtectWingLeader();

            if (WingManRightCMD != null && WingManRightCMD.Protecting)
                if (WingManRightCMD.target == transform)
                    WingManRightCMD.ProtectWingLeader();
        }

        MySteering.waypoints[TargetWaypoint] = target;
        if (active) StartCoroutine(Evade());
    }

    /// <summary>
    /// Every one to three seconds, fires the missile when the target is inside MissileFireDistance
    /// and within MissileFireAngle of the nose, and a roll of 0 to 5 comes in at or below TFshoot.
    /// The player is skipped once dead. Squared distances avoid a square root.
    /// </summary>
    public virtual void MissileLock()
    {
        Vector3 direction;
        Vector3 forward;
        float angle;

        if (target)
            if (Time.timeScale > 0)
            {
                if ((TFTransform.position - target.position).sqrMagnitude <
                    MissileFireDistance * MissileFireDistance)
                {
                    direction = target.position - TFTransform.position;
                    forward = TFTransform.forward;
                    angle = Vector3.Angle(direction, forward);

                    if (angle < MissileFireAngle)

                        if (UnityEngine.Random.Range(0.0f, 5.0f) <= TFshoot)
                        {
                            if (target == Player && scriptXwingOpen.playerAlive == true)
                                FireMissile();
                            else if (target != Player)
                                FireMissile();
                        }
                }
            }
    }

    /// <summary>
    /// The fighter owns a single missile object. It launches only when that object is inactive, so
    /// a second lock waits until the first missile has been deactivated.
    /// </summary>
    public virtual void FireMissile()
    {
        if (!Missle1.active)
        {
            var XwingTrack = (scriptHomingMissleEnemy) Missle1.GetComponent(typeof(scriptHomingMissleEnemy));
            XwingTrack.Target = target.gameObject;
            Missle1.transform.position = TFTransform.position;
            Missle1.transform.rotation = TFTransform.rotation;
            Missle1.active = true;
            // The missile alert is shown only for player targets outside attract mode. It is
            // switched off for other targets, so a missile reused on another target does not keep
            // the alert.
            if (target.gameObject.CompareTag("Player") && !manager.AttractMode)
            {
                XwingTrack.MissileAlert.SetActive(true);
                XwingTrack.MissileAlertOn();
            }
            else
            {
                XwingTrack.MissileAlert.SetActive(false);
                XwingTrack.MissileAlertOff();
            }

            PlayClipAt(MissileSound, TFTransform.position);
        }
    }

    /// <summary>
    /// Runs every half second. It forces an Evade below FlightFloor unless InSpace. It then sets
    /// the speed by distance to the current waypoint: afterburner when a patrol point is over 400
    /// away, medium speed once within 400, matched speed within 200 of the target slot, and
    /// afterburner when the target slot is over 250 away and the target is not the secondary.
    /// Between 200 and 250 from the target slot, neither of the last two rules acts.
    /// </summary>
    public virtual void CheckAltitude()
    {
        if (active == true)
        {
            if (!InSpace)
                if (!(TFTransform.position.y > FlightFloor) && !Evading)
                    StartCoroutine(Evade());

            if (MySteering.targetwaypoint != TargetWaypoint && !HighSpeedOn)
            {
                if (!((TFTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude <=
                      400.0f * 400.0f))
                {
                    StartCoroutine(LerpSpeed(Speed, HighSpeed, 2.0f));
                    GoHighSpeed();
                }
            }

            if (MySteering.targetwaypoint != TargetWaypoint && HighSpeedOn)
            {
                if (!((TFTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude >=
                      400.0f * 400.0f))
                {
                    StartCoroutine(LerpSpeed(Speed, MediumSpeed, 2.0f));
                    NoHighSpeed();
                }
            }

            if (MySteering.targetwaypoint == TargetWaypoint)
            {
                if (!((TFTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude >=
                      200.0 * 200.0))
                    MatchTargetSpeed();
            }

            if (target != SecondaryTarget && MySteering.targetwaypoint == TargetWaypoint && !HighSpeedOn)
            {
                if (!((TFTransform.position - MySteering.waypoints[MySteering.targetwaypoint].position).sqrMagnitude <=
                      250.0f * 250.0f))
                {
                    StartCoroutine(LerpSpeed(Speed, HighSpeed, 2.0f));
                    GoHighSpeed();
                }
            }
        }
    }


    /// <summary>
    /// Casts a 50-unit ray from the fighter along world forward (+Z). Any hit on something other
    /// than this transform starts an Evade.
    /// </summary>
    public virtual void CheckCollision()
    {
        if (Physics.Raycast(TFTransform.position, Vector3.fwd, out hit, 50))
        {
            if (hit.transform != TFTransform) StartCoroutine(Evade());
        }
    }

    /// <summary>
    /// The returned point takes x and z from a spot 250 to 499 units behind the player along the
    /// player's forward direction. Its y is a random height between the steering floor and ceiling.
    /// </summary>
    public virtual Vector3 RandomReSpawn()
    {
        var playerObject = GameObject.FindWithTag("Player");
        var playerLoc = playerObject.transform.position;
        var _location = playerObject.transform.position + UnityEngine.Random.onUnitSphere * (MySteering.diameter * 2);
        var _altitude = playerLoc - playerObject.transform.forward * UnityEngine.Random.Range(250, 500);
        _location = new Vector3(_altitude.x,
            UnityEngine.Random.Range(MySteering.FlightFloor, MySteering.FlightCeiling), _altitude.z);
        return _location;
    }

    /// <summary>
    /// Holds PressingLaser for one to two seconds, during which Update keeps starting volleys.
    /// Fighters without lasers never set it.
    /// </summary>
    public virtual IEnumerator PressLaser()
    {
        if (HasLasers)
        {
            PressingLaser = true;
            yield return new WaitForSeconds(UnityEngine.Random.Range(1.0f, 2.0f));
            PressingLaser = false;
        }
    }

    /// <summary>
    /// Every half second, with the target inside the FireDistance/FireAngle cone and no burst
    /// running, a roll of 0 to 6 at or below TFshoot starts a burst. Easy (1) fires about one check
    /// in six, and Hard (4.75) about 79% of the time.
    /// </summary>
    public virtual void ShouldIFire()
    {
        Vector3 direction;
        Vector3 forward;
        float angle;

        if (target)
            if (Time.timeScale > 0)
                if (gameObject.activeInHierarchy == true)
                    if ((TFTransform.position - target.position).sqrMagnitude < FireDistance * FireDistance)
                    {
                        direction = target.position - TFTransform.position;
                        forward = TFTransform.forward;
                        angle = Vector3.Angle(direction, forward);

                        if (!PressingLaser && angle < FireAngle)

                            if (UnityEngine.Random.Range(0.0f, 6.0f) <= TFshoot)
                            {
                                if (target == Player && scriptXwingOpen.playerAlive == true)
                                    StartCoroutine(PressLaser());
                                else if (target != Player)
                                    StartCoroutine(PressLaser());
                            }
                    }
    }

    /// <summary>
    /// With chance TFshoot/5, switches steering to the target slot, unless a laser burst is
    /// running.
    /// </summary>
    public virtual void ShouldIPursueTarget()
    {
        if (target)
            if (Time.timeScale > 0 && !PressingLaser)
                if (UnityEngine.Random.Range(0.0f, 5.0f) <= TFshoot)
                    MySteering.targetwaypoint = TargetWaypoint;
    }

    /// <summary>
    /// Reads the speed of a player or wingman target and eases toward it over two seconds, toggling
    /// the afterburner at HighSpeed. Targets faster than HighSpeed leave the speed unchanged, so
    /// the afterburner switch-on only happens at exactly HighSpeed. Targets of any other kind send
    /// the fighter back to MediumSpeed.
    /// </summary>
    public virtual void MatchTargetSpeed()
    {
        if (target.gameObject.CompareTag("WingManLeft") || target.gameObject.CompareTag("WingManRight") ||
            target.gameObject.CompareTag("Player"))
        {
            if (target.gameObject.CompareTag("WingManLeft") || target.gameObject.CompareTag("WingManRight"))
            {
                scriptWingMan WingmanCMD = null;
                WingmanCMD = (scriptWingMan) target.gameObject.GetComponent(typeof(scriptWingMan));
                TargetSpeed = WingmanCMD.Speed;
            }
            else if (target.gameObject.CompareTag("Player"))
            {
                scriptXwingOpen PlayerCMD = null;
                PlayerCMD = (scriptXwingOpen) target.gameObject.GetComponent(typeof(scriptXwingOpen));
                TargetSpeed = PlayerCMD.playerSpeed;
            }

            if (TargetSpeed > HighSpeed)
                return;
            StartCoroutine(LerpSpeed(Speed, TargetSpeed, 2.0f));
            if (TargetSpeed < HighSpeed && HighSpeedOn)
                NoHighSpeed();
            else if (TargetSpeed >= HighSpeed && !HighSpeedOn)
                GoHighSpeed();
        }
        else
        {
            StartCoroutine(LerpSpeed(Speed, MediumSpeed, 2.0f));
            NoHighSpeed();
        }
    }

    /// <summary>
    /// Starts the afterburner effect and sound and marks high speed.
    /// </summary>
    public virtual void GoHighSpeed()
    {
        Afterburners.SetActive(true);
        PlayClipAt(AfterBurnSound, TFTransform.position);
        HighSpeedOn = true;
    }

    public virtual void NoHighSpeed()
    {
        Afterburners.SetActive(false);
        HighSpeedOn = false;
    }

    /// <summary>
    /// Moves t from 0 to 1 at 1/time per second, so time 2.0 takes about two seconds. Mathf.Lerp
    /// clamps t, so the last frame lands exactly on end. Engine pitch follows speed: 36 gives 0.75
    /// + 0.48 = 1.23.
    /// </summary>
    public virtual IEnumerator LerpSpeed(float start, float end, float time)
    {
        var t = 0.0f;
        var rate = 1.0f / time;

        while (t < 1.0f)
        {
            t += Time.deltaTime * rate;
            Speed = Mathf.Lerp(start, end, t);
            MySteering.Speed = Mathf.Lerp(start, end, t);
            audio.pitch = 0.75f + Speed / 75;
            yield return null;
        }
    }

    /// <summary>
    /// Spawns the tumbling wreck from the Enemy pool at the fighter's pose and hands it the current
    /// Speed. It plays NiceShot when a wingman hunter made the kill.
    /// </summary>
    public virtual void SpawnRagdoll()
    {
        if (ExplodedTieF)
        {
            Transform ragdoll = PoolManager.Pools["Enemy"].Spawn(ExplodedTieF.transform, TFTransform.position,
                TFTransform.rotation);
            OutOfControlEnemy ragdollCMD = null;
            ragdollCMD = (OutOfControlEnemy) ragdoll.gameObject.GetComponent(typeof(OutOfControlEnemy));
            ragdollCMD.Speed = Speed;
            if (WingManHunter && NiceShot) PlayClipAt(NiceShot, TFTransform.position);
        }
    }

    /// <summary>
    /// Every two seconds: if the target is over 5000 units away and is the secondary, a new capital
    /// target is picked, falling back to the primary when none exists. It then switches hunting
    /// mode on or off depending on whether steering is at the target slot.
    /// </summary>
    public virtual void CheckForTargets()
    {
        if (target)
            if (Time.timeScale > 0)
                if (gameObject.activeInHierarchy == true)
                    if ((TFTransform.position - target.position).sqrMagnitude > 5000.0f * 5000.0f)
                    {
                        Targeting.RefreshTargets();
                        if (target == SecondaryTarget)
                        {
                            target = null;
                            SecondaryTarget = null;
                            SecondaryTarget = GetRandomCapitalTarget();
                            if (SecondaryTarget == null)
                            {
                                target = PrimaryTarget;
                                MySteering.waypoints[TargetWaypoint] = target;
                            }
                            else
                            {
                                target = SecondaryTarget;
                                MySteering.waypoints[TargetWaypoint] = target;
                            }
                        }
                    }

        // Hunting a non-shuttle secondary widens the cone to 300 units and 30 degrees with radius
        // 100. A shuttle gets 250 units, 17 degrees, radius 50 and sensitivity raised by 1.
        if (!HuntingTarget && MySteering.targetwaypoint == TargetWaypoint && target == SecondaryTarget)
        {
            HuntingTarget = true;
            if (target.tag != "ElysianShuttle")
            {
                MySteering.waypointRadius = 100.0f;
                FireDistance = 300;
                FireAngle = 30;
            }
            else
            {
                MySteering.waypointRadius = 50;
                FireDistance = 250;
                FireAngle = 17;
                MySteering.actualSensitivity = ASensitivity + 1.0f;
            }
        }
        else if (!HuntingTarget && MySteering.targetwaypoint == TargetWaypoint && target == PrimaryTarget)
        {
            HuntingTarget = true;
            MySteering.waypointRadius = 20.4f;
            FireDistance = 150;
            FireAngle = 25;
            MySteering.actualSensitivity = ASensitivity + 1.0f;
        }
        else if (HuntingTarget && MySteering.targetwaypoint != TargetWaypoint)
        {
            HuntingTarget = false;
            MySteering.waypointRadius = 20.4f;
            FireDistance = 150;
            FireAngle = 25;
            MySteering.actualSensitivity = ASensitivity;
        }
    }

    /// <summary>
    /// Sets exploding first so further hits are ignored. A 50% roll, or always for EB2, spawns a
    /// wreck instead of a plain explosion. It then adds 250 × ScoreRate, counts the tie and hands
    /// off to ResetEnemy.
    /// </summary>
    public virtual void Kill()
    {
        exploding = true;
        if (UnityEngine.Random.Range(0, 5.0f) <= 2.5f || EB2)
            SpawnRagdoll();
        else
        {
            Transform pow = PoolManager.Pools["Explosion"].Spawn(Explosion.transform, TFTransform.position,
                TFTransform.rotation);
        }

        SceneManager.score += 250 * ScoreRate;
        SceneManager.ties++;
        manager.ImpFighterKilled();
        StartCoroutine(ResetEnemy());
    }

    /// <summary>
    /// Collects every object with a tag in tags and clears the Target of any player or wingman
    /// missile chasing this fighter. This keeps those missiles from following it through a respawn.
    /// </summary>
    public virtual void StopEnemyMissiles()
    {
        EnemyMissiles = FindGameObjectsWithTags(tags);
        foreach (GameObject e in EnemyMissiles)
        {
            scriptHomingMissle EnemyMissile = (scriptHomingMissle) e.GetComponent(typeof(scriptHomingMissle));
            scriptHomingMissleWingman EnemyMissile2 =
                (scriptHomingMissleWingman) e.GetComponent(typeof(scriptHomingMissleWingman));
            if (EnemyMissile != null && EnemyMissile.Target == gameObject)
                EnemyMissile.Target = null;
            else if (EnemyMissile2 != null && EnemyMissile2.Target == gameObject)
                EnemyMissile2.Target = null;
        }
    }

    /// <summary>
    /// Concatenates the tagged objects of each tag into one UnityScript array and converts it to a
    /// GameObject array. An object found under two tags appears twice.
    /// </summary>
    public virtual GameObject[] FindGameObjectsWithTags(string[] tags)
    {
        UnityScript.Lang.Array _tagged = new UnityScript.Lang.Array();
        foreach (string tag in tags)
            _tagged = _tagged.Concat(GameObject.FindGameObjectsWithTag(tag));
        return _tagged.ToBuiltin(typeof(GameObject)) as GameObject[];
    }

    /// <summary>
    /// Stops every coroutine on this behaviour, including any running LerpSpeed, Evade, laser chain
    /// or ResetEnemy.
    /// </summary>
    public virtual void StopAllCO()
    {
        StopAllCoroutines();
    }

    public virtual void Main()
    {
    }
}
