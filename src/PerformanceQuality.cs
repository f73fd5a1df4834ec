using UnityEngine;

[System.Serializable]
public class PerformanceQuality : MonoBehaviour
{
    public PerformanceQuality()
    {
    }

    public new virtual void Start()
    {
        AutoQualitySettings();
    }

    public new virtual void Update()
    {
    }

    /* Driver to determine the optimal quality setting based on machine specs.  Low end machines are identified by Processer Count and RAM
        Threshold values assigned/added in here can change the quality settings for players.
        */
    public virtual void AutoQualitySettings()
    {
        int systemMemory = SystemInfo.systemMemorySize;
        int cpuCoreCount = SystemInfo.processorCount;
        // Quality level indices follow the project's quality list order.
        if (cpuCoreCount == 1)
            {
                if (systemMemory < 700)
                    QualitySettings.SetQualityLevel(3, true);
                // Memory of exactly 700 MB matches neither test, so the quality level is left
                // unchanged.
                if (systemMemory > 700)
                    QualitySettings.SetQualityLevel(2, true);
            }
        // Core counts other than 1 or 2 and more, such as 0, also leave quality unchanged.
        if (cpuCoreCount >= 2)
            {
                if (systemMemory < 700)
                    QualitySettings.SetQualityLevel(2, true);
                if (systemMemory > 700)
                    QualitySettings.SetQualityLevel(0, true);
            }
    }
}
