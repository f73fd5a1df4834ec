/*
 * Music volume and mute state live in static fields, so they carry across scene loads and are
 * shared by every instance. Start applies them to this object's AudioSource and to the slider.
 * MusicVol reads the slider through UIProgressBar.current. MusicSwitch toggles mute, hides the
 * slider while muted and restores the saved level on unmute.
 */
#pragma warning disable 109
using System;
using UnityEngine;

	[Serializable]
	public class MusicVolumeCMD : MonoBehaviour
	{
		[NonSerialized]
		public static float MusicVolSlider = 0.3f;

		[NonSerialized]
		public static bool MusicMuted;

		public GameObject MusicSlider;

		public UIScrollBar MusicV;

		public MusicVolumeCMD()
		{
		}

		public virtual void Start()
		{
			// Ignoring listener volume keeps music audible when AudioListener.volume is set to 0,
			// as the demo mode does.
			audio.ignoreListenerVolume = true;
			audio.volume = MusicVolSlider;
			MusicV = (UIScrollBar)((object)(MusicSlider.GetComponent(typeof(UIScrollBar)) as UIScrollBar));
			((UISlider)(MusicV)).sliderValue = MusicVolSlider;
			if (MusicMuted)
			{
				audio.volume = (float)0;
				MusicMuted = true;
				MusicSlider.SetActive(false);
			}

		}

		public virtual void MusicVol()
		{
			audio.volume = UIProgressBar.current.value;
			// The stored level is what MusicSwitch restores after unmuting.
			MusicVolSlider = UIProgressBar.current.value;
		}

		public virtual void MusicSwitch()
		{
			if ((MusicMuted == false))
			{
				audio.volume = (float)0;
				MusicMuted = true;
				MusicSlider.SetActive(false);
			}
			else if (MusicMuted == true)
			{
				audio.volume = MusicVolSlider;
				MusicMuted = false;
				MusicSlider.SetActive(true);
			}

		}

		public virtual void Main()
		{
		}
	}
	#pragma warning restore 109
