/*
 * Places this object's camera viewport, used as a radar, in the upper right of the screen,
 * choosing its left edge from the resolution once at start. Exact resolutions are tested first,
 * then width ranges, then a catch-all for larger screens. A screen matching none keeps the
 * camera's existing rect.
 */
using System;
[Serializable]
public class scriptRadarCamAdjust : UnityEngine.MonoBehaviour
{
	public float srX;

	public float srY;

	public scriptRadarCamAdjust()
	{
	}

	public virtual void Start()
	{
		if (UnityEngine.Screen.width == 1196 && UnityEngine.Screen.height == 720)
		{
			// Rect values are viewport fractions: here the radar spans x 0.7915 to 0.9415 and y
			// 0.64 to 0.935 of the screen.
			this.camera.rect = new UnityEngine.Rect(0.7915f, 0.64f, 0.15f, 0.295f);
		}
		else
		{
			if (UnityEngine.Screen.width == 1280 && UnityEngine.Screen.height == 720)
			{
				this.camera.rect = new UnityEngine.Rect(0.7675f, 0.64f, 0.15f, 0.295f);
			}
			else
			{
				if (UnityEngine.Screen.width == 1280 && UnityEngine.Screen.height == 736)
				{
					this.camera.rect = new UnityEngine.Rect(0.775f, 0.64f, 0.15f, 0.295f);
				}
				else
				{
					if (UnityEngine.Screen.width == 1280 && UnityEngine.Screen.height == 752)
					{
						this.camera.rect = new UnityEngine.Rect(0.782f, 0.64f, 0.15f, 0.295f);
					}
					else
					{
						if (UnityEngine.Screen.width == 1280 && UnityEngine.Screen.height == 768)
						{
							this.camera.rect = new UnityEngine.Rect(0.790225f, 0.64f, 0.15f, 0.295f);
						}
						else
						{
							if (UnityEngine.Screen.width == 1280 && UnityEngine.Screen.height == 800)
							{
								this.camera.rect = new UnityEngine.Rect(0.8055f, 0.64f, 0.15f, 0.295f);
							}
							else
							{
								if (UnityEngine.Screen.width == 1920 && UnityEngine.Screen.height == 1200)
								{
									this.camera.rect = new UnityEngine.Rect(0.805f, 0.64f, 0.15f, 0.295f);
								}
								else
								{
									if (UnityEngine.Screen.width == 960 && UnityEngine.Screen.height == 600)
									{
										this.camera.rect = new UnityEngine.Rect(0.805f, 0.64f, 0.15f, 0.295f);
									}
									else
									{
										// Range tests come after the exact sizes so those win:
										// 1196×720 also falls in this range but gets 0.7915, not
										// 0.782.
										if (UnityEngine.Screen.width >= 1024 && UnityEngine.Screen.width < 1280 && UnityEngine.Screen.height >= 600)
										{
											this.camera.rect = new UnityEngine.Rect(0.782f, 0.64f, 0.15f, 0.295f);
										}
										else
										{
											if (UnityEngine.Screen.width >= 800 && UnityEngine.Screen.width < 854 && UnityEngine.Screen.height >= 480)
											{
												this.camera.rect = new UnityEngine.Rect(0.79f, 0.64f, 0.15f, 0.295f);
											}
											else
											{
												// Catches any screen at least 854 wide and 480 high
												// not matched above; e.g. 1366×768 gets 0.7675.
												if (UnityEngine.Screen.width >= 854 && UnityEngine.Screen.height >= 480)
												{
													this.camera.rect = new UnityEngine.Rect(0.7675f, 0.64f, 0.15f, 0.295f);
												}
												else
												{
													if (UnityEngine.Screen.width == 480 && UnityEngine.Screen.height == 320)
													{
														// Only this small screen gets a slightly wider,
														// shorter radar.
														this.camera.rect = new UnityEngine.Rect(0.799f, 0.646f, 0.17f, 0.28f);
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Copies the current screen size into srX and srY on every GUI event and sets red as the GUI
	/// colour for drawing after it.
	/// </summary>
	public virtual void OnGUI()
	{
		this.srX = (float)UnityEngine.Screen.width;
		this.srY = (float)UnityEngine.Screen.height;
		UnityEngine.GUI.color = UnityEngine.Color.red;
	}

	public virtual void Main()
	{
	}
}
