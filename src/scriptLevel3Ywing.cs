/*
 * Moves an escorted bomber straight ahead while it is alive and subtracts shield on trigger hits.
 * At zero shield, Destroy spawns the exploded model and hides the bomber. It then tells the script
 * on TFighterObject and the SceneManager on managerObject that the bomber is gone. Start collects
 * the child renderers once, and RendKiller later switches them off through that array.
 */
using UnityEngine;
using UnityScript.Lang;

public class scriptLevel3Ywing : MonoBehaviour
{
	public int shield;
	public Transform ExplodedYwing;
	public Transform damageFX;
	public AudioClip damageFXAudio;
	public bool YwingAlive;
	public Component[] rendz;
	public bool rendOnOff;
	public Light engineGlow1;
	public Light engineGlow2;
	public GameObject managerObject;
	private Transform YwingTransform;
	public GameObject TFighterObject;

	public scriptLevel3Ywing()
	{
		// Shield of 200 takes 20 laser hits at 10 each, or 7 collisions at 30 each (6 leave 20),
		// to reach zero.
		shield = 200;
		YwingAlive = true;
		rendOnOff = true;
	}

	public void Awake()
	{
		YwingTransform = transform;
	}

	public virtual void Start()
	{
		Light Light1 = (Light)GameObject.Find("EngineFlare1").light;
		Light Light2 = (Light)GameObject.Find("EngineFlare2").light;
		// RendKiller loops over this array, so Start has to run before the first Destroy.
		rendz = gameObject.GetComponentsInChildren(typeof(Renderer));
	}

	public virtual void Update()
	{
		// A time scale of zero means the game is paused, so the bomber holds its position.
		if(!(Time.timeScale <= 0))
		{
			if(YwingAlive == true)
			YwingTransform.Translate(Vector3.forward * 16.75f * Time.deltaTime);
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Destroy clears YwingAlive, so hits after death are ignored and Destroy runs only once.
		if(YwingAlive == true)
		{
			if(((Collider)other).gameObject.tag == "GreenLaser")
			{
				if((bool)damageFX)
				{
					Instantiate(damageFX, YwingTransform.position, YwingTransform.rotation);
					AudioSource.PlayClipAtPoint(damageFXAudio, YwingTransform.position);	
				}
				shield -= 10;
				if(shield <= 0)
				Destroy();
			}

			if(((Collider)other).gameObject.tag == "RedLasers")
			{
				if((bool)damageFX)
				{
					Instantiate(damageFX, YwingTransform.position, YwingTransform.rotation);
					AudioSource.PlayClipAtPoint(damageFXAudio, YwingTransform.position);	
				}
				shield -= 10;
				if(shield <= 0)
				Destroy();
			}
			// The shield is checked before the damage effect here, so the effect also plays on a
			// fatal collision.
			if(((Collider)other).gameObject.tag == "Xwing")
			{
				shield -= 30;
				if(shield <= 0)
				Destroy();

				if((bool)damageFX)
				{
					Instantiate(damageFX, YwingTransform.position, YwingTransform.rotation);
					AudioSource.PlayClipAtPoint(damageFXAudio, YwingTransform.position);	
				}

			}
		}
	}

	public virtual void Destroy()
	{
		Instantiate(ExplodedYwing, YwingTransform.position, YwingTransform.rotation);
		// These lines flip the glows rather than forcing them off, so a glow already disabled
		// would light up again.
		engineGlow1.enabled = !engineGlow1.enabled;
		engineGlow2.enabled = !engineGlow2.enabled;
		// Forcing true first means RendKiller's flip yields false, hiding every renderer whatever
		// the earlier state was.
		rendOnOff = true;
		RendKiller();
		YwingAlive = false;
		audio.mute = true;
		if((bool)TFighterObject)
		{
			scriptTiefighterYwing tiefighterywing = (scriptTiefighterYwing)TFighterObject.GetComponent(typeof(scriptTiefighterYwing));
			tiefighterywing.YwingAlive = false;
		}
		// Once retagged, the object no longer carries the live-bomber tag.
		gameObject.tag = "DeadYwing";
		SceneManager scenemanager = (SceneManager)managerObject.GetComponent(typeof(SceneManager));
		scenemanager.YwingKilled();
	}

	public virtual void RendKiller()
	{
		// Each call flips rendOnOff and applies the new value to every renderer collected in
		// Start.
		rendOnOff = !rendOnOff;

        
        int i = 0;
        Component[] rendzColleciton = rendz;
		int n_rendzColleciton = rendz.Length;
		while(i < n_rendzColleciton)
		{
			((Renderer)(rendzColleciton[i])).enabled = rendOnOff;
			i++;
		}
	}

	public void Main()
	{

	}
}
