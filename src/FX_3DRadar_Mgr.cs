/*
 * Runs a radar and targeting HUD for a Unity scene. Awake finds the player and radar cameras, sets
 * culling masks, adds an orthographic overlay camera, then builds the HUD quads (CreateHUD), hides
 * them (DisableHUD) and places the radar viewport (RadarSetup). While SetStatus[0] is set, each
 * LateUpdate handles targeting input, the 2D/3D radar view and NAV waypoints, then positions
 * screen-clamped markers, a direction arrow and an intercept marker for the selected contact.
 * Contacts enter per-IFF lists through AddToList and RemoveFromList, and those lists feed nearest,
 * next and previous selection and the OnGUI target list. When SetStatus[1] is set, a second player
 * camera and a duplicate HUD set on Layers[3] are driven alongside the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Collections;
using UnityScript.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class FX_3DRadar_Mgr : MonoBehaviour {

	#region VARIABLES

	#region PUBLIC VARIABLES

	//Public Arrays...
	public rsi RSI;
	public bool[] FoldOut;
	public radarZoom RadarZoom;
	public radarPos RadarPos;
	public dBuffer DBuffer;
	public textureSizeX TextureSizeX = textureSizeX._512;
	public textureSizeY TextureSizeY = textureSizeY._512;
	public aaLevel AALevel;
	public filterMode _FilterMode;
	public boundsShow BoundsShow;
	public boundsSize BoundsSize;
	public boundsCalculation BoundsCalculation;
	
	public Material RadarAtlasMaterial;
	
	/// <summary>
	/// Slot roles: 0 is the radar camera found by name, 1 the orthographic overlay built in Awake,
	/// 2 and 3 the HUD cameras built in CreateHUD, 4 and 5 the player cameras.
	/// </summary>
	public Camera[] Cameras = new Camera[6];
	/// <summary>
	/// Slot roles: 0 is the player, 1 the radar carrier, 2 and 3 the transforms of Cameras[4] and
	/// Cameras[5], 4 the object that receives the render texture.
	/// </summary>
	public Transform[] Transforms = new Transform[5];
	public Transform[] NavList;
	public Transform HUDLoc;

	public AudioClip[] RadarSounds = new AudioClip[3];
	/// <summary>
	/// Entries 0 to 4 are filled from layer names in Awake. Entries 6 to 8 are read here as layer
	/// numbers but never assigned in this class, and entry 5 is the bitmask built from them.
	/// </summary>
	public int[] Layers = new int[9];
	public int DIARadius = 150;
	/// <summary>
	/// [0] is the base range. SetRadarScaleZoom derives [2] as the zoomed range, [1] as its square
	/// and [3] as 1/(2*[2]). Example: 100 with Zoom_In_2X and GameScale 1 gives [2]=50, [1]=2500,
	/// [3]=0.01.
	/// </summary>
	public float[] RadarRange = new float[4] { 100, 0, 0, 0 };
	public float[] Timers = new float[2] { 1, 5 };
	public float VDIScale;//VDI
	public float GameScale = 1;
	public float LocalTime;
	public float Per2D_Y = 1.25f;

	/// <summary>
	/// Flag slots used here: 0 runs LateUpdate, 1 second-camera mode, 3 perspective radar, 5
	/// one-shot hostile warning, 6 TSB on-screen state, 7 2D requested, 8 2D applied, 9 rigidbody
	/// velocities, 11 TLI, 12 hide instead of swap at the edge, 16 and 17 mouse picking, 18 skip
	/// name lookups, 20 status bars, 21 GameScale in the intercept.
	/// </summary>
	public bool[] SetStatus = new bool[25] { 
		true, false, false, false, true, false, false, false, false, false,
		false, true, false, false, false, false, false, false, false, false,
		false, false, false, false, false
	};
	/// <summary>
	/// Slot 0 enables the direction arrow. Slot 3 makes the ID icon fully transparent in
	/// GetNewColor.
	/// </summary>
	public bool[] HUDElements = new bool[7];
	/// <summary>
	/// Caches visibility so renderers are switched only on transitions: 0 is the TSB group, 1 the
	/// subcomponent box, 2 the TLI, 3 the direction arrow.
	/// </summary>
	public bool[] HUDEnabled = new bool[4];
	
	public Transform RadarAnchorPos;
	public Vector2 RadarPosOffset;
	public Transform[] StatusBar;
	public Transform[] StatusBar2;
	/// <summary>
	/// A bar flagged here is shown only while a target is shown. BarSetup makes any other bar
	/// visible at once.
	/// </summary>
	public bool[] IsTargetBar;
	public AnchorPos[] BarAnchor;
	public barDirection[] BarDirection;
	public Vector2[] BarOffset;
	public Vector2[] BarPos;
	public Vector2[] BarSize;
	public Color[] BarColor;
	public Color BarBGColor;
	public string[] BarName;
	public bool[] BarCustom;
	public Material[] BarMatTemp;
	[NonSerialized]
	public static Material[] BarMaterial;
	public sbRift[] SBRift;

	public bool EnableTargetList;
	public bool FilterHostile;
	public FX_Faction_Mgr FXFM;
	/// <summary>
	/// The screen size the HUD was last built for. LateUpdate compares it to Screen each frame and
	/// calls ResetScale on any change.
	/// </summary>
	public Vector2 ScreenSize;
	/// <summary>
	/// The local x and y scale of the VFB collider box that MakeVFB builds. x is the screen aspect
	/// ratio and y is 1, and IndicatorPositions uses these to turn a ray hit into viewport
	/// coordinates.
	/// </summary>
	public float[] VFBounds = new float[2];
	
	#endregion

	#region INTERNAL VARIABLES

	Vector2 scrollPosition;

	FX_3DRadar_Key KeyAssign;
	
	public Transform Radar_TSB;
	/// <summary>
	/// Slot 0 is the selected contact and slot 1 its selected child subcomponent. Unity's null
	/// check also treats destroyed objects as empty.
	/// </summary>
	public Transform[] SelectedTarget = new Transform[2];
	/// <summary>
	/// Set in SetTarget and ResetScale and never cleared by ClearTarget, so callers test
	/// SelectedTarget[0] before using it.
	/// </summary>
	FX_3DRadar_RID SelectedTargetRID;

	int DIAdisableAngle;
	/// <summary>
	/// Starts at -1, which no enum value casts to, until SetRadarScaleZoom records the zoom that
	/// RadarRange was computed for.
	/// </summary>
	int CurrentZoom = -1;
	
	/// <summary>
	/// The local position [0] and local Euler angles [1] of Cameras[0], taken in Awake so that
	/// Radar3D_2D can restore the 3D view.
	/// </summary>
	Vector3[] Camera3DPos = new Vector3[2];
	/// <summary>
	/// Copied from Transforms[0] at the start of every LateUpdate. Every distance test in the frame
	/// uses this value.
	/// </summary>
	[NonSerialized]
	public static Vector3 PlayerPos;
	public Vector3 TargetPos;
	public Vector3 RelPos;

	public int RTextureAnsio;
	public Color RenderSolidColor;
	
	/// <summary>
	/// TargetListAll holds every contact added, in insertion order, and each IFF list holds a
	/// subset of it. IFF 4 is never listed.
	/// </summary>
	List<Transform>
		TargetListAll = new List<Transform>(),
		TargetListFriendly = new List<Transform>(),
		TargetListNeutral = new List<Transform>(),
		TargetListHostile = new List<Transform>(),
		TargetListOwned = new List<Transform>(),
		TargetListAband = new List<Transform>(),
		SubComponentList = new List<Transform>();
	
	//VFB
	public float BoundsPadding = 1;
	
	/// <summary>
	/// Slot 0 holds the player's rigidbody and slot 1 the target's, both read only when
	/// SetStatus[9] is set.
	/// </summary>
	Rigidbody[] RigidBodys = new Rigidbody[2];
	public float[] MaxSize = new float[2] { .08f, .2f };
	/// <summary>
	/// The speed s in the intercept quadratic solved by InterceptTime.
	/// </summary>
	public float ProjectileVelocity = 1;
	/// <summary>
	/// The target [0] and player [1] positions saved on the last TLI update. FindIntercept uses
	/// them for finite-difference velocity.
	/// </summary>
	Vector3[] previousPos = new Vector3[2];

	//NAV
	public float[] NavDistance = new float[2] { 1, 0 };
	int CurNav;
	/// <summary>
	/// In each HUD_* pair, [0] lives on Layers[2] for Cameras[2] and [1] on Layers[3] for
	/// Cameras[3], which exists only in second-camera mode.
	/// </summary>
	Transform[] HUD_NAV = new Transform[2];

	//TLI
	Transform[] HUD_TLI = new Transform[2];

	//TSB
	Transform[] HUD_TSB = new Transform[2];
	Transform[] HUD_TSB_ID = new Transform[2];

	//SC
	Transform[] HUD_SC_TSB = new Transform[2];
	
	/// <summary>
	/// x is the cycling index into TargetListAll or TargetListHostile, which share it. y is the
	/// index into SubComponentList. Both are stored as floats and cast to int.
	/// </summary>
	Vector2 ThisCurrentTarget = Vector2.zero;
	/// <summary>
	/// [0] and [1] hold the class pair last written to the ID icon, and [2] the IFF last used for
	/// colouring. RIDS compares against them so UVs and colours are rewritten only on change.
	/// </summary>
	int[] ThisClass = new int[3];
	public float ThisDistance;
	public int HostileCount;

	//DIA
	Transform[] HUD_DIA = new Transform[2];

	/// <summary>
	/// Each colour is picked by IFF code in GetIFFColor: 0 abandoned, 1 neutral, 2 friendly, 3
	/// hostile, 4 unknown, 5 owned, 6 NAV, 7 objective.
	/// </summary>
	public Color ColorAbandoned = Color.magenta;
	public Color ColorNeutral = Color.white;
	public Color ColorFriendly = new Color(0, .3f, 1, 1);
	public Color ColorHostile = Color.red;
	public Color ColorUnknown = Color.gray;
	public Color ColorOwned = Color.green;
	public Color ColorNAV = new Color(1, 0.5f, 0, 1);
	public Color ColorObjective = new Color(1, 1f, 0.1f, 1);

	/// <summary>
	/// [0] is the horizontal pixel margin and [1] the vertical pixel margin that IndicatorPositions
	/// clamps markers inside.
	/// </summary>
	public int[] EdgePadding = new int[4] { 32, 45, 8, 8 };
	/// <summary>
	/// [0] is the alpha of the HUD icons and [1] the alpha of the radar-side marker Radar_TSB.
	/// </summary>
	public float[] HUDOpacity = new float[5] { 1, 1, 1, .5f, .25f };
	/// <summary>
	/// [0] is the pixel size of Radar_TSB, which Awake forces to 32 unless the radar renders to a
	/// texture. [1] multiplies VDIScale in render-texture mode.
	/// </summary>
	public int[] RIDSizeOverride = new int[2] { 128, 4 };

	//Location
	Transform[] HUD_Loc = new Transform[2];

	Transform[] HUD_Bar = new Transform[3];
	#endregion

	#endregion

	#region INITIALIZE

	#region AWAKE

	/// <summary>
	/// The order matters. Cameras and layers must exist before CreateHUD uses them, DisableHUD can
	/// only hide objects CreateHUD has made, and RadarSetup then places the viewport that both
	/// radar cameras share.
	/// </summary>
	public virtual void Awake() {
		//Assign Layers
		Layers[0] = LayerMask.NameToLayer("Radar_Layer_1");
		Layers[1] = LayerMask.NameToLayer("Radar_Layer_2");
		Layers[2] = LayerMask.NameToLayer("HUD_Layer_1");
		Layers[3] = LayerMask.NameToLayer("HUD_Layer_2");
		Layers[4] = LayerMask.NameToLayer("Radar_Contact");

		// With SetStatus[18] set, the references are expected to be assigned already. Otherwise
		// they are found by object name, and a missing object makes .transform throw.
		if (!SetStatus[18]) {
			RadarAtlasMaterial = Resources.Load("Materials/Radar_Atlas_Mat") as Material;
			Transforms[0] = GameObject.Find("_Player").transform;
			Transforms[1] = GameObject.Find("_Radar2013").transform;
			Cameras[0] = GameObject.Find("_RadarCamera").camera;

			//Make sure this assignment is exactly how you have it set up.
			if (!SetStatus[1])
				Cameras[4] = GameObject.Find("_PlayerCamera").camera;
			else {
				Cameras[4] = GameObject.Find("CameraRight").camera;
				Cameras[5] = GameObject.Find("CameraLeft").camera;
			}
		}

		// KeyAssign must be present, because TargetingCommands reads its key codes every frame.
		FXFM = GetComponent(typeof(FX_Faction_Mgr)) as FX_Faction_Mgr;
		KeyAssign = GetComponent(typeof(FX_3DRadar_Key)) as FX_3DRadar_Key;
		// The HUD holders are created at this origin. IndicatorPositions casts its edge ray from
		// Vector3.zero, so the VFB box must stay centred there.
		transform.position = Vector3.zero;
		// Provides the AudioSource that the Play*Sound methods use through audio.PlayOneShot.
		gameObject.AddComponent(typeof(AudioSource));
		NavDistance[1] = NavDistance[0] / GameScale * (NavDistance[0] / GameScale);

		//Set LayerMasks
		Layers[5] = 1<<(Layers[6] & 31) | 1<<(Layers[7] & 31) | 1<<(Layers[8] & 31);

		GameObject RadarTag = new GameObject("RadarTags");
		RadarTag.transform.parent = transform;

		//Create a holder for the bounds corners
		Transform BoundsCorners = new GameObject("BoundsCorners").transform; 
		BoundsCorners.transform.parent = transform;

		//Get Rigidbodys
		if (SetStatus[9])
			RigidBodys[0] = Transforms[0].rigidbody;

		// Outside render-texture mode, the radar marker is fixed at 32 pixels.
		if (RadarPos != radarPos.Render_To_Texture_Unity_Pro)
			RIDSizeOverride[0] = 32;

		//RadarCamera
		Transforms[2] = Cameras[4].transform;

		//Assign all existing layers to player cam
		if (SetStatus[1]) {
			// The player cameras cull the radar and HUD layers so those layers are drawn only by
			// their own cameras. In single-camera mode Layers[3] stays visible, since no second
			// HUD uses it.
			if (Cameras[5] != null) {
				Transforms[3] = Cameras[5].transform;
				Cameras[5].cullingMask = ~(1 << (Layers[0] & 31) | 1 << (Layers[1] & 31) | 1 << (Layers[2] & 31) | 1 << (Layers[3] & 31));
			}
			Cameras[4].cullingMask = ~(1 << (Layers[0] & 31) | 1 << (Layers[1] & 31) | 1 << (Layers[2] & 31) | 1 << (Layers[3] & 31));
		} else
			Cameras[4].cullingMask = ~(1 << (Layers[0] & 31) | 1 << (Layers[1] & 31) | 1 << (Layers[2] & 31));

		//Set the camera's properties
		Cameras[0].renderingPath = RenderingPath.Forward;
		// The radar camera sees only Layers[0] and draws after the player camera, because a larger
		// depth renders later.
		Cameras[0].cullingMask = 1<<(Layers[0] & 31);
		Cameras[0].depth = Cameras[4].depth + 1;
		Cameras[0].gameObject.layer = Layers[1];

		//Create the other radar camera
		Cameras[1] = (new GameObject("RadarCameraO").AddComponent(typeof(Camera)) as Camera);
		Cameras[1].rect = Cameras[0].rect;
		Cameras[1].isOrthoGraphic = true;
		Cameras[1].orthographicSize = .5f;
		Cameras[1].depth = Cameras[0].depth + 1;
		Cameras[1].transform.position = Cameras[0].transform.position;
		Cameras[1].transform.eulerAngles = Cameras[0].transform.eulerAngles;
		Cameras[1].clearFlags = CameraClearFlags.Depth;
		Cameras[1].farClipPlane = 2;
		Cameras[1].transform.parent = Cameras[0].transform;

		//Assign the 3D positions
		Camera3DPos[0] = Cameras[0].transform.localPosition;
		Camera3DPos[1] = Cameras[0].transform.localEulerAngles;

		// In perspective mode the overlay draws only Layers[1]. In orthographic mode Cameras[0] is
		// switched off and the overlay draws both radar layers.
		if (SetStatus[3]) {
			//Set the cameras's layer
			Cameras[1].cullingMask = 1<<(Layers[1] & 31);
			//Make sure Radar Camera is a Perspective camera
			Cameras[0].isOrthoGraphic = false;
		} else {
			//Disable the radar camera 
			Cameras[0].enabled = false;
			//Have the orthographic camera render the 3D objects
			Cameras[1].cullingMask = 1<<(Layers[1] & 31) | 1<<(Layers[0] & 31);
		}

		//Radar 2D Overlay Carrier
		Transforms[1].gameObject.layer = Layers[0];

		//Create HUD
		CreateHUD();
		// New quads start hidden except when a target exists. DisableHUD also resets the
		// HUDEnabled cache and clears any selection.
		DisableHUD();

		//Set up the Radar stuff...
		RadarSetup();
	}
								
	#endregion

	#region LATEUPDATE

	/// <summary>
	/// Camera rect placement runs every frame. Everything else runs only while SetStatus[0] is set.
	/// </summary>
	public virtual void LateUpdate() {
		LocalTime = Time.time;
		PlayerPos = Transforms[0].position;

		if (RadarPos == radarPos.Anchor_To) {
			Vector3 anchoredPos = Cameras[4].WorldToViewportPoint(RadarAnchorPos.position);
			Vector2 camrectS;
			// The rect is centred on the anchor's viewport point plus the offset: x = anchor.x +
			// offset.x - width/2, and y is worked out the same way. Example: anchor (0.5, 0.5),
			// zero offset and width 0.2 give x = 0.4.
			Cameras[1].rect = new Rect(1 - (-anchoredPos.x + 1 - RadarPosOffset.x + Cameras[1].rect.width - (camrectS = new Vector2(Cameras[1].rect.width, Cameras[1].rect.height)).x * 0.5f), 1 - (-anchoredPos.y + 1 - RadarPosOffset.y + camrectS.y) + camrectS.y * 0.5f, camrectS.x, camrectS.y);
		}

		// Input runs first, so a selection made this frame is positioned in the same frame.
		if (SetStatus[0]) {
			TargetingCommands();
			Radar3D_2D();
			UpdateNAV();

			if (CurrentZoom != (int)RadarZoom)
				SetRadarScaleZoom();

			// Plays once, when the first hostile is listed. This class never sets SetStatus[5]
			// back to true.
			if (SetStatus[5] && TargetListHostile.Count > 0) {
				PlayWarningSound();
				SetStatus[5] = false;
			}

			if (SelectedTarget[0]) {
				TargetPos = SelectedTarget[0].position;
				// RelPos points from the target to the player. InterceptTime and the in-front test
				// in RIDS depend on this sign.
				RelPos = PlayerPos - TargetPos;
				ThisDistance = RelPos.magnitude;
				RIDS();
			} else if (HUDEnabled[0])
				DisableHUD();
		
			// Any resolution change rebuilds the whole HUD through ResetScale.
			if (ScreenSize.y != Screen.height || ScreenSize.x != Screen.width)
				ResetScale();
		}
	}
	
	#endregion

	#region OVERRIDE FUNCTIONS

	#region NAV System... 

	/// <summary>
	/// Places the NAV marker on each HUD camera. When the player comes inside the arrival radius,
	/// it destroys the current waypoint's RID, advances, and adds a NAV-flagged RID to the next
	/// waypoint.
	/// </summary>
	public virtual void UpdateNAV() {
		if (NavList.Length > 0) {
			Vector3 NAV_Cam1, NAV_Cam2;

			NAV_Cam1 = IndicatorPositions(NavList[CurNav].position, 2, 4);
			HUD_NAV[0].position = NAV_Cam1;

			if (SetStatus[1]) {
				NAV_Cam2 = IndicatorPositions(NavList[CurNav].position, 3, 5);
				HUD_NAV[1].position = NAV_Cam2;
			}

			// Squared distance is compared against NavDistance[1], which Awake squared, so no
			// square root is needed.
			if ((NavList[CurNav].position - PlayerPos).sqrMagnitude < NavDistance[1]) {
				if (CurNav == NavList.Length - 1) {
					(NavList[CurNav].GetComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID).DestroyThis();
					// Emptying the list stops further updates and keeps ResetScale from showing
					// the marker again.
					NavList = new Transform[0];
					HUD_NAV[0].renderer.enabled = false;
					if (SetStatus[1])
						HUD_NAV[1].renderer.enabled = false;
				} else {
					(NavList[CurNav].GetComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID).DestroyThis();
					CurNav++;
					(NavList[CurNav].gameObject.AddComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID).IsNAV = true;
				}
			}
		}
	}

	/// <summary>
	/// Copies the caller's array, so later changes to it have no effect here. MyNAV must hold at
	/// least one entry, because slot 0 is used at once.
	/// </summary>
	public virtual void CreateNAV(Transform[] MyNAV) {
		NavList = new Transform[MyNAV.Length];
		for (int i = 0; i < MyNAV.Length; i++) {
			NavList[i] = MyNAV[i];
		}
		CurNav = 0;
		(NavList[CurNav].gameObject.AddComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID).IsNAV = true;
		HUD_NAV[0].renderer.enabled = true;
		if (SetStatus[1])
			HUD_NAV[1].renderer.enabled = true;
	}

	#endregion

	#region Target Line Indicator and Status Bar

	public virtual void DisableTLIStatusBar() {
	}

	#endregion

	#region Radar IDentifiable System (RIDS)
	
	/// <summary>
	/// Runs while the target is inside the zoomed range or is a POI. The first such frame switches
	/// on the TSB group, and later frames only move it and refresh icon and colour on change. A
	/// non-POI target out of range ends in DisableHUD.
	/// </summary>
	public virtual void RIDS() {
		if (ThisDistance < RadarRange[2] || SelectedTargetRID.IsPOI) {
			if (!HUDEnabled[0]) {
				HUD_TSB[0].renderer.enabled = true;
				HUD_TSB_ID[0].renderer.enabled = true;
				Radar_TSB.renderer.enabled = true;

				for (int i = 0; i < StatusBar.Length; i++) {
					if (IsTargetBar[i]) {
						StatusBar[i].renderer.enabled = true;
						if (SetStatus[1] && SBRift[i] == sbRift.Both)
							StatusBar2[i].renderer.enabled = true;
					}
				}

				if (SetStatus[1]) {
					HUD_TSB[1].renderer.enabled = true;
					HUD_TSB_ID[1].renderer.enabled = true;
				}
				HUDEnabled[0] = true;
			}

			if (ThisClass[2] != (int)SelectedTargetRID.IFF)
				GetNewColor();

			if (ThisClass[0] != SelectedTargetRID.ThisClass[0] || ThisClass[1] != SelectedTargetRID.ThisClass[1]) {
				// Row offset 9 moves the class rank into the ID icon rows of the atlas, which uses
				// 32-pixel cells.
				SetTextureOffset(SelectedTargetRID.ThisClass[0], SelectedTargetRID.ThisClass[1] + 9, HUD_TSB_ID[0].gameObject, 32);
				if (SetStatus[1])
					SetTextureOffset(SelectedTargetRID.ThisClass[0], SelectedTargetRID.ThisClass[1] + 9, HUD_TSB_ID[1].gameObject, 32);
				ThisClass[0] = SelectedTargetRID.ThisClass[0];
				ThisClass[1] = SelectedTargetRID.ThisClass[1];
			}

			Vector3 CornerTSB;
			CornerTSB = IndicatorPositions(TargetPos, 2, 4);
			HUD_TSB[0].position = CornerTSB;
			// The HUD camera's orthographic size is half the screen height, so one world unit
			// equals one pixel and this puts the ID 25 pixels up and to the right.
			HUD_TSB_ID[0].position = CornerTSB + new Vector3(25, 25, 0);
			
			if (SetStatus[1]) {
				CornerTSB = IndicatorPositions(TargetPos, 3, 5);
				
				//LBLOCK FOR THE TarGeT STATUS BAR & ID
				HUD_TSB[1].position = CornerTSB;
				HUD_TSB_ID[1].position = CornerTSB + new Vector3(25, 25, 0);
			}

			// Bars anchored to the TSB follow it. In second-camera mode, Single_Camera bars follow
			// HUD_TSB[0], Left_Camera bars (on Layers[3]) follow HUD_TSB[1], and Both moves one
			// bar per eye.
			for (int i = 0; i < StatusBar.Length; i++) {
				if (BarAnchor[i] == AnchorPos.TSB)
					if (SetStatus[1])
						if (SBRift[i] == sbRift.Single_Camera)
							StatusBar[i].position = HUD_TSB[0].position + (Vector3)BarOffset[i];
						else if (SBRift[i] == sbRift.Left_Camera)
							StatusBar[i].position = HUD_TSB[1].position + (Vector3)BarOffset[i];
						else {
							StatusBar[i].position = HUD_TSB[0].position + (Vector3)BarOffset[i];
							StatusBar2[i].position = HUD_TSB[1].position + (Vector3)BarOffset[i];
						}
					else
						StatusBar[i].position = HUD_TSB[0].position + (Vector3)BarOffset[i];
			}

			//Direction Indicator
			if (HUDElements[0] && SelectedTarget[0]) {
				if (!HUDEnabled[3]) {
					HUD_DIA[0].renderer.enabled = true;
					HUDEnabled[3] = true;
				}
				DirectionIndicator(SelectedTarget[0], HUD_DIA[1]);
			} else if (HUDEnabled[3]) {
				HUD_DIA[0].renderer.enabled = false;
				HUDEnabled[3] = false;
			}

			//Target Line Indicator
			if (Vector3.Dot(Transforms[2].TransformDirection(Vector3.forward), RelPos) < 0) {
				//Subcomponent Target
				if (SelectedTarget[1]) {
					if (!HUDEnabled[1]) {
						HUD_SC_TSB[0].renderer.enabled = true;
						if (SetStatus[1])
							HUD_SC_TSB[1].renderer.enabled = true;
						HUDEnabled[1] = true;
					}
					CornerTSB = IndicatorPositions(SelectedTarget[1].position, 2, 4);
					HUD_SC_TSB[0].position = CornerTSB;
					if (SetStatus[1]) {
						CornerTSB = IndicatorPositions(SelectedTarget[1].position, 3, 5);
						HUD_SC_TSB[1].position = CornerTSB;
					}
				}

				//Target Line Indicator
				if (SetStatus[11]) {
					if (!HUDEnabled[2]) {
						HUD_TLI[0].renderer.enabled = true;
						if (SetStatus[1])
							HUD_TLI[1].renderer.enabled = true;
						HUDEnabled[2] = true;
					}
					Vector3 InterceptPoint = FindIntercept();
					HUD_TLI[0].position = TLIPosition(InterceptPoint, 2, 4);
					if (SetStatus[1]) {
						CornerTSB = TLIPosition(InterceptPoint, 3, 5);
						HUD_TLI[1].position = CornerTSB;
					}
					// These positions feed the finite-difference velocity that FindIntercept
					// computes on the next frame.
					previousPos[1] = PlayerPos;
					previousPos[0] = TargetPos;
				} else if (HUDEnabled[2]) {
					HUD_TLI[0].renderer.enabled = false;
					HUDEnabled[2] = false;
				}
			} else if (HUDEnabled[2]) {
				HUD_TLI[0].renderer.enabled = false;
				HUD_SC_TSB[0].renderer.enabled = false;
				if (SetStatus[1]) {
					HUD_TLI[1].renderer.enabled = false;
					HUD_SC_TSB[1].renderer.enabled = false;
				}
				HUDEnabled[1] = false;
				HUDEnabled[2] = false;
			}
		} else if (!SelectedTargetRID.IsPOI && HUDEnabled[0])
			DisableHUD();
	}
	
	#endregion

	#region Moving Targets Prediction
	
	/// <summary>
	/// Target velocity comes either from its rigidbody or from displacement since the last frame
	/// divided by smoothDeltaTime. Player velocity stays zero here. The aim point is the target
	/// position advanced by the intercept time.
	/// </summary>
	public virtual Vector3 FindIntercept() {
		Vector3 PlayerVel = Vector3.zero;

		Vector3 TargetVel;
		Vector3 TargetRelVel;

		float SmoothTime = Time.smoothDeltaTime;

		if (SetStatus[9]) {
			TargetVel = RigidBodys[1].velocity;
			TargetRelVel = TargetVel;
		} else {
			TargetVel = TargetPos - previousPos[0];
			TargetRelVel = TargetVel / SmoothTime;
		}
		
		float InterceptTimeVel = InterceptTime(TargetVel, TargetRelVel, PlayerVel);
		return TargetPos + InterceptTimeVel * TargetRelVel;
	}
	
	/// <summary>
	/// Solves |d + v·t| = s·t for the earliest t ≥ 0, where d = −RelPos, v is target velocity and s
	/// is projectile speed. That gives (v·v − s²)t² + 2(v·d)t + d·d = 0. Example: d=(10,0,0),
	/// v=(0,1,0), s=2 gives a=−3, b=0, c=100 and roots −5.77 and 5.77, so the result is 5.77.
	/// </summary>
	public virtual float InterceptTime(Vector3 TargetVel, Vector3 TargetRelVel, Vector3 PlayerVel) {
		float TargetRelVelSqr = TargetRelVel.sqrMagnitude;
		float RelPosSqr = RelPos.sqrMagnitude;
		float Time;

		// A nearly stationary target gives t = 0, which aims straight at it. In finite-difference
		// mode this tests the raw per-frame displacement.
		if (TargetVel.sqrMagnitude < 0.001f)
			Time = 0;
		else {
			float ProjectileVelocitySqr;
			if (SetStatus[21])
				ProjectileVelocitySqr = (TargetRelVelSqr - ProjectileVelocity * ProjectileVelocity + PlayerVel.sqrMagnitude) / GameScale;
			else
				ProjectileVelocitySqr = TargetRelVelSqr - ProjectileVelocity * ProjectileVelocity + PlayerVel.sqrMagnitude;
			
			// Half of the quadratic's linear coefficient. It is doubled below to give b = 2(v.d),
			// where d is -RelPos, the target's offset from the player.
			float ProjRelativeVelocity = Vector3.Dot(TargetRelVel, -RelPos);
			
			// When a is near 0 the equation is linear and t = −c/b. If b is also 0, the division
			// gives negative infinity, which the Max clamps to 0.
			if (Mathf.Abs(ProjectileVelocitySqr) < 0.001f) {
				float t = -RelPosSqr / (2f * ProjRelativeVelocity);
				Time = Mathf.Max(t, 0);
			} else {
				float ProjRelativeVelocity2 = 2f * ProjRelativeVelocity;
				float TimeDet = ProjRelativeVelocity2 * ProjRelativeVelocity2 - 4f * ProjectileVelocitySqr * RelPosSqr;
				if (TimeDet > 0) {
					float t1 = Mathf.Sqrt(TimeDet);
					float T1 = (-ProjRelativeVelocity2 + t1) / (2f * ProjectileVelocitySqr);
					float T2 = (-ProjRelativeVelocity2 - t1) / (2f * ProjectileVelocitySqr);
					// Takes the smallest positive root. If both roots are at or below zero, the
					// result is 0.
					if (T1 <= 0)
						Time = Mathf.Max(T2, 0);
					else if (T2 <= 0)
						Time = T1;
					else
						Time = Mathf.Min(T1, T2);
				} else
					Time = TimeDet >= 0 ? Mathf.Max(-ProjRelativeVelocity2 / (2f * ProjectileVelocitySqr), 0) : 0;
			}
		}
		return Time;
	}
	
	#endregion

	#region Indicator Positions 

	/// <summary>
	/// Unlike IndicatorPositions, this keeps the point unclamped. It projects through player camera
	/// y, maps to HUD camera x's screen, rounds to whole pixels and unprojects at depth 0.9.
	/// Transforms[x] and Cameras[x] refer to different objects for the same x.
	/// </summary>
	public virtual Vector3 TLIPosition(Vector3 NewPos, int x, int y) {
		Vector3 EdgePos = new Vector3();
		Vector3 TempPos = Transforms[x].InverseTransformPoint(NewPos);
		EdgePos = Cameras[y].WorldToViewportPoint(NewPos);
		EdgePos = Cameras[x].ViewportToScreenPoint(EdgePos);
		EdgePos = new Vector3(Mathf.Round(EdgePos.x), Mathf.Round(EdgePos.y), 1);
		EdgePos = Cameras[x].ScreenToWorldPoint(new Vector3(EdgePos.x + 0.5f, EdgePos.y, .9f));
		return EdgePos;
	}

	/// <summary>
	/// Projects a world point through player camera y onto HUD camera x, clamps it inside the
	/// padded screen (or half-screen), and snaps it to whole pixels. Points off screen or behind
	/// the camera are first moved to the screen edge in their direction.
	/// </summary>
	public virtual Vector3 IndicatorPositions(Vector3 NewPos, int x, int y) {
		Vector3 NewVector = new Vector3();
		Vector3 TempPos = Transforms[x].InverseTransformPoint(NewPos);
		Vector3 EdgePos = Cameras[y].WorldToViewportPoint(NewPos);
		RaycastHit hit = new RaycastHit();

		//Checking if VPP is outside of bounds of VFB
		if (EdgePos.x > 1 || EdgePos.x < 0 || EdgePos.y > 1 || EdgePos.y < 0 || EdgePos.z <= 0.01f) {
			//Checking if VPP is dead center of screen, sets it to 1
			if (EdgePos.x == 0.5f && EdgePos.y == 0.5f)
				TempPos.y = 1;

			Physics.Raycast(Vector3.zero, new Vector3(TempPos.x, TempPos.y, 0), out hit, 2, 1<<(Layers[2] & 31));
			NewVector = new Vector3((VFBounds[0] * .5f + hit.point.x) / VFBounds[0], .5f + hit.point.y, 0);
		} else
			NewVector = EdgePos;
		
		NewVector = Cameras[x].ViewportToScreenPoint(NewVector);

		//Checking to see if the HUD_TSB is inside of our HUD clamping boundaries
		float Screen2Edge = ScreenSize.x - EdgePadding[0];
		float Screen2Edge2 = ScreenSize.y - EdgePadding[1];
		float Screen2Edge3;
		
		if (SetStatus[1]) {
			if (x == 2) {
				Screen2Edge3 = ScreenSize.x * .5f + EdgePadding[0];
				
				if (NewVector.x >= Screen2Edge)
					NewVector.x = Screen2Edge;
				else if (NewVector.x <= Screen2Edge3)
					NewVector.x = Screen2Edge3;
			} else {
				Screen2Edge3 = ScreenSize.x * .5f - EdgePadding[0];
				
				if (NewVector.x >= Screen2Edge3)
					NewVector.x = Screen2Edge3;
				else if (NewVector.x <= EdgePadding[0])
					NewVector.x = EdgePadding[0];
			}
		} else {
			if (NewVector.x >= Screen2Edge)
				NewVector.x = Screen2Edge;
			else if (NewVector.x <= EdgePadding[0])
				NewVector.x = EdgePadding[0];
		}
		
		//Y-Axis
		if (NewVector.y >= Screen2Edge2)
			NewVector.y = Screen2Edge2;
		else if (NewVector.y <= EdgePadding[1])
			NewVector.y = EdgePadding[1];
		
		// SetStatus[6] records whether the TSB shows its on-screen look. At the edge it is either
		// hidden (SetStatus[12]) or switched to atlas cell (1,0). Only a call with x == 2 restores
		// it.
		if ((NewVector.x <= EdgePadding[0] || NewVector.x >= Screen2Edge || NewVector.y <= EdgePadding[1] || NewVector.y >= Screen2Edge2 ||
		    (x == 2 && NewVector.x >= Screen2Edge))) {
			if (SetStatus[6]) {
				if (SetStatus[12]) {
					HUD_TSB[0].renderer.enabled = false;
					HUD_TSB_ID[0].renderer.enabled = false;
				} else
					SetTextureOffset(1, 0, HUD_TSB[0].gameObject, 64);
				if (SetStatus[1])
					if (SetStatus[12]) {
						HUD_TSB[1].renderer.enabled = false;
						HUD_TSB_ID[1].renderer.enabled = false;
					} else
						SetTextureOffset(1, 0, HUD_TSB[1].gameObject, 64);
				SetStatus[6] = false;
			}
		} else if (!SetStatus[6]) {
			if (x == 2) {
				if (SetStatus[12]) {
					HUD_TSB[0].renderer.enabled = true;
					HUD_TSB_ID[0].renderer.enabled = true;
				}
				SetTextureOffset(0, 0, HUD_TSB[0].gameObject, 64);
				if (SetStatus[1]) {
					if (SetStatus[12]) {
						HUD_TSB[1].renderer.enabled = true;
						HUD_TSB_ID[1].renderer.enabled = true;
					}
					SetTextureOffset(0, 0, HUD_TSB[1].gameObject, 64);
				}
				SetStatus[6] = true;
			}
		}

		//Round our clamped HUD_TSB so it looks nice...
		NewVector = new Vector3(Mathf.Round(NewVector.x), Mathf.Round(NewVector.y), 1);
		//Add the 0.5f to line it up with the VDI and convert the values back to 3D space so that it renders to the proper camera correctly.
		//Set the z to 1 which is a positive value means that it will default at a proper distance in range of position...
		NewVector = Cameras[x].ScreenToWorldPoint(new Vector3(NewVector.x + 0.5f, NewVector.y, .9f));
		
		return NewVector;
	}

	#endregion

	#region Direction Indicators

	/// <summary>
	/// Points pivot ThisIndicator toward the target's on-screen direction, so the child arrow
	/// HUD_DIA[0], set DIARadius along the pivot's z, rides a ring. The arrow is hidden while the
	/// target lies within DIAdisableAngle of the camera forward.
	/// </summary>
	public virtual void DirectionIndicator(Transform ThisObject, Transform ThisIndicator) {
		Vector3 HP = Transforms[2].InverseTransformPoint(ThisObject.position);
		float Hypotenus = Vector3.Angle(HP, new Vector3(0, 0, 1));
		// A target exactly on the view axis would give LookRotation a zero vector, so the
		// direction is pointed up.
		if (HP.x == 0 && HP.y == 0)
			HP.y = 1;
		ThisIndicator.rotation = Quaternion.LookRotation(new Vector3(HP.x, HP.y, 0));

		// Flips the arrow's local rotation between the two halves of the ring. The two exact-angle
		// checks below handle straight up and straight down.
		if (ThisIndicator.localEulerAngles.y > 260)
			HUD_DIA[0].localEulerAngles = new Vector3(0, 90, 90);
		else
			HUD_DIA[0].localEulerAngles = new Vector3(0, 270, 270);

		if (ThisIndicator.localEulerAngles == new Vector3(270, 0, 0))
			HUD_DIA[0].localEulerAngles = new Vector3(90, 0, 0);
		else if (ThisIndicator.localEulerAngles == new Vector3(90, 0, 0))
			HUD_DIA[0].localEulerAngles = new Vector3(270, 180, 0);

		if (Hypotenus >= 0 && Hypotenus <= DIAdisableAngle) {
			if (HUDEnabled[3]) {
				HUD_DIA[0].renderer.enabled = false;
				HUDEnabled[3] = false;
			}
		} else if (!HUDEnabled[3]) {
			HUD_DIA[0].renderer.enabled = true;
			HUDEnabled[3] = true;
		}
	}
	
	#endregion

	#region Target List

	public virtual void OnGUI() {
		if (EnableTargetList)
			DrawTargetList();
	}

	/// <summary>
	/// Rows are 23 pixels apart, in the order hostile, owned, friendly, neutral, abandoned. The
	/// scroll content height comes from TargetListAll, which holds every one of those rows.
	/// </summary>
	public virtual void DrawTargetList() {
		int sLoop = 0,
			sLoop2 = 0;

		//Make the BOX area for the Target List
		GUILayout.BeginArea(new Rect(Screen.width - 225, 20, 250, 200), string.Empty);
		//Draw the BOX for the Target List
		GUI.Box(new Rect(0, 0, 150, 200), "");
		//Start the scrolling window
		scrollPosition = GUI.BeginScrollView(new Rect(0, 0, 170, 200), scrollPosition, new Rect(0, 0, 0, TargetListAll.Count * 23 + 10));
		
		for (int i = 0; i < TargetListHostile.Count; i++) {
			GUI.color = ColorHostile;
			// A click first clears the player-target flag on the old RID, so only one contact
			// carries it.
			if (GUI.Button(new Rect(0, 5 + sLoop2++ * 23, 150, 20), string.Empty + TargetListHostile[i].name)) {
				if (SelectedTarget[0])
					SelectedTargetRID.IsPlayerTarget = false;
				SelectedTarget[0] = TargetListHostile[i];
				SetTarget();
			}
		}
		
		for (int i = 0; i < TargetListOwned.Count; i++) {
			GUI.color = ColorOwned;
			if (GUI.Button(new Rect(0, 5 + sLoop2++ * 23, 150, 20), string.Empty + TargetListOwned[i].name)) {
				if (SelectedTarget[0])
					SelectedTargetRID.IsPlayerTarget = false;
				SelectedTarget[0] = TargetListOwned[i];
				SetTarget();
			}
		}
		
		for (int i = 0; i < TargetListFriendly.Count; i++) {
			GUI.color = ColorFriendly;
			if (GUI.Button(new Rect(0, 5 + sLoop2++ * 23, 150, 20), string.Empty + TargetListFriendly[i].name)) {
				if (SelectedTarget[0])
					SelectedTargetRID.IsPlayerTarget = false;
				SelectedTarget[0] = TargetListFriendly[i];
				SetTarget();
			}
		}
		
		for (int i = 0; i < TargetListNeutral.Count; i++) {
			GUI.color = ColorNeutral;
			if (GUI.Button(new Rect(0, 5 + sLoop2++ * 23, 150, 20), string.Empty + TargetListNeutral[i].name)) {
				if (SelectedTarget[0])
					SelectedTargetRID.IsPlayerTarget = false;
				SelectedTarget[0] = TargetListNeutral[i];
				SetTarget();
			}
		}
		
		for (int i = 0; i < TargetListAband.Count; i++) {
			GUI.color = ColorAbandoned;
			if (GUI.Button(new Rect(0, 5 + sLoop2++ * 23, 150, 20), string.Empty + TargetListAband[i].name)) {
				if (SelectedTarget[0])
					SelectedTargetRID.IsPlayerTarget = false;
				SelectedTarget[0] = TargetListAband[i];
				SetTarget();
			}
		}

		//Stop the scrolling window
		GUI.EndScrollView();
		//End the list window BOX
		GUILayout.EndArea();
	}

	#endregion

	/// <summary>
	/// Only IFF codes 0, 1, 2, 3 and 5 are listed. Any other code, including 4, is ignored. There
	/// is no duplicate check, so adding a contact twice lists it twice.
	/// </summary>
	public virtual void AddToList(int IFF, Transform Contact) {
		if (IFF == 0) {
			TargetListAband.Add(Contact);
			TargetListAll.Add(Contact);
		}
		if (IFF == 1) {
			TargetListNeutral.Add(Contact);
			TargetListAll.Add(Contact);
		}
		if (IFF == 2) {
			TargetListFriendly.Add(Contact);
			TargetListAll.Add(Contact);
		}
		if (IFF == 3) {
			TargetListHostile.Add(Contact);
			TargetListAll.Add(Contact);
		}
		if (IFF == 5) {
			TargetListOwned.Add(Contact);
			TargetListAll.Add(Contact);
		}
	}
	/// <summary>
	/// Searches every list without needing the IFF. ThisCurrentTarget is not adjusted, so the next
	/// cycle step may skip or repeat a contact.
	/// </summary>
	public virtual void RemoveFromList(Transform Contact) {
		for (int i = 0; i < TargetListAll.Count; i++)
			if (Contact == TargetListAll[i])
				TargetListAll.RemoveAt(i);

		for (int i = 0; i < TargetListFriendly.Count; i++)
			if (Contact == TargetListFriendly[i])
				TargetListFriendly.RemoveAt(i);

		for (int i = 0; i < TargetListNeutral.Count; i++)
			if (Contact == TargetListNeutral[i])
				TargetListNeutral.RemoveAt(i);

		for (int i = 0; i < TargetListHostile.Count; i++)
			if (Contact == TargetListHostile[i])
				TargetListHostile.RemoveAt(i);

		for (int i = 0; i < TargetListOwned.Count; i++)
			if (Contact == TargetListOwned[i])
				TargetListOwned.RemoveAt(i);

		for (int i = 0; i < TargetListAband.Count; i++)
			if (Contact == TargetListAband[i])
				TargetListAband.RemoveAt(i);
	}
															   
	#region Radar Setup

	/// <summary>
	/// Recomputes range first, then places Cameras[1]. Corner cases mirror the inspector rect; for
	/// example, rect (0.75, 0.05, 0.2, 0.3) becomes y = 0.65 for Top_Right and x = 0.05 for
	/// Top_Left. Anchor_To has no case because LateUpdate places it every frame.
	/// </summary>
	public virtual void RadarSetup() {
		SetRadarScaleZoom();

		switch (RadarPos) {
			case radarPos.Top_Left:
				Cameras[1].targetTexture = null;
				Cameras[1].rect = new Rect(1 - (Cameras[1].rect.x + Cameras[1].rect.width), 1 - (Cameras[1].rect.y + Cameras[1].rect.height), Cameras[1].rect.width, Cameras[1].rect.height);
				break;
			case radarPos.Top_Right:
				Cameras[1].targetTexture = null;
				Cameras[1].rect = new Rect(Cameras[1].rect.x, 1 - (Cameras[1].rect.y + Cameras[1].rect.height), Cameras[1].rect.width, Cameras[1].rect.height);
				break;
			case radarPos.Bottom_Left:
				Cameras[1].targetTexture = null;
				Cameras[1].rect = new Rect(1 - (Cameras[1].rect.x + Cameras[1].rect.width), Cameras[1].rect.y, Cameras[1].rect.width, Cameras[1].rect.height);
				break;
			case radarPos.Bottom_Right:
				Cameras[1].targetTexture = null;
				Cameras[1].rect = new Rect(Cameras[1].rect.x, Cameras[1].rect.y, Cameras[1].rect.width, Cameras[1].rect.height);
				break;

			case radarPos.Render_To_Texture_Unity_Pro:
				// Render-texture mode needs a receiver in Transforms[4]. The texture size, depth
				// buffer and sample count all come from the enum settings.
				if (Transforms[4]) {
					int[] TSize = new int[2];
					int[] PropsInt = new int[2];

					switch (TextureSizeX) {
						case textureSizeX._16:
							TSize[0] = 16;
							break;
						case textureSizeX._32:
							TSize[0] = 32;
							break;
						case textureSizeX._64:
							TSize[0] = 64;
							break;
						case textureSizeX._128:
							TSize[0] = 128;
							break;
						case textureSizeX._256:
							TSize[0] = 256;
							break;
						case textureSizeX._512:
							TSize[0] = 512;
							break;
						case textureSizeX._1024:
							TSize[0] = 1024;
							break;
						case textureSizeX._2048:
							TSize[0] = 2048;
							break;
					}

					switch (TextureSizeY) {
						case textureSizeY._16:
							TSize[1] = 16;
							break;
						case textureSizeY._32:
							TSize[1] = 32;
							break;
						case textureSizeY._64:
							TSize[1] = 64;
							break;
						case textureSizeY._128:
							TSize[1] = 128;
							break;
						case textureSizeY._256:
							TSize[1] = 256;
							break;
						case textureSizeY._512:
							TSize[1] = 512;
							break;
						case textureSizeY._1024:
							TSize[1] = 1024;
							break;
						case textureSizeY._2048:
							TSize[1] = 2048;
							break;
					}

					switch (DBuffer) {
						case dBuffer.None:
							PropsInt[0] = 0;
							break;
						case dBuffer._16_bit:
							PropsInt[0] = 16;
							break;
						case dBuffer._24_bit:
							PropsInt[0] = 24;
							break;
					}

					switch (AALevel) {
						case aaLevel.Off:
							PropsInt[1] = 1;
							break;
						case aaLevel.Samples_2:
							PropsInt[1] = 2;
							break;
						case aaLevel.Samples_4:
							PropsInt[1] = 4;
							break;
						case aaLevel.Samples_8:
							PropsInt[1] = 8;
							break;
					}


					RenderTexture RadarRenderTexture = new RenderTexture(TSize[0], TSize[1], PropsInt[0]);

					switch (_FilterMode) {
						case filterMode.Point:
							RadarRenderTexture.filterMode = FilterMode.Point;
							break;
						case filterMode.Bilinear:
							RadarRenderTexture.filterMode = FilterMode.Bilinear;
							break;
						case filterMode.Trilinear:
							RadarRenderTexture.filterMode = FilterMode.Trilinear;
							break;
					}

					// PropsInt[0], the depth-buffer choice, is the constructor's depth argument;
					// RTextureAnsio is the anisotropic filtering level.
					RadarRenderTexture.anisoLevel = RTextureAnsio;
					RadarRenderTexture.antiAliasing = PropsInt[1];


					// With a target texture the overlay fills the whole texture and clears to
					// RenderSolidColor instead of compositing over the screen.
					Cameras[1].targetTexture = RadarRenderTexture;
					Cameras[1].rect = new Rect(0, 0, 1, 1);
					Transforms[4].renderer.material = Resources.Load("Materials/Radar_Render_T") as Material;
					Transforms[4].renderer.material.SetTexture("_MainTex", RadarRenderTexture);
					Cameras[1].clearFlags = CameraClearFlags.SolidColor;
					Cameras[1].backgroundColor = RenderSolidColor;
				} else
					Debug.Log("Please assign an object to recieve the render texture");
				break;
		}
		// The radar camera takes the same viewport as the overlay in every mode.
		Cameras[0].rect = Cameras[1].rect;
	}

	/// <summary>
	/// Zoom divides the base range, and Boost values enlarge it. Example: RadarRange[0]=100 with
	/// Boost_1_5 and GameScale 1 gives TempZoom 0.5, so the zoomed range is 200.
	/// </summary>
	public virtual void SetRadarScaleZoom() {
		float TempZoom = 0;

		switch (RadarZoom) {
			case radarZoom.Whole:
				TempZoom = GameScale;
				break;
			case radarZoom.Zoom_In_2X:
				TempZoom = GameScale * 2;
				break;
			case radarZoom.Zoom_In_X4:
				TempZoom = GameScale * 4;
				break;
			case radarZoom.Boost_1_5:
				TempZoom = GameScale * .5f;
				break;
			case radarZoom.Boost_2:
				TempZoom = GameScale * .25f;
				break;
		}

		RadarRange[2] = RadarRange[0] / TempZoom;
		RadarRange[1] = RadarRange[2] * RadarRange[2];
		//Radar Range for velocity trail fading...
		RadarRange[3] = 1 / (RadarRange[2] * 2);

		CurrentZoom = (int)RadarZoom;
	}

	/// <summary>
	/// Hides every target-related renderer. Bars not flagged in IsTargetBar stay visible. ClearSubC
	/// runs before the HUDEnabled reset because it checks HUDEnabled[1]. Clearing the flags lets
	/// the next RIDS call switch everything on again.
	/// </summary>
	public virtual void DisableHUD() {
		//Main 
		Radar_TSB.renderer.enabled = false;

		//TSB
		HUD_TSB[0].renderer.enabled = false;
		HUD_TSB_ID[0].renderer.enabled = false;

		//TLI
		HUD_TLI[0].renderer.enabled = false;

		//SC_TSB
		HUD_SC_TSB[0].renderer.enabled = false;

		for (int i = 0; i < StatusBar.Length; i++) {
			if (IsTargetBar[i]) {
				StatusBar[i].renderer.enabled = false;
				if (SetStatus[1] && SBRift[i] == sbRift.Both)
					StatusBar2[i].renderer.enabled = false;
			}
		}

		if (SetStatus[1]) {
			HUD_TSB[1].renderer.enabled = false;
			HUD_TSB_ID[1].renderer.enabled = false;
			HUD_TLI[1].renderer.enabled = false;
			HUD_SC_TSB[1].renderer.enabled = false;
		}

		//DIA
		HUD_DIA[0].renderer.enabled = false;

		ClearSubC();
		ClearTarget();
		HUDEnabled[0] = false;
		HUDEnabled[1] = false;
		HUDEnabled[2] = false;
		HUDEnabled[3] = false;
	}
	
	#endregion

	#region Targeting System

	/// <summary>
	/// Each selection key clears IsPlayerTarget on the old target before choosing a new one. On
	/// mouse release, up to three rays run in turn: world contacts, HUD icons, then radar blips.
	/// Each hit re-targets, so the last hit wins.
	/// </summary>
	public virtual void TargetingCommands() {
		//Target Closest Target
		if (Input.GetKeyDown(KeyAssign.TargetClosest)) {
			if (SelectedTarget[0])
				SelectedTargetRID.IsPlayerTarget = false;
			ClosestTarget();
		}
		//Target Next Target
		if (Input.GetKeyDown(KeyAssign.TargetNext)) {
			if (SelectedTarget[0])
				SelectedTargetRID.IsPlayerTarget = false;
			NextTarget();
		}
		//Target Previous Target
		if (Input.GetKeyDown(KeyAssign.TargetPrev)) {
			if (SelectedTarget[0])
				SelectedTargetRID.IsPlayerTarget = false;
			PreviousTarget();
		}
		//Target Next Sub Component
		if (Input.GetKeyDown(KeyAssign.TargetNextS)) {
			NextSubComp();
			// The sound plays after the step because PlaySelectSCSound needs SelectedTarget[1] to
			// be set.
			PlaySelectSCSound();
		}
		//Target Previous Sub Component
		if (Input.GetKeyDown(KeyAssign.TargetPrevS)) {
			PreviousSubComp();
			PlaySelectSCSound();
		}
		//Clear Sub Component
		if (Input.GetKeyDown(KeyAssign.ClearSubC)) {
			// The sound plays before clearing because PlayClearSCSound checks that a subcomponent
			// is still selected.
			PlayClearSCSound();
			ClearSubC();
		}
		//Clear Target
		if (Input.GetKeyDown(KeyAssign.ClearTarget)) {
			if (SelectedTarget[0])
				SelectedTargetRID.IsPlayerTarget = false;
			ClearTarget();
		}
		//Target Closest Hostile
		if (Input.GetKeyDown(KeyAssign.TargetClosestH)) {
			if (SelectedTarget[0])
				SelectedTargetRID.IsPlayerTarget = false;
			ClosestHostile();
		}
		//Target Next Hostile
		if (Input.GetKeyDown(KeyAssign.TargetNextH)) {
			if (SelectedTarget[0])
				SelectedTargetRID.IsPlayerTarget = false;
			NextHostile();
		}
		//Target Previous Hostile
		if (Input.GetKeyDown(KeyAssign.TargetPrevH)) {
			if (SelectedTarget[0])
				SelectedTargetRID.IsPlayerTarget = false;
			PreviousHostile();
		}
		if (Input.GetKeyDown(KeyAssign.TargetList))
			EnableTargetList = !EnableTargetList;
		if (Input.GetKeyDown(KeyAssign.FilterHostile))
			FilterHostile = !FilterHostile;

		//Switch 3D to 2D Mode
		if (Input.GetKeyDown(KeyAssign.Switch3D2D))
			SetStatus[7] = !SetStatus[7];

		//Toggle Indicators
		if (Input.GetKeyDown(KeyAssign.ToggleIndicators))
			SetStatus[13] = !SetStatus[13];

		if (Input.GetMouseButtonUp(0)) {
			RaycastHit hit = new RaycastHit();
			//Radar Ray
			Ray ray = Cameras[4].ScreenPointToRay(Input.mousePosition);
			float distCheck;
			// World contacts on Layers[4] are accepted only if inside the zoomed range or a POI,
			// matching the range RIDS uses.
			if (Physics.Raycast(ray, out hit, Mathf.Infinity, 1<<(Layers[4] & 31))) {
				//Get the distance between the hit and the player so that we can filter it out...
				distCheck = (hit.collider.transform.position - PlayerPos).magnitude;
				//Filter out the hit based on the range of the radar
				if ((hit.collider.GetComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID).IsPOI || distCheck < RadarRange[2]) {
					if (SelectedTarget[0])
						SelectedTargetRID.IsPlayerTarget = false;
					SelectedTarget[0] = hit.transform;
					SetTarget();
				}
			}

			//HUD Ray
			if (SetStatus[16]) {
				Ray hudRay = Cameras[2].ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(hudRay, out hit, Mathf.Infinity, 1<<(Layers[2] & 31))) {
					if (SelectedTarget[0])
						SelectedTargetRID.IsPlayerTarget = false;
					// HUD and radar icons carry FX_3DRadar_Info, and its ThisParent becomes the
					// target.
					SelectedTarget[0] = (hit.collider.GetComponent(typeof(FX_3DRadar_Info)) as FX_3DRadar_Info).ThisParent;
					SetTarget();
				}
			}

			//Radar Camera 1 Ray
			if (SetStatus[17]) {
				Ray radarCamRay = Cameras[1].ScreenPointToRay(Input.mousePosition);
				if (Physics.Raycast(radarCamRay, out hit, Mathf.Infinity, 1<<(Layers[1] & 31))) {
					if (SelectedTarget[0])
						SelectedTargetRID.IsPlayerTarget = false;
					SelectedTarget[0] = (hit.collider.GetComponent(typeof(FX_3DRadar_Info)) as FX_3DRadar_Info).ThisParent;
					SetTarget();
				}
			}
		}
	}
	
	#endregion

	#region Tools

	/// <summary>
	/// Does nothing when SelectedTarget[0] is empty. The old subcomponent is cleared because it
	/// belonged to the previous target. The class and IFF caches are refreshed so RIDS sees no
	/// change. ApplyDamage is sent with 0, and no error is raised if nothing handles it.
	/// </summary>
	public virtual void SetTarget() {
		if (SelectedTarget[0]) {
			PlaySelectSound();
			ClearSubC();
			SelectedTargetRID = SelectedTarget[0].GetComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID;
			SelectedTargetRID.IsPlayerTarget = true;
			SetTextureOffset(SelectedTargetRID.ThisClass[0], SelectedTargetRID.ThisClass[1] + 9, HUD_TSB_ID[0].gameObject, 32);
			if (SetStatus[9])
				RigidBodys[1] = SelectedTarget[0].rigidbody;
			if (SetStatus[1])
				SetTextureOffset(SelectedTargetRID.ThisClass[0], SelectedTargetRID.ThisClass[1] + 9, HUD_TSB_ID[1].gameObject, 32);
			ThisClass[0] = SelectedTargetRID.ThisClass[0];
			ThisClass[1] = SelectedTargetRID.ThisClass[1];
			GetNewColor();

			SelectedTarget[0].SendMessage("ApplyDamage", 0f, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	#endregion

	#region Targeting Management System

	#region Aquicition 
	/// <summary>
	/// Clears first, so an empty list leaves nothing selected. Squared distances are compared,
	/// which avoids square roots.
	/// </summary>
	public virtual void ClosestTarget() {
		float SelectDist = Mathf.Infinity;
		ClearTarget();

		foreach (Transform Entity in TargetListAll) {
			float DistanceCheck = (Entity.position - PlayerPos).sqrMagnitude;
			if (DistanceCheck < SelectDist) {
				SelectedTarget[0] = Entity;
				SelectDist = DistanceCheck;
			}
		}
		SetTarget();
	}

	public virtual void NextTarget() {
		if (TargetListAll.Count > 0) {
			// Wraps forward. Example with 3 contacts: index 2 becomes 0. With an empty list,
			// SetTarget re-applies the current selection.
			ThisCurrentTarget.x = (ThisCurrentTarget.x + 1) % TargetListAll.Count;
			SelectedTarget[0] = TargetListAll[(int)ThisCurrentTarget.x];
		}
		SetTarget();
	}

	public virtual void PreviousTarget() {
		if (TargetListAll.Count > 0) {
			// Wraps backward. Example with 3 contacts: index 0 becomes 2, and 2 becomes 1. An
			// index past the end after removals restarts from the last entry.
			if (ThisCurrentTarget.x == 0 || ThisCurrentTarget.x > TargetListAll.Count)
				ThisCurrentTarget.x = TargetListAll.Count;
			if (ThisCurrentTarget.x > 0)
				ThisCurrentTarget.x--;
			SelectedTarget[0] = TargetListAll[(int)ThisCurrentTarget.x];
		}
		SetTarget();
	}
	#endregion

	#region Deselection 

	public virtual void ClearTarget() {
		if (SelectedTarget[0]) {
			// The sound comes first because PlayClearSound only plays while a target is set.
			PlayClearSound();
			SelectedTarget[0] = null;
		}
	}

	#endregion

	#region Sub Component 

	/// <summary>
	/// Rebuilds the list on each call from the target's direct children, since enumerating a
	/// Transform yields its immediate children, and keeps those tagged "Sub_Component".
	/// </summary>
	public virtual void FindSubComp() {
		if (SelectedTarget[0]) {
			SubComponentList.Clear();
			Transform[] SubComponentArray;
			IEnumerable EnumerableTransformGroup = SelectedTarget[0];

			//Convert component array to transform array
			SubComponentArray = EnumerableTransformGroup.Cast<Transform>()
				.Select(t => t)
				.ToArray();
			
			foreach (Transform SCheck in SubComponentArray)
				if (SCheck.tag == "Sub_Component")
					SubComponentList.Add(SCheck);
		}
	}
	
	public virtual void NextSubComp() {
		FindSubComp();
		if (SelectedTarget[0] && SubComponentList.Count > 0) {
			ThisCurrentTarget.y = (ThisCurrentTarget.y + 1) % SubComponentList.Count;
			SelectedTarget[1] = SubComponentList[(int)ThisCurrentTarget.y];
		}
	}
	
	public virtual void PreviousSubComp() {
		FindSubComp();
		if (SelectedTarget[0] && SubComponentList.Count > 0) {
			if (ThisCurrentTarget.y == 0 || ThisCurrentTarget.y > SubComponentList.Count)
				ThisCurrentTarget.y = SubComponentList.Count;
			if (ThisCurrentTarget.y > 0)
				ThisCurrentTarget.y--;
			SelectedTarget[1] = SubComponentList[(int)ThisCurrentTarget.y];
		}
	}
	
	public virtual void ClearSubC() {
		if (SelectedTarget[1]) {
			if (HUDEnabled[1]) {
				HUD_SC_TSB[0].renderer.enabled = false;
				if (SetStatus[1])
					HUD_SC_TSB[1].renderer.enabled = false;
				HUDEnabled[1] = false;
			}
			SelectedTarget[1] = null;
		}
	}
	#endregion

	#region Hostile Aquistion & Decon 
	/// <summary>
	/// Unlike ClosestTarget, this does not clear first. With no hostiles listed, the previous
	/// selection stays and SetTarget re-applies it.
	/// </summary>
	public virtual void ClosestHostile() {
		float SelectDist = Mathf.Infinity;

		foreach (Transform Entity in TargetListHostile) {
			float DistanceCheck = (Entity.position - PlayerPos).sqrMagnitude;
			if (DistanceCheck < SelectDist) {
				SelectedTarget[0] = Entity;
				SelectDist = DistanceCheck;
			}
		}

		SetTarget();
	}

	public virtual void NextHostile() {
		if (TargetListHostile.Count > 0) {
			// Shares ThisCurrentTarget.x with the all-contacts cycle, so switching between the two
			// starts at an index from the other list.
			ThisCurrentTarget.x = (ThisCurrentTarget.x + 1) % TargetListHostile.Count;
			SelectedTarget[0] = TargetListHostile[(int)ThisCurrentTarget.x];
		}
		SetTarget();
	}
	
	public virtual void PreviousHostile() {
		if (TargetListHostile.Count > 0) {
			if (ThisCurrentTarget.x == 0 || ThisCurrentTarget.x > TargetListHostile.Count)
				ThisCurrentTarget.x = TargetListHostile.Count;
			if (ThisCurrentTarget.x > 0)
				ThisCurrentTarget.x--;
			SelectedTarget[0] = TargetListHostile[(int)ThisCurrentTarget.x];
		}
		SetTarget();
	}
	#endregion

	#region Sound Playback 

	public virtual void PlaySelectSound() {
		if (RadarSounds[0] && SelectedTarget[0])
			audio.PlayOneShot(RadarSounds[0]);
	}

	public virtual void PlayClearSound() {
		if (RadarSounds[1] && SelectedTarget[0])
			audio.PlayOneShot(RadarSounds[1]);
	}
	
	public virtual void PlaySelectSCSound() {
		if (RadarSounds[0] && SelectedTarget[1])
			audio.PlayOneShot(RadarSounds[0]);
	}
	
	public virtual void PlayClearSCSound() {
		if (RadarSounds[1] && SelectedTarget[1])
			audio.PlayOneShot(RadarSounds[1]);
	}

	public virtual void PlayWarningSound() {
		if (RadarSounds[2])
			audio.PlayOneShot(RadarSounds[2]);
	}

	#endregion
	
	#endregion

	#region 2D vs 3D
	
	/// <summary>
	/// SetStatus[7] is the requested 2D state and SetStatus[8] the applied one, so each toggle
	/// moves the camera once. 2D looks straight down from the stored height, or from Per2D_Y in
	/// perspective mode. The overlay camera follows as a child, and ResetScale rebuilds the HUD for
	/// the new view.
	/// </summary>
	public virtual void Radar3D_2D() {
		if (!SetStatus[3]) {
			if (SetStatus[7] && !SetStatus[8]) {
				Cameras[0].transform.localPosition = new Vector3(0, Camera3DPos[0].y, 0);
				Cameras[0].transform.localEulerAngles = new Vector3(90, 0, 0);
				ResetScale();
				SetStatus[8] = true;
			} else if (!SetStatus[7] && SetStatus[8]) {
				Cameras[0].transform.localPosition = Camera3DPos[0];
				Cameras[0].transform.localEulerAngles = Camera3DPos[1];
				ResetScale();
				SetStatus[8] = false;
			}
		} else {
			if (SetStatus[7] && !SetStatus[8]) {
				Cameras[0].transform.localPosition = new Vector3(0, Per2D_Y, 0);
				Cameras[0].transform.localEulerAngles = new Vector3(90, 0, 0);
				ResetScale();
				SetStatus[8] = true;
			} else if (!SetStatus[7] && SetStatus[8]) {
				Cameras[0].transform.localPosition = Camera3DPos[0];
				Cameras[0].transform.localEulerAngles = Camera3DPos[1];
				ResetScale();
				SetStatus[8] = false;
			}
		}
	}
	
	#endregion
	
	#region IFF Colors...
	
	/// <summary>
	/// A code outside 0 to 7 returns the default colour, which is all zeros and so transparent
	/// black.
	/// </summary>
	public virtual Color GetIFFColor(int uIFF) {
		Color setColor = new Color();
		switch (uIFF) {
			case 0:
				setColor = ColorAbandoned;
				break;
			case 1:
				setColor = ColorNeutral;
				break;
			case 2:
				setColor = ColorFriendly;
				break;
			case 3:
				setColor = ColorHostile;
				break;
			case 4:
				setColor = ColorUnknown;
				break;
			case 5:
				setColor = ColorOwned;
				break;
			case 6:
				setColor = ColorNAV;
				break;
			case 7:
				setColor = ColorObjective;
				break;
		}
		return setColor;
	}
	
	/// <summary>
	/// Applies the IFF colour to every target marker, with alpha taken from HUDOpacity. It records
	/// the IFF in ThisClass[2] so RIDS repeats this only when the IFF changes.
	/// </summary>
	public virtual void GetNewColor() {
		Color setColor = GetIFFColor((int)SelectedTargetRID.IFF);

		//Setup the bSBID
		SetNewColor(HUD_TSB[0].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));
		SetNewColor(HUD_TLI[0].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));
		SetNewColor(HUD_SC_TSB[0].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));

		//Radar_TSB
		SetNewColor(Radar_TSB.gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[1]));

		//DIA[0]
		SetNewColor(HUD_DIA[0].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));

		//bSBID
		if (!HUDElements[3])
			SetNewColor(HUD_TSB_ID[0].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));
		else
			SetNewColor(HUD_TSB_ID[0].gameObject, new Color(setColor.r, setColor.g, setColor.b, 0));
		
		if (SetStatus[1]) {
			SetNewColor(HUD_TSB[1].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));
			SetNewColor(HUD_TLI[1].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));
			SetNewColor(HUD_SC_TSB[1].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));
			if (!HUDElements[3])
				SetNewColor(HUD_TSB_ID[1].gameObject, new Color(setColor.r, setColor.g, setColor.b, HUDOpacity[0]));
			else
				SetNewColor(HUD_TSB_ID[1].gameObject, new Color(setColor.r, setColor.g, setColor.b, 0));
		}
		ThisClass[2] = (int)SelectedTargetRID.IFF;
	}
	
	/// <summary>
	/// Fills the mesh's vertex colour array with one colour. MeshFilter.mesh gives this object its
	/// own mesh instance, so other quads are unaffected.
	/// </summary>
	public virtual void SetNewColor(GameObject ThisMesh, Color ThisColor) {
		Mesh ThisUVMesh = ((MeshFilter)ThisMesh.GetComponent(typeof(MeshFilter))).mesh;
		Vector3[] vertices = ThisUVMesh.vertices;
		Color[] colors = new Color[vertices.Length];

		for (int i = 0; i < vertices.Length; i++)
			colors[i] = ThisColor;

		ThisUVMesh.colors = colors;
	}
	
	#endregion

	#region Texture Atlasing

	/// <summary>
	/// Points a quad's four UVs at one TextureSize cell of the atlas, with uType as the column and
	/// uRank as the row, and v running negative downward from 0. Example: atlas 512 and size 64
	/// give cells of 0.125, so (1,1) spans u 0.125–0.25 and v −0.125 to −0.25.
	/// </summary>
	public virtual void SetTextureOffset(int uType, int uRank, GameObject ID_Transform, int TextureSize) {
		Vector2 AtlasTextureSize = new Vector2(RadarAtlasMaterial.GetTexture("_MainTex").width, RadarAtlasMaterial.GetTexture("_MainTex").height);
		Vector2 UVTextureSize2 = new Vector2(TextureSize / AtlasTextureSize.x, TextureSize / AtlasTextureSize.y);
		Mesh UVMesh = ((MeshFilter)ID_Transform.GetComponent(typeof(MeshFilter))).mesh as Mesh;
		Vector2[] newUV = new Vector2[4];

		newUV = UVMesh.uv;
		Vector2 Offset = new Vector2();

		if (uType > 0)
			Offset.x = uType * TextureSize / AtlasTextureSize.x;

		if (uRank > 0)
			Offset.y = uRank * TextureSize / AtlasTextureSize.y;

		// The UV order matches MakeQuad's vertices: bottom-left, top-left, bottom-right,
		// top-right.
		newUV[0] = new Vector2(Offset.x, 0 - (Offset.y + UVTextureSize2.y));
		newUV[1] = new Vector2(Offset.x, 0 - Offset.y);
		newUV[2] = new Vector2(Offset.x + UVTextureSize2.x, 0 - (Offset.y + UVTextureSize2.y));
		newUV[3] = new Vector2(Offset.x + UVTextureSize2.x, 0 - Offset.y);

		UVMesh.uv = newUV;
	}
	
	#endregion

	#region All Make Process'... 

	#region Make Tri
	/// <summary>
	/// Builds an apex-up triangle ThisScale units wide on a four-slot vertex array. The fourth
	/// vertex stays at the origin, and the unused last three indices form a zero-area triangle. It
	/// starts hidden.
	/// </summary>
	public virtual Transform MakeTri(string Name, float ThisScale, Transform ThisParent, int ThisLayer) {
		Transform NewQuad = new GameObject(Name).transform;
		Mesh NewMesh = ((MeshFilter)NewQuad.gameObject.AddComponent(typeof(MeshFilter))).mesh;

		ThisScale *= .5f;
		Vector3[] NewVertices = new Vector3[4];
		NewVertices[0] = new Vector3(-ThisScale, -ThisScale, 0);
		NewVertices[1] = new Vector3(0, ThisScale, 0);
		NewVertices[2] = new Vector3(ThisScale, -ThisScale, 0);

		Vector2[] NewUVs = new Vector2[4];
		NewUVs[0] = new Vector2(0, 0);
		NewUVs[1] = new Vector2(0, 1);
		NewUVs[2] = new Vector2(1, 0);
		NewUVs[3] = new Vector2(1, 1);

		int[] NewTriangles = new int[6];
		NewTriangles[0] = 0;
		NewTriangles[1] = 1;
		NewTriangles[2] = 2;

		NewMesh.vertices = NewVertices;
		NewMesh.uv = NewUVs;
		NewMesh.triangles = NewTriangles;
		NewQuad.gameObject.AddComponent(typeof(MeshRenderer));

		NewQuad.renderer.receiveShadows = false;
		NewQuad.renderer.castShadows = false;
		NewQuad.renderer.enabled = false;

		NewQuad.parent = ThisParent;
		NewQuad.gameObject.layer = ThisLayer;
		NewQuad.renderer.material = RadarAtlasMaterial;

		return NewQuad;
	}
	#endregion

	#region Make Bar
	/// <summary>
	/// Creates a rotated bar quad for one or both eyes and pins it to a screen anchor plus
	/// BarOffset. It then gives it either the default bar material with colours or a custom
	/// material.
	/// </summary>
	public virtual void BarSetup(int Bar, AnchorPos BA, string Name, int SizeX, int SizeY, Transform Parent) {
		float barDir = 0;
		switch (BarDirection[Bar]) {
			case barDirection.Horizontal_Left_Right:
				barDir = 0;
				break;
			case barDirection.Horizontal_Right_Left:
				barDir = 180;
				break;
			case barDirection.Vertical_Bottom_Top:
				barDir = 90;
				break;
			case barDirection.Vertical_Top_Bottom:
				barDir = 270;
				break;
		}

		if (SetStatus[1]) {
			if (SBRift[Bar] == sbRift.Single_Camera)
				StatusBar[Bar] = MakeQuad(Name, SizeX, SizeY, false, new Vector3(0, 0, barDir), null, Layers[2]);
			else if (SBRift[Bar] == sbRift.Left_Camera)
				StatusBar[Bar] = MakeQuad(Name, SizeX, SizeY, false, new Vector3(0, 0, barDir), null, Layers[3]);
			else {
				StatusBar[Bar] = MakeQuad(Name, SizeX, SizeY, false, new Vector3(0, 0, barDir), null, Layers[2]);
				StatusBar2[Bar] = MakeQuad(Name, SizeX, SizeY, false, new Vector3(0, 0, barDir), null, Layers[3]);
				StatusBar2[Bar].parent = Parent;
			}
		} else
			StatusBar[Bar] = MakeQuad(Name, SizeX, SizeY, false, new Vector3(0, 0, barDir), null, Layers[2]);
		StatusBar[Bar].parent = Parent;

		Vector2 AnchorPoint = new Vector2();
		switch (BA) {
			case AnchorPos.Bottom_Left:
				AnchorPoint = new Vector2(0, 0);
				break;
			case AnchorPos.Bottom_Center:
				AnchorPoint = new Vector2(Screen.width * .5f, 0);
				break;
			case AnchorPos.Bottom_Right:
				AnchorPoint = new Vector2(Screen.width, 0);
				break;
			
			case AnchorPos.Midle_Left:
				AnchorPoint = new Vector2(0, Screen.height * .5f);
				break;
			case AnchorPos.Midle_Center:
				AnchorPoint = new Vector2(Screen.width * .5f, Screen.height * .5f);
				break;
			case AnchorPos.Midle_Right:
				AnchorPoint = new Vector2(Screen.width, Screen.height * .5f);
				break;
			
			case AnchorPos.Top_Left:
				AnchorPoint = new Vector2(0, Screen.height);
				break;
			case AnchorPos.Top_Center:
				AnchorPoint = new Vector2(Screen.width * .5f, Screen.height);
				break;
			case AnchorPos.Top_Right:
				AnchorPoint = new Vector2(Screen.width, Screen.height);
				break;
		}

		// In second-camera mode, HUD camera 2 covers the right half of the screen, so its x is
		// shifted by that half. Example at 1920 wide: +960.
		if (SetStatus[1])
			if (SBRift[Bar] == sbRift.Single_Camera)
				StatusBar[Bar].position = Cameras[2].ScreenToWorldPoint(new Vector3(AnchorPoint.x + BarOffset[Bar].x + Screen.width * Cameras[2].rect.width + .5f, AnchorPoint.y + BarOffset[Bar].y, .9f));
			else if (SBRift[Bar] == sbRift.Left_Camera)
				StatusBar[Bar].position = Cameras[3].ScreenToWorldPoint(new Vector3(AnchorPoint.x + BarOffset[Bar].x + .5f, AnchorPoint.y + BarOffset[Bar].y, .9f));
			else {
				StatusBar[Bar].position = Cameras[2].ScreenToWorldPoint(new Vector3(AnchorPoint.x + BarOffset[Bar].x + Screen.width * Cameras[2].rect.width + .5f, AnchorPoint.y + BarOffset[Bar].y, .9f));
				StatusBar2[Bar].position = Cameras[3].ScreenToWorldPoint(new Vector3(AnchorPoint.x + BarOffset[Bar].x + .5f, AnchorPoint.y + BarOffset[Bar].y, .9f));
			}
		else
			StatusBar[Bar].position = Cameras[2].ScreenToWorldPoint(new Vector3(AnchorPoint.x + BarOffset[Bar].x + .5f, AnchorPoint.y + BarOffset[Bar].y, .9f));
		
		if (!BarCustom[Bar]) {
			StatusBar[Bar].renderer.material = Resources.Load("Materials/Status_Bar_Lte") as Material;
			//Set the shader material
			BarMaterial[Bar] = StatusBar[Bar].renderer.material;
			//Set status bar properties
			BarMaterial[Bar].SetColor("_BarColor", BarColor[Bar]);
			BarMaterial[Bar].SetColor("_BarBGColor", BarBGColor);
		} else {
			StatusBar[Bar].renderer.material = BarMatTemp[Bar];
			//Get the material so that we can set the barshader for it...
			BarMaterial[Bar] = StatusBar[Bar].renderer.material;
		}

		// The second-eye bar shares the first bar's material instance, so one colour or fill
		// change shows on both.
		if (SetStatus[1] && SBRift[Bar] == sbRift.Both)
			StatusBar2[Bar].renderer.sharedMaterial = BarMaterial[Bar];
		
		//If it's set to always on, then set it to visible...
		if (!IsTargetBar[Bar]) {
			StatusBar[Bar].renderer.enabled = true;
			if (SetStatus[1] && SBRift[Bar] == sbRift.Both)
				StatusBar2[Bar].renderer.enabled = true;
		}
	}
	#endregion

	#region Make Quad
	/// <summary>
	/// With CustomScale, the pixel size is converted to the overlay camera's units, where the
	/// viewport height is one unit. Example: screen 1080 and rect height 0.3 give 324 px, so 32 px
	/// becomes a half-size of about 0.049. Otherwise the size is used directly, since the HUD
	/// cameras map one unit to one pixel.
	/// </summary>
	public virtual Transform MakeQuad(string Name, int ThisScaleX, int ThisScaleY, bool CustomScale, Vector3 ThisRotation, Transform ThisParent, int ThisLayer) {
		Transform NewQuad = new GameObject(Name).transform;
		float ThisScaleInZ;
		float ThisScaleZ;
		Mesh NewMesh = ((MeshFilter)NewQuad.gameObject.AddComponent(typeof(MeshFilter))).mesh;
		if (CustomScale) {
			ThisScaleInZ = 1 / (Screen.height * Cameras[1].rect.height / ThisScaleX) * .5f;
			ThisScaleZ = 1 / (Screen.height * Cameras[1].rect.height / ThisScaleY) * .5f;
		} else {
			ThisScaleInZ = ThisScaleX * .5f;
			ThisScaleZ = ThisScaleY * .5f;
		}

		Vector3[] NewVertices = new Vector3[4]{
			new Vector3(-ThisScaleInZ, -ThisScaleZ, 0),
			new Vector3(-ThisScaleInZ, ThisScaleZ, 0),
			new Vector3(ThisScaleInZ, -ThisScaleZ, 0),
			new Vector3(ThisScaleInZ, ThisScaleZ, 0)
		};

		Vector2[] NewUVs = new Vector2[4]{
			new Vector2(0, 0),
			new Vector2(0, 1),
			new Vector2(1, 0),
			new Vector2(1, 1)
		};

		int[] NewTriangles = new int[6]{
			0, 1, 2,
			2, 1, 3
		};

		NewMesh.vertices = NewVertices;
		NewMesh.uv = NewUVs;
		NewMesh.triangles = NewTriangles;
		NewQuad.gameObject.AddComponent(typeof(MeshRenderer));

		NewQuad.renderer.receiveShadows = false;
		NewQuad.renderer.castShadows = false;
		// Hidden at creation unless a target is already selected.
		if (!SelectedTarget[0])
			NewQuad.renderer.enabled = false;

		NewQuad.eulerAngles = ThisRotation;
		NewQuad.parent = ThisParent;
		NewQuad.gameObject.layer = ThisLayer;

		NewQuad.renderer.sharedMaterial = RadarAtlasMaterial;

		return NewQuad;
	}
	#endregion

	#region Make VFB
	/// <summary>
	/// Builds a unit box open at both z ends: 24 vertices are set, but only the four side faces are
	/// indexed. Its x is stretched by the screen aspect and given a MeshCollider, and its scale is
	/// stored so IndicatorPositions can aim edge rays at it. Example at 1920×1080:
	/// VFBounds[0]=1.778.
	/// </summary>
	public virtual void MakeVFB(string Name, Transform ThisParent, int ThisLayer) {
		Transform NewVFB = new GameObject(Name).transform;
		Mesh NewMesh = ((MeshFilter)NewVFB.gameObject.AddComponent(typeof(MeshFilter))).mesh;
		//Vertices
		Vector3[] NewVertices = new Vector3[24];
		NewVertices[0] = new Vector3(-.5f, .5f, .5f);
		NewVertices[1] = new Vector3(-.5f, .5f, -.5f);
		NewVertices[2] = new Vector3(.5f, .5f, .5f);
		NewVertices[3] = new Vector3(.5f, .5f, -.5f);
		
		NewVertices[4] = new Vector3(-.5f, -.5f, -.5f);
		NewVertices[5] = new Vector3(-.5f, -.5f, .5f);
		NewVertices[6] = new Vector3(.5f, -.5f, -.5f);
		NewVertices[7] = new Vector3(.5f, -.5f, .5f);
		
		NewVertices[8] = new Vector3(-.5f, -.5f, .5f);
		NewVertices[9] = new Vector3(-.5f, -.5f, -.5f);
		NewVertices[10] = new Vector3(-.5f, .5f, .5f);
		NewVertices[11] = new Vector3(-.5f, .5f, -.5f);
		
		NewVertices[12] = new Vector3(.5f, -.5f, -.5f);
		NewVertices[13] = new Vector3(.5f, -.5f, .5f);
		NewVertices[14] = new Vector3(.5f, .5f, -.5f);
		NewVertices[15] = new Vector3(.5f, .5f, .5f);
		
		NewVertices[16] = new Vector3(-.5f, .5f, -.5f);
		NewVertices[17] = new Vector3(-.5f, -.5f, -.5f);
		NewVertices[18] = new Vector3(.5f, .5f, -.5f);
		NewVertices[19] = new Vector3(.5f, -.5f, -.5f);
		
		NewVertices[20] = new Vector3(-.5f, -.5f, .5f);
		NewVertices[21] = new Vector3(-.5f, .5f, .5f);
		NewVertices[22] = new Vector3(.5f, -.5f, .5f);
		NewVertices[23] = new Vector3(.5f, .5f, .5f);

		Vector2[] NewUVs = new Vector2[16];
		NewUVs[0] = new Vector2(0, 0);
		NewUVs[1] = new Vector2(0, 1);
		NewUVs[2] = new Vector2(1, 0);
		NewUVs[3] = new Vector2(1, 1);

		NewUVs[4] = new Vector2(0, 0);
		NewUVs[5] = new Vector2(0, 1);
		NewUVs[6] = new Vector2(1, 0);
		NewUVs[7] = new Vector2(1, 1);

		NewUVs[8] = new Vector2(0, 0);
		NewUVs[9] = new Vector2(0, 1);
		NewUVs[10] = new Vector2(1, 0);
		NewUVs[11] = new Vector2(1, 1);

		NewUVs[12] = new Vector2(0, 0);
		NewUVs[13] = new Vector2(0, 1);
		NewUVs[14] = new Vector2(1, 0);
		NewUVs[15] = new Vector2(1, 1);

		int[] NewTriangles = new int[24]{
			0, 1, 2,
			2, 1, 3,
			
			4, 5, 6,
			6, 5, 7,
			
			8, 9, 10,
			10, 9, 11,
			
			12, 13, 14,
			14, 13, 15
		};

		NewMesh.vertices = NewVertices;
		NewMesh.triangles = NewTriangles;

		NewVFB.parent = ThisParent;
		NewVFB.localPosition = Vector3.zero;

		float adjYScale = NewVFB.localScale.x * ((Screen.width * 1f) / Screen.height);
		Vector3 ThisScale = NewVFB.localScale;
		ThisScale.x = adjYScale;
		NewVFB.localScale = ThisScale;

		NewVFB.gameObject.AddComponent(typeof(MeshCollider));
		NewVFB.gameObject.layer = ThisLayer;

		VFBounds[0] = NewVFB.localScale.x;
		VFBounds[1] = NewVFB.localScale.y;
	}
	#endregion

	#region Make 3D Elements
	/// <summary>
	/// Builds the HUD holder, the HUD cameras and every marker quad beneath it. ResetScale destroys
	/// the holder by its name and calls this again, so every object here is rebuilt on a resize.
	/// </summary>
	public virtual void CreateHUD() {
		int i;
		Vector3 IPos0;
		Vector3 IRot0;
		Vector3 IGot;
		//Object holder
		Transform HUDCam = new GameObject("GUI_HUD_Icons").transform;
		HUDCam.parent = transform;
		
		//HUD/GUI Camera 1
		Cameras[2] = new GameObject("HUD / GUI Camera").AddComponent(typeof(Camera)) as Camera;
		Cameras[2].gameObject.AddComponent(typeof(GUILayer));
		Cameras[2].transform.parent = HUDCam;
		Cameras[2].transform.localPosition = Vector3.zero;
		Cameras[2].transform.localEulerAngles = Vector3.zero;
		Cameras[2].clearFlags = CameraClearFlags.Depth;
		Cameras[2].depth = Cameras[1].depth + 1;
		Cameras[2].fieldOfView = Cameras[4].fieldOfView;
		Cameras[2].renderingPath = RenderingPath.Forward;
		Cameras[2].cullingMask = 1<<(Layers[2] & 31);
		Cameras[2].isOrthoGraphic = true;
		// Half the screen height as orthographic size makes one world unit equal one screen pixel.
		Cameras[2].orthographicSize = Screen.height * .5f;
		
		//LBLOCK FOR THE 2nd 3D HUD CAMERA
		if (SetStatus[1]) {
			Cameras[3] = new GameObject("HUD / GUI Camera 2").AddComponent(typeof(Camera)) as Camera;
			Cameras[3].gameObject.AddComponent(typeof(GUILayer));
			Cameras[3].transform.parent = HUDCam;
			Cameras[3].transform.localPosition = Vector3.zero;
			Cameras[3].transform.localEulerAngles = Vector3.zero;
			Cameras[3].clearFlags = CameraClearFlags.Depth;
			Cameras[3].depth = Cameras[2].depth;
			Cameras[3].fieldOfView = Cameras[4].fieldOfView;
			Cameras[3].renderingPath = RenderingPath.Forward;
			Cameras[3].cullingMask = 1 << (Layers[3] & 31);
			Cameras[3].isOrthoGraphic = true;
			Cameras[3].orthographicSize = Screen.height * .5f;
			// In second-camera mode, camera 3 takes the left half of the screen and camera 2 the
			// right half.
			Cameras[3].rect = new Rect(0, Cameras[3].rect.y, .5f, Cameras[3].rect.height);
			Cameras[2].rect = new Rect(.5f, Cameras[2].rect.y, .5f, Cameras[2].rect.height);
		}
		
		//DIA
		HUD_DIA[1] = new GameObject("HUD_DIA[1]").transform;
		HUD_DIA[1].position = new Vector3(1, 0, 1);
		HUD_DIA[1].eulerAngles = new Vector3(0, -90, 0);
		HUD_DIA[1].parent = HUDCam;
		
		HUD_DIA[0] = MakeTri("HUD_DIA[0]", 12, HUD_DIA[1], Layers[2]);
		HUD_DIA[0].localPosition = new Vector3(0, 0, DIARadius);
		SetTextureOffset(14, 15, HUD_DIA[0].gameObject, 32);
		
		//Position for WorldToScreen Calculation
		IPos0 = Cameras[4].transform.position;
		IRot0 = Cameras[4].transform.eulerAngles;
		Cameras[4].transform.position = Vector3.zero;
		Cameras[4].transform.eulerAngles = Vector3.zero;
		IGot = Cameras[2].WorldToScreenPoint(HUD_DIA[0].position);
		DIAdisableAngle = (int)Vector3.Angle(Cameras[4].ScreenToWorldPoint(IGot), new Vector3(0, 0, 1));
		Cameras[4].transform.position = IPos0;
		Cameras[4].transform.eulerAngles = IRot0;
		
		//TargetSelectBox
		HUD_TSB[0] = MakeQuad("HUD_TSB", 64, 64, false, Vector3.zero, HUDCam, Layers[2]);
		SetTextureOffset(0, 0, HUD_TSB[0].gameObject, 64);
		
		//LBLOCK FOR THE 2nd 3D HUD CAMERA
		if (SetStatus[1]) {
			HUD_TSB[1] = MakeQuad("HUD_TSB", 64, 64, false, Vector3.zero, HUDCam, Layers[3]);
			SetTextureOffset(0, 0, HUD_TSB[1].gameObject, 64);
		}
		
		//TargetSelectIdentifier
		HUD_TSB_ID[0] = MakeQuad("HUD_TSB_ID", 32, 32, false, Vector3.zero, HUDCam, Layers[2]);
		
		//LBLOCK FOR THE 2nd 3D HUD CAMERA
		if (SetStatus[1])
			HUD_TSB_ID[1] = MakeQuad("HUD_TSB_ID", 32, 32, false, Vector3.zero, HUDCam, Layers[3]);
		
		//Sub Comp Targeting
		HUD_SC_TSB[0] = MakeQuad("HUD_SC_TSB", 64, 64, false, Vector3.zero, HUDCam, Layers[2]);
		SetTextureOffset(0, 1, HUD_SC_TSB[0].gameObject, 64);
		
		//LBLOCK FOR THE 2nd 3D HUD CAMERA
		if (SetStatus[1]) {
			HUD_SC_TSB[1] = MakeQuad("HUD_SC_TSB", 64, 64, false, Vector3.zero, HUDCam, Layers[3]);
			SetTextureOffset(0, 1, HUD_SC_TSB[1].gameObject, 64);
		}
		//LBLOCK FOR NAV
		HUD_NAV[0] = MakeQuad("HUD_NAV", 64, 64, false, Vector3.zero, HUDCam, Layers[2]);
		SetTextureOffset(2, 1, HUD_NAV[0].gameObject, 64);
		SetNewColor(HUD_NAV[0].gameObject, ColorNAV);
		if (SetStatus[1]) {
			HUD_NAV[1] = MakeQuad("HUD_NAV", 64, 64, false, Vector3.zero, HUDCam, Layers[3]);
			SetTextureOffset(2, 1, HUD_NAV[1].gameObject, 64);
			SetNewColor(HUD_NAV[1].gameObject, ColorNAV);
		}
		//LBLOCK FOR Target Line Indicator
		HUD_TLI[0] = MakeQuad("HUD_TLI", 64, 64, false, Vector3.zero, HUDCam, Layers[2]);
		SetTextureOffset(1, 1, HUD_TLI[0].gameObject, 64);
		if (SetStatus[1]) {
			HUD_TLI[1] = MakeQuad("HUD_TLI", 64, 64, false, Vector3.zero, HUDCam, Layers[3]);
			SetTextureOffset(1, 1, HUD_TLI[1].gameObject, 64);
		}
		//LBLOCK FOR True RID Labelling
		Radar_TSB = MakeQuad("Radar_TSB", RIDSizeOverride[0], RIDSizeOverride[0], true, new Vector3(Cameras[1].transform.eulerAngles.x, 0, 0), HUDCam, Layers[1]);
		SetTextureOffset(0, 8, Radar_TSB.gameObject, 32);

		//LBLOCK FOR STATUS BAR SYSTEM
		if (SetStatus[20]) {
			//Create the materials...
			BarMaterial = new Material[IsTargetBar.Length];
			//Assign the bar positions
			BarPos = new Vector2[IsTargetBar.Length];
			//Create the bars
			StatusBar = new Transform[IsTargetBar.Length];
			//Create second cam rift
			if (SetStatus[1])
				StatusBar2 = new Transform[IsTargetBar.Length];
			for (i = 0; i < StatusBar.Length; i++)
				BarSetup(i, BarAnchor[i], BarName[i], (int)BarSize[i].x, (int)BarSize[i].y, HUDCam);
		}

		MakeVFB("VFB", HUDCam, Layers[2]);
	}
	#endregion

	#region ResetScale
	/// <summary>
	/// Records the new screen size and rebuilds the HUD. It then re-applies the selected target's
	/// icon and colour, has every RID in the scene rescale, and re-shows the NAV marker, since
	/// fresh quads start hidden.
	/// </summary>
	public virtual void ResetScale() {
		ScreenSize = new Vector2(Screen.width, Screen.height);

		//Destory Reference Object
		Destroy(GameObject.Find("GUI_HUD_Icons"));
		// VDIScale is one pixel in overlay-camera units. Example: 1080 × 0.3 = 324 gives about
		// 0.00154, multiplied by RIDSizeOverride[1] in render-texture mode.
		if (RadarPos == radarPos.Render_To_Texture_Unity_Pro)
			VDIScale = 1 / (Screen.height * Cameras[1].rect.height / 1) * .5f * RIDSizeOverride[1];
		else
			VDIScale = 1 / (Screen.height * Cameras[1].rect.height / 1) * .5f;
		//Create HUD Reference Object
		CreateHUD();

		if (SelectedTarget[0]) {
			SelectedTargetRID = SelectedTarget[0].GetComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID;
			SetTextureOffset(SelectedTargetRID.ThisClass[0], SelectedTargetRID.ThisClass[1] + 9, HUD_TSB_ID[0].gameObject, 32);
			if (SetStatus[1])
				SetTextureOffset(SelectedTargetRID.ThisClass[0], SelectedTargetRID.ThisClass[1] + 9, HUD_TSB_ID[1].gameObject, 32);
			GetNewColor();
		}

		GameObject[] GetAllObjects = (GameObject[])FindObjectsOfType(typeof(GameObject));
		//Reset Scale in VDI
		foreach (GameObject AllObjects in GetAllObjects)
			if (AllObjects.GetComponent(typeof(FX_3DRadar_RID)))
				(AllObjects.GetComponent(typeof(FX_3DRadar_RID)) as FX_3DRadar_RID).ResetScale();

		if (NavList.Length > 0) { 
			HUD_NAV[0].renderer.enabled = true;
			if (SetStatus[1])
				HUD_NAV[1].renderer.enabled = true;
		}
	}
	#endregion

	#endregion

	#endregion

	#endregion
}
