/*
 * The radar ID of one contact. In Start it finds the FX_3DRadar_Mgr, files its object in the
 * manager's target lists under its IFF (AddToList) and makes its blip: an icon quad of the radar
 * atlas (column ThisClass[0], row ThisClass[1] + 9, as on the HUD) tinted with the IFF colour,
 * under the manager's RadarTags. Each LateUpdate places the blip in the radar at the contact's
 * position relative to the player, the radar range reaching the radar's rim (0.5 units from
 * _Radar2013's centre). It shows while the contact is in range, or at any range for a point of
 * interest or nav point, which then sit on the rim; with the manager's FilterHostile only hostile
 * blips and the target's stay. The selected target also carries the manager's Radar_TSB frame.
 * An IFF change moves the contact to the matching list and recolours the blip.
 * The player's own ID (IsPlayer, or the manager's _Player) is neither listed nor drawn.
 * DestroyThis takes the contact out of every list and destroys it; a nav point loses only its
 * RID, since the manager keeps walking its route. A contact destroyed any other way leaves the
 * lists in OnDestroy.
 */
using UnityEngine;

[System.Serializable]
public class FX_3DRadar_RID : MonoBehaviour
{
	public iff IFF;							// Allegiance; its index picks the target list and the colour
	public int[] ThisClass = new int[2];	// Atlas column and row of the contact's icon
	public bool IsPOI;						// Point of interest: shown and selectable at any range
	public bool IsPlayerTarget;				// Set by the manager while this contact is its target
	public bool IsNAV;						// Set by the manager on the current nav point
	public bool IsPlayer;					// The player's own ID; Health1 then fills the player's bars

	private FX_3DRadar_Mgr FXRM;
	private Transform Blip;
	private int ListedIFF = -1;				// IFF the contact is filed under, -1 while not filed

	public virtual void Start()
	{
		FXRM = (FX_3DRadar_Mgr)FindObjectOfType(typeof(FX_3DRadar_Mgr));
		if (transform == FXRM.Transforms[0])
			IsPlayer = true;
		if (IsPlayer)
			return;
		if (IsNAV)
			IFF = iff.NAV;
		MakeBlip();
		Register();
	}

	public virtual void LateUpdate()
	{
		if (!Blip)
			return;
		if ((int)IFF != ListedIFF)
		{
			FXRM.RemoveFromList(transform);
			Register();
		}

		Transform player = FXRM.Transforms[0];
		Vector3 relPos = Quaternion.Inverse(player.rotation) * (transform.position - player.position);
		bool inRange = relPos.sqrMagnitude < FXRM.RadarRange[1];
		// RadarRange[2] is the zoomed range; it maps to 0.5, the radar's radius. For example, a
		// contact 50 units ahead with range 100 sits 0.25 ahead of the radar's centre.
		relPos = relPos / FXRM.RadarRange[2] * .5f;
		if (!inRange)
			relPos = relPos.normalized * .5f;
		Blip.position = FXRM.Transforms[1].TransformPoint(relPos);
		Blip.renderer.enabled = (inRange || IsPOI || IsNAV) && (!FXRM.FilterHostile || IFF == iff.Hostile || IsPlayerTarget);

		if (IsPlayerTarget)
			FXRM.Radar_TSB.position = Blip.position;
	}

	// Rebuilds the blip for the present screen size; the manager calls this after a resize.
	public virtual void ResetScale()
	{
		if (!Blip)
			return;
		Destroy(Blip.gameObject);
		MakeBlip();
		FXRM.SetNewColor(Blip.gameObject, BlipColor());
	}

	public virtual void DestroyThis()
	{
		Leave();
		if (IsNAV)
			Destroy(this);
		else
			Destroy(gameObject);
	}

	public virtual void OnDestroy()
	{
		Leave();
	}

	private void MakeBlip()
	{
		int size = FXRM.RIDSizeOverride[0];
		Blip = FXRM.MakeQuad("RID " + name, size, size, true, new Vector3(FXRM.Cameras[1].transform.eulerAngles.x, 0, 0), FXRM.transform.Find("RadarTags"), FXRM.Layers[1]);
		FXRM.SetTextureOffset(ThisClass[0], ThisClass[1] + 9, Blip.gameObject, 32);
		// A trigger the size of the quad lets the manager's radar-camera click find this contact.
		SphereCollider hitArea = (SphereCollider)Blip.gameObject.AddComponent(typeof(SphereCollider));
		hitArea.isTrigger = true;
		hitArea.radius = size * .5f / (Screen.height * FXRM.Cameras[1].rect.height);
		((FX_3DRadar_Info)Blip.gameObject.AddComponent(typeof(FX_3DRadar_Info))).ThisParent = transform;
	}

	private void Register()
	{
		FXRM.AddToList((int)IFF, transform);
		ListedIFF = (int)IFF;
		FXRM.SetNewColor(Blip.gameObject, BlipColor());
	}

	private Color BlipColor()
	{
		Color iffColor = FXRM.GetIFFColor((int)IFF);
		return new Color(iffColor.r, iffColor.g, iffColor.b, FXRM.HUDOpacity[2]);
	}

	private void Leave()
	{
		if (Blip)
			Destroy(Blip.gameObject);
		Blip = null;
		if (ListedIFF >= 0 && FXRM)
			FXRM.RemoveFromList(transform);
		ListedIFF = -1;
	}
}
