/*
 * Runs the in-game events of the player's aircraft: coin, shield, weapon and time pickups, using
 * those bonuses, gate crashes, wall sparks, rocket hits and entering a new sector. Most handlers
 * take the Transform of the object that was hit, spawn an optional effect prefab, play an optional
 * clip scaled by the stored "SoundLevel" preference, then destroy that object. Shared state goes
 * through static members of ControllerXCode (aircraft, its controller, audio sources, camera blur,
 * pause flag) and through PlayerPrefs counters and the four "CurrentBonus" slots. Start must run
 * first to cache the aircraft and set the first sector speed. The shield and time bonuses run as
 * coroutines that hold while the game is paused, and a second use waits for the running one to end
 * and then starts again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameLogic : MonoBehaviour {

	/// <summary>
	/// Cached in Start from ControllerXCode.currentAircraft; its animation opens and closes the
	/// weapon bay, and Crash destroys it when no lives are left.
	/// </summary>
	private GameObject aircraft;
	/// <summary>
	/// Zero after Start; after EnterNextSector it holds the parsed sector number, which is used
	/// minus one as an array index.
	/// </summary>
	private int currentSector;
	
	/// <summary>
	/// Element 0 is applied in Start and element n-1 on entering sector n, so entering sector 2
	/// applies element 1.
	/// </summary>
	public float[] aircraftSpeedOfEachSector;

	public Transform explosionCoin;
	public AudioClip soundCoinEarn;
	public float volumeCoinEarn = 0.5f;

	public Transform explosionTimeBonus;
	public AudioClip soundTimeBonusEarn;
	public float volumeTimeBonusEarn = 0.5f;

	public Transform explosionWeaponBonus;
	public AudioClip soundWeaponBonusEarn;
	public float volumeWeaponBonusEarn = 0.5f;

	public Transform explosionRocket;
	public AudioClip soundRocket;
	public float volumeRocket = 0.5f;

	public Transform explosionShieldBonus;
	public AudioClip soundShieldBonusEarn;
	public float volumeShieldBonusEarn = 0.5f;

	public Transform explosionUserCrash;
	public AudioClip soundUserCrash;
	public float volumeUserCrash = 0.5f;

	public Transform explosionUserDie;
	public AudioClip soundUserDie;
	public float volumeUserDie = 0.5f;

	public Transform sparkWall;
	public AudioClip[] soundWallSpark;
	public float volumeWallSpark = 0.5f;
	private float degreeZOfWallSparks;

	public AudioClip soundWeaponUse;
	public float volumeWeaponUse = 0.5f;

	public float volumeShieldUse = 0.5f;
	
	public float volumeTimeUse = 0.5f;
	public float blurAmountTimeUse = 0.6f;
	
	public float volumeNextSector = 0.5f;
	public AudioClip[] soundSectors;
	
	/// <summary>
	/// Total length of a time bonus, both ramps included, so the hold phase is 3 - 0.2 - 0.2 = 2.6
	/// seconds with these defaults.
	/// </summary>
	public float timeBonusUseTime = 3f;
	public float timeBonusSlowDownTime = 0.2f;
	public float timeBonusSpeedUpTime = 0.2f;
	/// <summary>
	/// Time scale reached at the bottom of the slow-down ramp; the ramp covers 1 - 0.5 = 0.5 in
	/// steps.
	/// </summary>
	public float timeBonusMaxSlowDown = 0.5f;
	/// <summary>
	/// Delay between two ramp steps, so each ramp has ramp time / timeIncrement steps, 0.2 / 0.01 =
	/// 20 by default.
	/// </summary>
	public float timeIncrement = 0.01f;

	/// <summary>
	/// True once the bay animation has been played forward, so it opens once and is closed once by
	/// checkAndCloseWeaponIfEmpty.
	/// </summary>
	private bool isWeaponOpen = false;

	public Transform rocketForAircraft1;
	private bool shieldBonusInUse = false;

	/// <summary>
	/// Per-step amounts below are all computed at the start of UseTimeBonus from the ramp times and
	/// targets.
	/// </summary>
	private float timeIndex;
	private float timeSlowDownStep;
	private float timeSpeedUpStep;
	private float timeScaleValue = 1f;

	private bool timeBonusInUse = false;
	
	private float musicSlowDownStep;
	private float musicSpeedUpStep;

	private float hearbeatSlowDownVolume;
	private float hearbeatSpeedUpVolume;
	
	private float musicSlowDownVolume;
	private float musicSpeedUpVolume;

	/// <summary>
	/// Pitch and volume the music reaches at full slow-down; the defaults below are read from the
	/// music source when a time bonus starts.
	/// </summary>
	private float musicMinPitch = 0.6f;
	private float musicMinVolume = 0.2f;
	private float musicDefaultVolume;
	private float musicDefaultPitch;

	
	private float blurSlowDownAmount;
	private float blurSpeedUpAmount;

	/// <summary>
	/// Sector number whose entrance ends the game.
	/// </summary>
	private int lastSectorIndex = 4;

	public virtual void Start () {
		aircraft = ControllerXCode.currentAircraft;
		
		// Lives for this run start from the stored "CurrentStars" count.
		PlayerPrefs.SetInt("userGameLife",PlayerPrefs.GetInt("CurrentStars",0));
		currentSector=0;
		ControllerXCode.sciptAircraftController.velocityOfRigidBody = aircraftSpeedOfEachSector[currentSector];
	}

	public virtual void EarnCoin (Transform coin) {
		if(explosionCoin)
			Instantiate(explosionCoin, coin.position, coin.rotation);

		if(soundCoinEarn)
			AudioSource.PlayClipAtPoint(soundCoinEarn, coin.position,PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeCoinEarn);

		Destroy (coin.gameObject);
	}

	public virtual void EarnShield (Transform shield) {

		PlayerPrefs.SetInt("EarnedShields",PlayerPrefs.GetInt("EarnedShields",0)+1);
		
		if(explosionShieldBonus)
			Instantiate(explosionShieldBonus, shield.position, shield.rotation);
		
		if(soundShieldBonusEarn)
			AudioSource.PlayClipAtPoint(soundShieldBonusEarn, shield.position,PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeShieldBonusEarn);
		
		Destroy (shield.gameObject);

		// Checks the bay 0.2 s later and closes it if no bonus slot holds a weapon any more.
		Invoke("checkAndCloseWeaponIfEmpty",0.2f);
	}

	public virtual void EarnWeapon (Transform weapon) {

		PlayerPrefs.SetInt("EarnedWeapons",PlayerPrefs.GetInt("EarnedWeapons",0)+1);
		
		if(explosionWeaponBonus)
			Instantiate(explosionWeaponBonus, weapon.position, weapon.rotation);
		
		if(soundWeaponBonusEarn)
			AudioSource.PlayClipAtPoint(soundWeaponBonusEarn, weapon.position,PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeWeaponBonusEarn);

		// WrapMode.Once stops the clip at its last frame, leaving the bay open until it is played
		// backward.
		if(!isWeaponOpen){

			aircraft.animation["C4D Animation Take"].wrapMode = WrapMode.Once;
			aircraft.animation["C4D Animation Take"].speed = 1;
			aircraft.animation.Play("C4D Animation Take");
			isWeaponOpen = true;
		}

		Destroy (weapon.gameObject);

	}

	public virtual void EarnTime (Transform timeBonus) {

		PlayerPrefs.SetInt("EarnedTimes",PlayerPrefs.GetInt("EarnedTimes",0)+1);
		
		if(explosionTimeBonus)
			Instantiate(explosionTimeBonus, timeBonus.position, timeBonus.rotation);
		
		if(soundTimeBonusEarn)
			AudioSource.PlayClipAtPoint(soundTimeBonusEarn, timeBonus.position,PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeTimeBonusEarn);
		
		Destroy (timeBonus.gameObject);

		Invoke("checkAndCloseWeaponIfEmpty",0.2f);
	}

	/// <summary>
	/// Shields the aircraft by turning on the child "Shield" light and ignoring collisions between
	/// layers 8 and 12, undone at the end.
	/// </summary>
	public virtual IEnumerator UseShieldBonus () {

		if(!shieldBonusInUse){

			shieldBonusInUse = true;

			Transform shieldTransform = ControllerXCode.currentAircraftTransform.Find("Shield");
			shieldTransform.light.enabled = true;

			Physics.IgnoreLayerCollision(8,12);
			
			if(ControllerXCode.audioSourceShieldUse){
				ControllerXCode.audioSourceShieldUse.volume = PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeShieldUse;
				ControllerXCode.audioSourceShieldUse.Play();
			}
			
			// Twenty steps of 0.1 s give about 2 s of shield; each step first waits out any pause,
			// and WaitForSeconds uses scaled time, so a running time bonus stretches it.
			for(int tempIndex=0; tempIndex<20; tempIndex++){
				yield return StartCoroutine(WaitTillResumeGame());
				yield return new WaitForSeconds(0.1f);
			}

			if(ControllerXCode.audioSourceShieldUse)
				ControllerXCode.audioSourceShieldUse.Stop();
			Physics.IgnoreLayerCollision(8,12,false);

			shieldTransform.light.enabled =false;
			
			shieldBonusInUse = false;

		}
		else{
			// A second use while active polls every 0.1 s until the running shield ends, then
			// starts a full new one, so two shields never overlap.
			Debug.Log("Shield is in USE");
			while(true){
				yield return new WaitForSeconds(0.1f);

				if(!shieldBonusInUse){
					break;
				}
			}

			UseShieldBonusAfterInUse();
		}

	}

	public virtual void UseShieldBonusAfterInUse () {
		Debug.Log("Use Shield Bonus After Usage");
		// The restart goes through StartCoroutine because this method is not itself an iterator.
		StartCoroutine(UseShieldBonus());
	}

	/// <summary>
	/// Spawns the rocket prefab at offsets local to the aircraft, rotated into world space; with
	/// identity rotation, (0.16,-0.05,0) puts a rocket 0.16 right of and 0.05 below the aircraft.
	/// Aircraft3 fires three, the others two.
	/// </summary>
	public virtual void UseWeaponBonus () {

		if(ControllerXCode.selectedAircraft==AircraftOption.Aircraft1){
		
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(0.16f,-0.05f,0)),
			            ControllerXCode.currentAircraftTransform.rotation);
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(-0.16f,-0.05f,0)),
			            ControllerXCode.currentAircraftTransform.rotation);
		}
		else if(ControllerXCode.selectedAircraft==AircraftOption.Aircraft2){
			
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(0.14f,0.1f,-0.19f)),
			            ControllerXCode.currentAircraftTransform.rotation);
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(-0.14f,0.1f,-0.19f)),
			            ControllerXCode.currentAircraftTransform.rotation);
		}
		else if(ControllerXCode.selectedAircraft==AircraftOption.Aircraft3){
			
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(0.037f,0.12f,-0.2f)),
			            ControllerXCode.currentAircraftTransform.rotation);
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(0f,0.12f,-0.2f)),
			            ControllerXCode.currentAircraftTransform.rotation);
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(-0.037f,0.12f,-0.2f)),
			            ControllerXCode.currentAircraftTransform.rotation);
		}
		else if(ControllerXCode.selectedAircraft==AircraftOption.Aircraft4){
			
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(0.18f,0.04f,-0.45f)),
			            ControllerXCode.currentAircraftTransform.rotation);
			Instantiate(rocketForAircraft1,
			            ControllerXCode.currentAircraftTransform.position+ControllerXCode.currentAircraftTransform.rotation*(new Vector3(-0.18f,0.04f,-0.45f)),
			            ControllerXCode.currentAircraftTransform.rotation);
		}
		else{
			Debug.Log("Error - No selected aircraft to use weapon");
		}
		
		
		
		// Layer 11 stops colliding with layers 8, 10 and itself; these settings stay in force
		// after this call.
		Physics.IgnoreLayerCollision(11,8,true);
		Physics.IgnoreLayerCollision(11,10,true);
		Physics.IgnoreLayerCollision(11,11,true);
		
		if(soundWeaponUse)
			AudioSource.PlayClipAtPoint(soundWeaponUse,
		                            ControllerXCode.currentAircraftTransform.position,
		                            PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeWeaponUse);

		// Closes the bay once the used weapon no longer appears in any bonus slot.
		Invoke("checkAndCloseWeaponIfEmpty",0.2f);
	}

	public virtual void checkAndCloseWeaponIfEmpty () {

		if(isWeaponOpen&&!hasWeapon()){

			aircraft.animation["C4D Animation Take"].speed = -1;
			// Speed -1 with time set to the clip's length plays the opening animation backward
			// from its last frame.
			aircraft.animation["C4D Animation Take"].time = aircraft.animation["C4D Animation Take"].length;
			aircraft.animation.Play("C4D Animation Take");
			isWeaponOpen = false;
		}
	}

	public virtual bool hasWeapon () {

		bool tempResult = false;

		// True when any of the four slot strings contains the token; a missing key reads as empty
		// and never matches.
		if(PlayerPrefs.GetString("CurrentBonus1",string.Empty).Contains("bonusWeapon")
		   ||PlayerPrefs.GetString("CurrentBonus2",string.Empty).Contains("bonusWeapon")
		   ||PlayerPrefs.GetString("CurrentBonus3",string.Empty).Contains("bonusWeapon")
		   ||PlayerPrefs.GetString("CurrentBonus4",string.Empty).Contains("bonusWeapon"))
			tempResult = true;
		else
			tempResult = false;

		return tempResult;
	}

	public virtual bool hasShield () {
		
		bool tempResult = false;
		
		if(PlayerPrefs.GetString("CurrentBonus1",string.Empty).Contains("bonusShield")
		   ||PlayerPrefs.GetString("CurrentBonus2",string.Empty).Contains("bonusShield")
		   ||PlayerPrefs.GetString("CurrentBonus3",string.Empty).Contains("bonusShield")
		   ||PlayerPrefs.GetString("CurrentBonus4",string.Empty).Contains("bonusShield"))
			tempResult = true;
		else
			tempResult = false;
		
		return tempResult;
	}

	public virtual bool hasTime () {
		
		bool tempResult = false;
		
		if(PlayerPrefs.GetString("CurrentBonus1",string.Empty).Contains("bonusTime")
		   ||PlayerPrefs.GetString("CurrentBonus2",string.Empty).Contains("bonusTime")
		   ||PlayerPrefs.GetString("CurrentBonus3",string.Empty).Contains("bonusTime")
		   ||PlayerPrefs.GetString("CurrentBonus4",string.Empty).Contains("bonusTime"))
			tempResult = true;
		else
			tempResult = false;
		
		return tempResult;
	}


	public virtual IEnumerator WaitTillResumeGame () {

		// Returns at once when not paused, so callers use it as a gate before every timed step.
		while(ControllerXCode.isGamePaused)
			yield return new WaitForSeconds(0.1f);
	}

	/// <summary>
	/// Runs a time bonus in three phases: ramp time scale, music pitch and volume down and
	/// heartbeat and blur up; hold; then ramp them back.
	/// </summary>
	public virtual IEnumerator UseTimeBonus () {

		if(!timeBonusInUse){
			
			ControllerXCode.currentCameraMotionBlur.blurAmount = 0;
			ControllerXCode.currentCameraMotionBlur.enabled = true;

			musicDefaultPitch = ControllerXCode.audioSourceMusicGame.pitch;
			musicDefaultVolume = ControllerXCode.audioSourceMusicGame.volume;
			
			ControllerXCode.audioSourceHeartBeatGame.volume = 0;
			if(ControllerXCode.audioSourceHeartBeatGame)
				ControllerXCode.audioSourceHeartBeatGame.Play();

			timeBonusInUse = true;
			Debug.Log("Use TimeBonus");

			// Each step is the total change divided by the step count; with pitch 1, minimum 0.6
			// and 20 steps, pitch falls 0.02 per step.
			musicSlowDownStep = (musicDefaultPitch-musicMinPitch)/(timeBonusSlowDownTime/timeIncrement);
			musicSpeedUpStep = (musicDefaultPitch-musicMinPitch)/(timeBonusSpeedUpTime/timeIncrement);
			
			musicSlowDownVolume = (musicDefaultVolume-musicMinVolume)/(timeBonusSlowDownTime/timeIncrement);
			musicSpeedUpVolume = (musicDefaultVolume-musicMinVolume)/(timeBonusSpeedUpTime/timeIncrement);
			
			hearbeatSlowDownVolume = volumeTimeUse/(timeBonusSlowDownTime/timeIncrement);
			hearbeatSpeedUpVolume = volumeTimeUse/(timeBonusSpeedUpTime/timeIncrement);
			
			blurSlowDownAmount = blurAmountTimeUse/(timeBonusSlowDownTime/timeIncrement);
			blurSpeedUpAmount = blurAmountTimeUse/(timeBonusSpeedUpTime/timeIncrement);

			timeScaleValue = 1;
			// Same rule for time: (1 - 0.5) / 20 = 0.025 per step, bringing the scale from 1 to
			// 0.5.
			timeSlowDownStep = (1-timeBonusMaxSlowDown)/(timeBonusSlowDownTime/timeIncrement);
			timeSpeedUpStep = (1-timeBonusMaxSlowDown)/(timeBonusSpeedUpTime/timeIncrement);
			timeIndex = 0;
			while(timeIndex<timeBonusSlowDownTime){
				yield return StartCoroutine(WaitTillResumeGame());
				// WaitForSeconds uses scaled time, so steps take longer in real time as the scale
				// drops.
				yield return new WaitForSeconds(timeIncrement);
				
				timeScaleValue -= timeSlowDownStep;
				Time.timeScale = timeScaleValue;
				
				ControllerXCode.audioSourceMusicGame.pitch -= musicSlowDownStep;
				ControllerXCode.audioSourceMusicGame.volume -= musicSlowDownVolume;
				ControllerXCode.audioSourceHeartBeatGame.volume += hearbeatSlowDownVolume;
				ControllerXCode.currentCameraMotionBlur.blurAmount += blurSlowDownAmount;
				
				timeIndex += timeIncrement;
			}


			// Snaps every value to its exact target so rounding in the stepped loop cannot leave
			// it off.
			ControllerXCode.audioSourceMusicGame.pitch = musicMinPitch;
			ControllerXCode.audioSourceMusicGame.volume = musicMinVolume;
			ControllerXCode.audioSourceHeartBeatGame.volume = volumeTimeUse;
			ControllerXCode.currentCameraMotionBlur.blurAmount = blurAmountTimeUse;



			yield return StartCoroutine(WaitTillResumeGame());
			Debug.Log("2 - TimeScale "+timeScaleValue);
			// Hold phase in scaled seconds: 2.6 with defaults, about 5.2 real seconds at scale
			// 0.5.
			yield return new WaitForSeconds(timeBonusUseTime-timeBonusSlowDownTime-timeBonusSpeedUpTime);

			
			timeIndex = 0;
			while(timeIndex<timeBonusSpeedUpTime){
				yield return StartCoroutine(WaitTillResumeGame());
				yield return new WaitForSeconds(timeIncrement);
				
				timeScaleValue += timeSpeedUpStep;
				// The checks stop stepping once a value has reached its default or zero; the lines
				// after the loop set the final values.
				if(timeScaleValue<=1)
					Time.timeScale = timeScaleValue;
				if(ControllerXCode.audioSourceMusicGame.pitch<musicDefaultPitch)
					ControllerXCode.audioSourceMusicGame.pitch += musicSpeedUpStep;
				if(ControllerXCode.audioSourceMusicGame.volume<musicDefaultVolume)
					ControllerXCode.audioSourceMusicGame.volume += musicSpeedUpVolume;
				if(ControllerXCode.audioSourceHeartBeatGame.volume>0)
					ControllerXCode.audioSourceHeartBeatGame.volume -= hearbeatSpeedUpVolume;
				if(ControllerXCode.currentCameraMotionBlur.blurAmount>0)
					ControllerXCode.currentCameraMotionBlur.blurAmount -= blurSpeedUpAmount;
				
				timeIndex += timeIncrement;
			}
			// Restores normal speed exactly, whatever the accumulated steps reached.
			Time.timeScale = 1;



			// Clearing the flag lets a queued second use begin within its next 0.1 s poll.
			timeBonusInUse =false;

			ControllerXCode.audioSourceMusicGame.pitch = musicDefaultPitch;
			ControllerXCode.audioSourceMusicGame.volume = musicDefaultVolume;

			if(ControllerXCode.audioSourceHeartBeatGame)
				ControllerXCode.audioSourceHeartBeatGame.Stop();

			ControllerXCode.currentCameraMotionBlur.blurAmount = 0;
			ControllerXCode.currentCameraMotionBlur.enabled = false;

		}
		else{
			// Same queueing as the shield: wait for the running bonus to finish, then start a
			// fresh one.
			Debug.Log("TimeBonus is in USE");
			while(true){
				yield return new WaitForSeconds(0.1f);
				
				if(!timeBonusInUse){
					break;
				}
			}
			
			UseTimeBonusAfterInUse();
		}
	}

	public virtual void UseTimeBonusAfterInUse () {
		Debug.Log("Use Time Bonus After Usage");
		StartCoroutine(UseTimeBonus());
	}

	public virtual void TurnStartAircraft () {
		// Flags the aircraft controller to perform its turn action until TurnEndAircraft clears
		// it.
		ControllerXCode.sciptAircraftController.needTurnAction = true;
	}

	public virtual void TurnEndAircraft () {
		ControllerXCode.sciptAircraftController.needTurnAction = false;
	}

	public virtual void Crash (Transform gate) {
		
		Debug.Log("User chrashed");
		// With lives left, both life keys take the remaining count minus one (2 becomes 1), the
		// gate is destroyed and flight goes on.
		if(PlayerPrefs.GetInt("userGameLife",0)>0){
			
			PlayerPrefs.SetInt("userCurrentLife",PlayerPrefs.GetInt("userGameLife",0)-1);
			PlayerPrefs.SetInt("userGameLife",PlayerPrefs.GetInt("userGameLife",0)-1);

			if(explosionUserCrash)
				Instantiate(explosionUserCrash,gate.position,gate.rotation);
			
			if(soundUserCrash)
				AudioSource.PlayClipAtPoint(soundUserCrash, gate.position,PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeUserCrash);

			ExplodeGate(gate.gameObject);

			Invoke("checkAndCloseWeaponIfEmpty",0.2f);
		}
		else{

			// Out of lives: both keys become -1, the death effect appears 0.5 units back along z,
			// the alive flag is cleared and the aircraft is destroyed.
			PlayerPrefs.SetInt("userCurrentLife",-1);
			PlayerPrefs.SetInt("userGameLife",-1);

			if(explosionUserDie)
				Instantiate(explosionUserDie,aircraft.transform.position-new Vector3(0,0,0.5f),aircraft.transform.rotation);
			
			if(soundUserDie)
				AudioSource.PlayClipAtPoint(soundUserDie, aircraft.transform.position,PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeUserDie);

			
			ControllerXCode.isUserAlive = false;
			Destroy(aircraft);
			
		}

	}

	public virtual void ExplodeGate (GameObject gateObject) {

		Destroy(gateObject);
	}

	public virtual void ExplodeRocket (GameObject rocketObject) {
		// The explosion uses identity rotation, whatever the rocket's orientation.
		if(explosionRocket)
			Instantiate(explosionRocket,rocketObject.transform.position,Quaternion.identity);
		
		if(soundRocket)
				AudioSource.PlayClipAtPoint(soundRocket, rocketObject.transform.position,PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeRocket);

		Destroy (rocketObject);
	}

	public virtual void SparkOnWall (Collision sparkWallCollision) {
		
		// Uses every second contact point (0, 2, 4...), putting one spark at each.
		for (int index=0; index < sparkWallCollision.contacts.Length; index+=2) {
			
			ContactPoint contact = sparkWallCollision.contacts [index];
			// Converts the contact normal's XY angle to degrees (57.29578 per radian) and adds 90;
			// a normal of (1,0) gives 90 and (0,1) gives 180.
			degreeZOfWallSparks = 90+57.29578f*Mathf.Atan2(contact.normal.y,contact.normal.x);
			if(sparkWall)
				Instantiate(sparkWall,contact.point,Quaternion.Euler(0,0,degreeZOfWallSparks));
		}
		
		// Random.value * 100 modulo the count picks the clip; 0.537 gives 53.7 % 3 = 2.7, index 2.
		if(soundWallSpark.Length>0)
			AudioSource.PlayClipAtPoint(soundWallSpark[(int)((Random.value*100)%soundWallSpark.Length)],
		                            sparkWallCollision.contacts[0].point,
		                            PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeWallSpark);
		else
			Debug.Log("Error - there is no wall spark sound");
	}
	
	public virtual void EnterNextSector (Transform sectorEnterance) {
		
		// Logs the previous sector number, since the new one is parsed only below.
		Debug.Log("Entered Next Sector "+currentSector+"Sector Name:"+sectorEnterance.name.Substring(15));

		// Destroy takes effect at the end of the frame, so the name is still readable on the next
		// line.
		Destroy(sectorEnterance.gameObject);
		// The characters from index 15 onward are parsed as the sector number; a name ending in
		// "3" gives sector 3, speed and sound index 2.
		int.TryParse(sectorEnterance.name.Substring(15),out currentSector);
		
		PlayerPrefs.SetInt("EnteredSector",currentSector);
		
		ControllerXCode.sciptAircraftController.velocityOfRigidBody = aircraftSpeedOfEachSector[currentSector-1];
		
		// The length check short-circuits, so a sector beyond the sound array plays no clip.
		if(currentSector<=soundSectors.Length && soundSectors[currentSector-1])
			AudioSource.PlayClipAtPoint(soundSectors[currentSector-1], sectorEnterance.position,
			                            PlayerPrefs.GetFloat("SoundLevel",0.5f)*volumeNextSector);
		
		if(currentSector==lastSectorIndex){
			Debug.Log("Note - Game Finished");
			ControllerXCode.isGameFinished = true;
			// The aircraft is removed 10 seconds after the last sector is entered.
			Destroy (ControllerXCode.currentAircraft,10f);
		}
	}


	public virtual void Main () {
	
	}
}
