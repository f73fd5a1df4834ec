/*
 * Runs a hangar screen where the player steps through a fixed row of craft and their paint
 * variants, sees each one's stats, and launches a mission with the chosen one. Start builds the
 * first view from the static SelectedCraft. NextCraft and PreviousCraft move that index by one,
 * and NextConfig and PrevConfig move SelectedSkin within the current craft's skin array; each time
 * they refresh the model's material, glow object, stat widgets, lock and price tags, and
 * localization key. Each path that picks a ship writes the chosen skin material's name to
 * MissionManager.SelectedShip. TakeOff checks that the craft is unlocked, hands it to its steering
 * script and the follow camera, and the LoadLevel coroutine loads LevelToLoad about six seconds
 * later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HangarManager : MonoBehaviour {
	/// <summary>
	/// The craft in a fixed order. Start and BuySelection address them by index (0 is E15 and 7 is
	/// the shuttle, going by the skin arrays and localization keys each branch uses), while the
	/// navigation methods and TakeOff match each GameObject's name against exact strings such as
	/// "E15 STARFIGHTER". Reordering the entries breaks the index scheme, and renaming them breaks
	/// the name scheme.
	/// </summary>
	public GameObject[] Craft;
	[System.NonSerialized]
	public static int SelectedCraft;
	/// <summary>
	/// Shows the craft's GameObject name after a craft change, and the skin material's name after a
	/// config change.
	/// </summary>
	public UILabel ShipLabelScript;
	/// <summary>
	/// The weapon, armor and speed sliders take their values straight from the matching ShipSpecs
	/// arrays at SelectedSkin, with no scaling in this class.
	/// </summary>
	public UISlider ShipWeaponsScript;
	public UISlider ShipHomingMissilesScript;
	public UISlider ShipProtonBombsScript;
	public UISlider ShipArmorScript;
	public UISlider ShipSpeedScript;
	/// <summary>
	/// The missile and bomb counts are shown as text, built by appending the ShipSpecs value to an
	/// empty string.
	/// </summary>
	public UILabel ShipMissileCT;
	public UILabel ShipBombCT;
	/// <summary>
	/// Replaced in TakeOff with the scriptSeekSteer component of the selected craft.
	/// </summary>
	public scriptSeekSteer ShipSteering;
	/// <summary>
	/// Both camera references are overwritten in Start with components looked up on Camera.main, so
	/// the main camera must carry SmoothFollow and HangarCamera.
	/// </summary>
	public SmoothFollow CamLook;
	public HangarCamera CamMove;
	/// <summary>
	/// Enabled only when the shuttle is brought into view, and disabled when the view moves to the
	/// Hadian interceptor.
	/// </summary>
	public scriptRotationLoop ShuttleSpin;
	/// <summary>
	/// Switched on at the start of LoadLevel, during the launch sequence.
	/// </summary>
	public ForwardMovement PlanetMovement;
	public GameObject UI;
	/// <summary>
	/// Swapped onto the main camera's AudioSource and played when TakeOff succeeds.
	/// </summary>
	public AudioClip HeroicClip;
	public Material ShipSkin;
	/// <summary>
	/// Index of the current variant, used both in the current craft's skin array and in every
	/// per-skin array on its ShipSpecs (HomingMissiles, ProtonBombs, Weapons, Armor, Speed,
	/// StarfighterGlow). Each ShipSpecs array must therefore be at least as long as that craft's
	/// skin array. Every craft change resets it to 0.
	/// </summary>
	public int SelectedSkin;
	/// <summary>
	/// One material array per craft. The length of each array bounds NextConfig, and the name of
	/// each material becomes MissionManager.SelectedShip when that variant is chosen.
	/// </summary>
	public Material[] E15Skins;
	public Material[] EB2Skins;
	public Material[] E17Skins;
	public Material[] E22Skins;
	public Material[] HWSkins;
	public Material[] HBSkins;
	public Material[] HISkins;
	public Material[] ShuttleSkins;
	/// <summary>
	/// Receives the purchase calls made in BuySelection.
	/// </summary>
	public UnibillASII UnibillCMD;
	/// <summary>
	/// Lock display. A locked E22 shows Price3, a locked Warbird or shuttle shows Price1, and a
	/// locked Hadian bomber or interceptor shows Price2. A locked E15, EB2 or E17 shows the padlock
	/// with no price.
	/// </summary>
	public GameObject PadLock;
	public GameObject Price1;
	public GameObject Price2;
	public GameObject Price3;
	/// <summary>
	/// Hidden at the end of Start and shown again before each scene load.
	/// </summary>
	public GameObject LoadingScreen;
	public GameObject HangarScreen;
	public GameObject MarketScreen;
	public GameObject ShipInfo;
	/// <summary>
	/// Fetched from ShipInfo in Start; its key is switched to the current craft's prefix, such as
	/// "E15_".
	/// </summary>
	public NGUILocalizeM2H ShipInfoL;
	[System.NonSerialized]
	public static string LevelToLoad = "Campaign1Mission1";

	/// <summary>
	/// Restores the audio volumes, binds the camera components, fills the stat widgets and shows
	/// the craft at SelectedCraft. Unlike the navigation methods it picks the branch by index, and
	/// it only ever hides the lock and price tags, so a locked craft keeps whatever lock state the
	/// scene objects start in.
	/// </summary>
	public virtual void  Start (){
		var b = true;
		ShipInfoL = (NGUILocalizeM2H) ShipInfo.GetComponent(typeof(NGUILocalizeM2H));
		// AudioListener.volume is the global effects level; the mute test afterwards forces it to
		// 0 whatever the slider says.
		AudioListener.volume = scriptPauseOptions.hSliderValue3;
		if (scriptPauseOptions.FXMuted == b) { AudioListener.volume = 0; }
		ShipLabelScript.text = Craft[SelectedCraft].name;
		// The stats are read at whatever SelectedSkin holds at this point, which is the inspector
		// value; the reset to 0 comes further down.
		ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
		ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
		ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
		ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
		ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
		// The inspector values for both camera fields are replaced here, so TakeOff and the
		// shuttle branches always act on the main camera's components.
		CamLook = (SmoothFollow) Camera.main.gameObject.GetComponent(typeof(SmoothFollow));
		CamMove = (HangarCamera) Camera.main.gameObject.GetComponent(typeof(HangarCamera));
		// CamMove.audio is the AudioSource on the main camera's GameObject, the same source
		// TakeOff and LoadLevel later fetch as CamMusic. Its volume follows the music slider, or 0
		// when music is muted.
		CamMove.audio.volume = MusicVolumeCMD.MusicVolSlider;
		if (MusicVolumeCMD.MusicMuted == b) { CamMove.audio.volume = 0; }
		((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		// Every craft starts on its first variant, so the SelectedShip names set below always come
		// from index 0 of a skin array.
		SelectedSkin = 0;
		Craft[SelectedCraft].SetActive(true);
		// Cleared first, so if SelectedCraft matches none of the eight branches (8 or more) no
		// ship name is handed on.
		MissionManager.SelectedShip = null;
		if (SelectedCraft == 0) {
			// The first three craft are unlocked by AIModule flags rather than by PlayerPrefs.
			if (AIModule.E15 == b) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = E15Skins[SelectedSkin].name;
			// Turning the component off and on around the key change runs its Unity disable and
			// enable callbacks again, so any text lookup it does on enable sees the new key.
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E15_";
			ShipInfoL.enabled = true;
		}
		else if (SelectedCraft == 1) {
			if (AIModule.EB2 == b) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = EB2Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "EB2_";
			ShipInfoL.enabled = true;
		}
		else if (SelectedCraft == 2) {
			if (AIModule.E17 == b) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = E17Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E17_";
			ShipInfoL.enabled = true;
		}
		else if (SelectedCraft == 3) {
			// PlayerPrefs.GetInt returns 0 for a missing key, so the E22 counts as owned only once
			// its stored count is at least 1, unless one of the three listed missions is being
			// loaded.
			if (PlayerPrefs.GetInt("E22") >= 1 || LevelToLoad == "Campaign2Mission8" || LevelToLoad == "Campaign2Mission9" || LevelToLoad == "Campaign2Mission10") {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = E22Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E22_";
			ShipInfoL.enabled = true;
		}
		else if (SelectedCraft == 4) {
			// The Warbird is also free when the mission to load is Campaign1Mission6.
			if (PlayerPrefs.GetInt("HW") >= 1 || LevelToLoad == "Campaign1Mission6") {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = HWSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "WARBIRD_";
			ShipInfoL.enabled = true;
		}
		else if (SelectedCraft == 5) {
			// The Hadian bomber, interceptor and shuttle have no mission exception and depend only
			// on their PlayerPrefs counts.
			if (PlayerPrefs.GetInt("HB") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = HBSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "BOMBER_";
			ShipInfoL.enabled = true;
		}
		else if (SelectedCraft == 6) {
			if (PlayerPrefs.GetInt("HI") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = HISkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "INTERCEPTOR_";
			ShipInfoL.enabled = true;
		}
		else if (SelectedCraft == 7) {
			if (PlayerPrefs.GetInt("EC4") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			MissionManager.SelectedShip = ShuttleSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "EC4_";
			ShipInfoL.enabled = true;
			// Only the shuttle branch starts the spin and moves the camera to the shuttle view;
			// the other branches call neither ViewShuttle nor ViewFighters.
			ShuttleSpin.enabled = true;
			CamMove.ViewShuttle();
		}
		ShipLabelScript.text = Craft[SelectedCraft].name;
		Craft[SelectedCraft].SetActive(true);
		// The loading screen is hidden last, after the view has been fully set up.
		LoadingScreen.SetActive(false);
	}
	
	/// <summary>
	/// Moves to the next craft and stops at the last one. With 8 craft and SelectedCraft at 7, the
	/// test 7 &gt;= 7 returns at once and nothing changes.
	/// </summary>
	public virtual void  NextCraft (){
		var a = true;
		if (SelectedCraft >= Craft.Length - 1) { return; }
		((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
		SelectedSkin = 0;
		// The outgoing craft is hidden before the index moves, so only one model remains active.
		Craft[SelectedCraft].SetActive(false);
		SelectedCraft++;
		ShipLabelScript.text = Craft[SelectedCraft].name;
		Craft[SelectedCraft].SetActive(true);
		// Exactly one of these name tests matches the new craft. Unlike Start, each branch sets
		// the lock display in both states, showing the padlock and the right price tag when the
		// craft is not owned.
		if (Craft[SelectedCraft].name == "E15 STARFIGHTER") {
			if (AIModule.E15 == a) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else {
				PadLock.SetActive(true);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E15Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = E15Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E15_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "EB2 STAR BOMBER") {
			if (AIModule.EB2 == a) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else {
				PadLock.SetActive(true);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = EB2Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = EB2Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "EB2_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "E17 INTERCEPTOR") {
			if (AIModule.E17 == a) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else {
				PadLock.SetActive(true);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E17Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = E17Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E17_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "E22 ASSAULT FIGHTER") {
			if (PlayerPrefs.GetInt("E22") >= 1 || LevelToLoad == "Campaign2Mission8" || LevelToLoad == "Campaign2Mission9" || LevelToLoad == "Campaign2Mission10") {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				// A locked E22 shows the Price3 tag.
				Price3.SetActive(true);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E22Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = E22Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E22_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "HADIAN WARBIRD") {
			if (PlayerPrefs.GetInt("HW") >= 1 || LevelToLoad == "Campaign1Mission6") {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				// A locked Warbird shows the Price1 tag.
				Price1.SetActive(true);
				Price3.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HWSkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = HWSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "WARBIRD_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "HADIAN BOMBER") {
			if (PlayerPrefs.GetInt("HB") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				// A locked Hadian bomber shows the Price2 tag.
				Price2.SetActive(true);
				Price1.SetActive(false);
				Price3.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HBSkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = HBSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "BOMBER_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "HADIAN INTERCEPTOR") {
			if (PlayerPrefs.GetInt("HI") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				Price2.SetActive(true);
				Price1.SetActive(false);
				Price3.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HISkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = HISkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "INTERCEPTOR_";
			ShipInfoL.enabled = true;
			// The camera and spin change only here and in the shuttle branch, which are the two
			// craft on either side of the switch between the fighter view and the shuttle view.
			ShuttleSpin.enabled = false;
			CamMove.ViewFighters();
		}
		if (Craft[SelectedCraft].name == "EC4 SHUTTLE") {
			if (PlayerPrefs.GetInt("EC4") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				Price1.SetActive(true);
				Price3.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = ShuttleSkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = ShuttleSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "EC4_";
			ShipInfoL.enabled = true;
			ShuttleSpin.enabled = true;
			CamMove.ViewShuttle();
		}
		// The stat widgets are refreshed after the branches, for variant 0 of the new craft.
		ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
		ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
		ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
		ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
		ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
	}
	
	/// <summary>
	/// Moves to the previous craft and stops at index 0.
	/// </summary>
	public virtual void  PreviousCraft (){
		var a = true;
		if (SelectedCraft <= 0) { return; }
		// Any craft except the shuttle is hidden with its glow turned off. The shuttle is left
		// active and is instead reset below to its first skin, its first glow and the EC4_ info
		// key.
		if (Craft[SelectedCraft].name != "EC4 SHUTTLE") {
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			Craft[SelectedCraft].SetActive(false);
		}
		if (Craft[SelectedCraft].name == "EC4 SHUTTLE") {
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[0].SetActive(true);
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = ShuttleSkins[0];
			ShipInfoL.enabled = false;
			ShipInfoL.key = "EC4_";
			ShipInfoL.enabled = true;
		}
		// The reset to 0 comes after the glow calls above, because those calls need the old index.
		SelectedSkin = 0;
		SelectedCraft--;
		ShipLabelScript.text = Craft[SelectedCraft].name;
		Craft[SelectedCraft].SetActive(true);
		// These branches match those in NextCraft: each one sets the lock display both ways,
		// applies skin 0 and its glow, and sets the ship name and info key.
		if (Craft[SelectedCraft].name == "E15 STARFIGHTER") {
			if (AIModule.E15 == a) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else {
				PadLock.SetActive(true);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E15Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = E15Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E15_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "EB2 STAR BOMBER") {
			if (AIModule.EB2 == a) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else {
				PadLock.SetActive(true);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = EB2Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = EB2Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "EB2_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "E17 INTERCEPTOR") {
			if (AIModule.E17 == a) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else {
				PadLock.SetActive(true);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E17Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = E17Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E17_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "E22 ASSAULT FIGHTER") {
			if (PlayerPrefs.GetInt("E22") >= 1 || LevelToLoad == "Campaign2Mission8" || LevelToLoad == "Campaign2Mission9" || LevelToLoad == "Campaign2Mission10") {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				// A locked E22 shows Price3, as it does in NextCraft.
				Price3.SetActive(true);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E22Skins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = E22Skins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "E22_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "HADIAN WARBIRD") {
			if (PlayerPrefs.GetInt("HW") >= 1 || LevelToLoad == "Campaign1Mission6") {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				Price1.SetActive(true);
				Price3.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HWSkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = HWSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "WARBIRD_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "HADIAN BOMBER") {
			if (PlayerPrefs.GetInt("HB") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				Price2.SetActive(true);
				Price1.SetActive(false);
				Price3.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HBSkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = HBSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "BOMBER_";
			ShipInfoL.enabled = true;
		}
		if (Craft[SelectedCraft].name == "HADIAN INTERCEPTOR") {
			if (PlayerPrefs.GetInt("HI") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				Price2.SetActive(true);
				Price1.SetActive(false);
				Price3.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HISkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = HISkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "INTERCEPTOR_";
			ShipInfoL.enabled = true;
			// Arriving at the Hadian interceptor from the shuttle stops the shuttle spin and moves
			// the camera back to the fighter view.
			ShuttleSpin.enabled = false;
			CamMove.ViewFighters();
		}
		if (Craft[SelectedCraft].name == "EC4 SHUTTLE") {
			if (PlayerPrefs.GetInt("EC4") >= 1) {
				PadLock.SetActive(false);
				Price3.SetActive(false);
				Price1.SetActive(false);
				Price2.SetActive(false);
			}
			else { 
				PadLock.SetActive(true);
				Price1.SetActive(true);
				Price3.SetActive(false);
				Price2.SetActive(false);
			}
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = ShuttleSkins[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
			MissionManager.SelectedShip = ShuttleSkins[SelectedSkin].name;
			ShipInfoL.enabled = false;
			ShipInfoL.key = "EC4_";
			ShipInfoL.enabled = true;
			// Reached only when Craft contains a later entry named EC4 SHUTTLE, because the
			// shuttle is the last craft in the array.
			ShuttleSpin.enabled = true;
			CamMove.ViewShuttle();
		}
		// The stats are refreshed for variant 0 of the craft just selected.
		ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
		ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
		ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
		ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
		ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
	}
	
	/// <summary>
	/// Steps to the next paint variant of the current craft. Only the block whose name matches
	/// runs, and its early return leaves the whole method. With three E15 skins and SelectedSkin at
	/// 2, 2 &gt;= 2 returns and nothing changes. Ownership is not checked, and the info key is not
	/// changed.
	/// </summary>
	public virtual void  NextConfig (){
		if (Craft[SelectedCraft].name == "E15 STARFIGHTER") {
			if (SelectedSkin >= E15Skins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E15Skins[SelectedSkin];
			// After a config change the label shows the material name instead of the craft name.
			ShipLabelScript.text = E15Skins[SelectedSkin].name;
			// The material name is the identifier handed to the mission for the chosen variant.
			MissionManager.SelectedShip = E15Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "EB2 STAR BOMBER") {
			if (SelectedSkin >= EB2Skins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = EB2Skins[SelectedSkin];
			ShipLabelScript.text = EB2Skins[SelectedSkin].name;
			MissionManager.SelectedShip = EB2Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "E17 INTERCEPTOR") {
			if (SelectedSkin >= E17Skins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E17Skins[SelectedSkin];
			ShipLabelScript.text = E17Skins[SelectedSkin].name;
			MissionManager.SelectedShip = E17Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "E22 ASSAULT FIGHTER") {
			// The bound is the length of this craft's own skin array, so each craft can have a
			// different number of variants.
			if (SelectedSkin >= E22Skins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E22Skins[SelectedSkin];
			ShipLabelScript.text = E22Skins[SelectedSkin].name;
			MissionManager.SelectedShip = E22Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "HADIAN WARBIRD") {
			if (SelectedSkin >= HWSkins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HWSkins[SelectedSkin];
			ShipLabelScript.text = HWSkins[SelectedSkin].name;
			MissionManager.SelectedShip = HWSkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "HADIAN BOMBER") {
			if (SelectedSkin >= HBSkins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HBSkins[SelectedSkin];
			ShipLabelScript.text = HBSkins[SelectedSkin].name;
			MissionManager.SelectedShip = HBSkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "HADIAN INTERCEPTOR") {
			// The last index reachable here is HISkins.Length-1, which every per-skin ShipSpecs
			// array on the interceptor must also cover.
			if (SelectedSkin >= HISkins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HISkins[SelectedSkin];
			ShipLabelScript.text = HISkins[SelectedSkin].name;
			MissionManager.SelectedShip = HISkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "EC4 SHUTTLE") {
			if (SelectedSkin >= ShuttleSkins.Length - 1) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin++;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = ShuttleSkins[SelectedSkin];
			ShipLabelScript.text = ShuttleSkins[SelectedSkin].name;
			MissionManager.SelectedShip = ShuttleSkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
	}
	
	/// <summary>
	/// Steps back one variant and stops at index 0. Each block mirrors its NextConfig counterpart,
	/// with the glow, material, label, ship name and stats all following the new index.
	/// </summary>
	public virtual void  PrevConfig (){
		if (Craft[SelectedCraft].name == "E15 STARFIGHTER") {
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			// The decrement happens between the glow off and the glow on, so the two calls address
			// the old and the new variant.
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E15Skins[SelectedSkin];
			ShipLabelScript.text = E15Skins[SelectedSkin].name;
			MissionManager.SelectedShip = E15Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "EB2 STAR BOMBER") {
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = EB2Skins[SelectedSkin];
			ShipLabelScript.text = EB2Skins[SelectedSkin].name;
			MissionManager.SelectedShip = EB2Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "E17 INTERCEPTOR") {
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E17Skins[SelectedSkin];
			ShipLabelScript.text = E17Skins[SelectedSkin].name;
			MissionManager.SelectedShip = E17Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "E22 ASSAULT FIGHTER") {
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = E22Skins[SelectedSkin];
			ShipLabelScript.text = E22Skins[SelectedSkin].name;
			MissionManager.SelectedShip = E22Skins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "HADIAN WARBIRD") {
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HWSkins[SelectedSkin];
			ShipLabelScript.text = HWSkins[SelectedSkin].name;
			MissionManager.SelectedShip = HWSkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "HADIAN BOMBER") {
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HBSkins[SelectedSkin];
			ShipLabelScript.text = HBSkins[SelectedSkin].name;
			MissionManager.SelectedShip = HBSkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "HADIAN INTERCEPTOR") {
			// At variant 0 the early return leaves the method, so later blocks are never tested.
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = HISkins[SelectedSkin];
			ShipLabelScript.text = HISkins[SelectedSkin].name;
			MissionManager.SelectedShip = HISkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
		if (Craft[SelectedCraft].name == "EC4 SHUTTLE") {
			if (SelectedSkin <= 0) { return; }
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(false);
			SelectedSkin--;
			((Renderer) Craft[SelectedCraft].GetComponentInChildren(typeof(Renderer))).material = ShuttleSkins[SelectedSkin];
			ShipLabelScript.text = ShuttleSkins[SelectedSkin].name;
			// The ship name follows the skin, so the mission receives the name of the shuttle
			// variant now shown.
			MissionManager.SelectedShip = ShuttleSkins[SelectedSkin].name;
			ShipMissileCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).HomingMissiles[SelectedSkin];
			ShipBombCT.text = string.Empty + ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).ProtonBombs[SelectedSkin];
			ShipWeaponsScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Weapons[SelectedSkin];
			ShipArmorScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Armor[SelectedSkin];
			ShipSpeedScript.value = ((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).Speed[SelectedSkin];
			((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).StarfighterGlow[SelectedSkin].SetActive(true);
		}
	}
	
	/// <summary>
	/// Launches the selected craft if it is owned, and otherwise returns without doing anything.
	/// The tests form an else-if chain on the exact names, so a craft whose name matches none of
	/// them passes and takes off.
	/// </summary>
	public virtual void  TakeOff (){
		if (Craft[SelectedCraft].name == "E15 STARFIGHTER") {
			if (!AIModule.E15) { return; }
		}
		else if (Craft[SelectedCraft].name == "EB2 STAR BOMBER") {
			if (!AIModule.EB2) { return; }
		}
		else if (Craft[SelectedCraft].name == "E17 INTERCEPTOR") {
			if (!AIModule.E17) { return; }
		}
		else if (Craft[SelectedCraft].name == "E22 ASSAULT FIGHTER") {
			// This is the inverse of the hangar's unlock test: it returns only when the stored
			// count is 0 or less and none of the three exempt missions is the one being loaded.
			if (PlayerPrefs.GetInt("E22") <= 0 && LevelToLoad != "Campaign2Mission8" && LevelToLoad != "Campaign2Mission9" && LevelToLoad != "Campaign2Mission10") { return; }
		}
		else if (Craft[SelectedCraft].name == "HADIAN WARBIRD") {
			// The Warbird can launch without being bought when the next mission is
			// Campaign1Mission6.
			if (PlayerPrefs.GetInt("HW") <= 0 && LevelToLoad != "Campaign1Mission6") { return; }
		}
		else if (Craft[SelectedCraft].name == "HADIAN BOMBER") {
			if (PlayerPrefs.GetInt("HB") <= 0) { return; }
		}
		else if (Craft[SelectedCraft].name == "HADIAN INTERCEPTOR") {
			if (PlayerPrefs.GetInt("HI") <= 0) { return; }
		}
		else if (Craft[SelectedCraft].name == "EC4 SHUTTLE") {
			if (PlayerPrefs.GetInt("EC4") <= 0) { return; }
		}
		// This is the same AudioSource that Start set to the music volume. Its clip is replaced
		// with the take-off clip and played from the start.
		var CamMusic = (AudioSource) Camera.main.GetComponent(typeof(AudioSource));
		CamMusic.audio.clip = HeroicClip;
		CamMusic.audio.Play();
		// The hangar UI is hidden during the launch; LoadLevel turns it back on five seconds
		// later.
		UI.SetActive(false);
		ShipSteering = (scriptSeekSteer) Craft[SelectedCraft].GetComponent(typeof(scriptSeekSteer));
		// Clearing the parent keeps the craft's world position and lets its steering move it
		// without inheriting the transform of the object it was attached to.
		Craft[SelectedCraft].transform.parent = null;
		Craft[SelectedCraft].audio.enabled = true;
		ShipSteering.enabled = true;
		// The follow camera locks onto the launched craft, and SmoothFollow is enabled only after
		// its target and distance are set.
		CamLook.target = Craft[SelectedCraft].transform;
		// The Shuttle gets a camera follow distance of 16. Other ships keep the distance already
		// set on SmoothFollow.
		if (Craft[SelectedCraft].name == "EC4 SHUTTLE") { CamLook.distance = 16; }
		CamLook.enabled = true;
		((ShipSpecs) Craft[SelectedCraft].GetComponent(typeof(ShipSpecs))).EngineStart();
		// The coroutine runs over the following frames, so TakeOff returns at once while the craft
		// flies off.
		StartCoroutine(LoadLevel());
	}
	
	/// <summary>
	/// Shows the loading screen and loads the MainMenu scene. SelectedCraft and LevelToLoad are
	/// static and keep their values for the next time the hangar opens.
	/// </summary>
	public virtual void  BackToMissionSelect (){
		LoadingScreen.SetActive(true);
		Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Launch timeline: at 0 s the planet starts moving; at 5 s the UI and loading screen come on
	/// and the hangar and market screens go off; at 6 s the craft audio stops, the camera clip is
	/// cleared and LevelToLoad is loaded. WaitForSeconds counts scaled game time.
	/// </summary>
	public virtual IEnumerator  LoadLevel (){
		PlanetMovement.enabled = true;
		yield return new WaitForSeconds(5f);
		UI.SetActive(true);
		LoadingScreen.SetActive(true);
		HangarScreen.SetActive(false);
		MarketScreen.SetActive(false);
		yield return new WaitForSeconds(1f);
		// The engine and music audio are silenced before the scene change.
		Craft[SelectedCraft].audio.enabled = false;
		var CamMusic = (AudioSource) Camera.main.GetComponent(typeof(AudioSource));
		CamMusic.audio.clip = null;
		// The scene is loaded by name, so LevelToLoad must name a scene in the build settings.
		Application.LoadLevel(LevelToLoad);
	}
	
	/// <summary>
	/// Gives the unlocked display, with the padlock and all three price tags hidden. It records no
	/// ownership, and the next craft change sets the display again from the unlock tests.
	/// </summary>
	public virtual void  TurnOffLock (){
		PadLock.SetActive(false);
		Price3.SetActive(false);
		Price1.SetActive(false);
		Price2.SetActive(false);
	}
	
	/// <summary>
	/// Starts a purchase for the craft at the current index; indexes 0 to 2 have no branch here.
	/// The E22 is guarded and confirmed through its PlayerPrefs count, while the other four are
	/// guarded by AIModule flags and confirmed through UnibillASII static flags. The AIModule flag
	/// is set only if the confirmation is already true when the buy call returns.
	/// </summary>
	public virtual void  BuySelection (){
		var a = true;
		if (SelectedCraft == 3 && PlayerPrefs.GetInt("E22") <= 0) {
			UnibillCMD.BuyE22();
			// PlayerPrefs is read again straight after BuyE22, so AIModule.E22 is set only if the
			// call has already stored a count of at least 1.
			if (PlayerPrefs.GetInt("E22") >= 1) {
				AIModule.E22 = true;
				// The flag was set to true just before this test, so the test passes and the
				// padlock is left as it is.
				if (AIModule.E22 == a) {
				}
				else { PadLock.SetActive(true); }
				// Writes a line to the Unity console once the purchase flag has been copied to
				// AIModule.
				Debug.Log("AIModule Concurs");
			}
		}
		// The hangar's lock display for the Warbird reads PlayerPrefs "HW" and not
		// AIModule.HWarbird, and this method never hides the padlock itself.
		if (SelectedCraft == 4 && !AIModule.HWarbird) {
			UnibillCMD.BuyHadianWarbird();
			if (UnibillASII.HWarbird == a) {
				AIModule.HWarbird = true;
				if (AIModule.HWarbird == a) {
				}
				else { PadLock.SetActive(true); }
				Debug.Log("AIModule Concurs");
			}
		}
		if (SelectedCraft == 5 && !AIModule.HBomber) {
			UnibillCMD.BuyHadianBomber();
			// The Hadian bomber's confirmation comes from the static UnibillASII.HBomber flag,
			// read straight after the buy call.
			if (UnibillASII.HBomber == a) {
				AIModule.HBomber = true;
				if (AIModule.HBomber == a) {
				}
				else { PadLock.SetActive(true); }
				Debug.Log("AIModule Concurs");
			}
		}
		if (SelectedCraft == 6 && !AIModule.HInterceptor) {
			UnibillCMD.BuyHadianInterceptor();
			// The interceptor follows the same pattern as the other craft: a buy call, then a
			// static flag check that copies true into AIModule.
			if (UnibillASII.HInterceptor == a) {
				AIModule.HInterceptor = true;
				if (AIModule.HInterceptor == a) {
				}
				else { PadLock.SetActive(true); }
				Debug.Log("AIModule Concurs");
			}
		}
		if (SelectedCraft == 7 && !AIModule.Shuttle) {
			UnibillCMD.BuyShuttle();
			// The shuttle's purchase state is copied into AIModule.Shuttle, while its lock display
			// and take-off check read PlayerPrefs "EC4".
			if (UnibillASII.Shuttle == a) {
				AIModule.Shuttle = true;
				if (AIModule.Shuttle == a) {
				}
				else { PadLock.SetActive(true); }
				Debug.Log("AIModule Concurs");
			}
		}
	}
	
	/// <summary>
	/// Toggles the info panel. The test uses activeInHierarchy, so if a parent of ShipInfo is
	/// inactive the panel counts as hidden and is set active.
	/// </summary>
	public virtual void  ShipInfoUp (){
		if (ShipInfo.activeInHierarchy == false) { ShipInfo.SetActive(true); } else ShipInfo.SetActive(false);
	}
}
