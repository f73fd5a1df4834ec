/*
 * Fills the profile screen labels from values saved in PlayerPrefs, and Continue loads the main
 * menu. Flight time is stored in seconds and shown as minutes:seconds under an hour, otherwise as
 * hours:minutes:seconds.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class Profile : MonoBehaviour
{
    [System.NonSerialized]
    public static int FlightTime;
    [System.NonSerialized]
    public static int AllEnemiesDestroyed;
    [System.NonSerialized]
    public static int AllEnemyStructures;
    [System.NonSerialized]
    public static int AllLivesLost;
    [System.NonSerialized]
    public static int GameScore;
    public UILabel RankLBL;
    public UILabel FTimeLBL;
    public UILabel EDestroyedLBL;
    public UILabel FLostLBL;
    public UILabel LLostLBL;
    public UILabel GScoreLBL;

    public Profile()
    {
    }

    public new virtual void Start()
    {
        RankLBL.text = RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetString("Rank"));
        // The static FlightTime and AllLivesLost are overwritten here from the saved totals.
        FlightTime = PlayerPrefs.GetInt("TOTALTIME");
        AllLivesLost = PlayerPrefs.GetInt("LIVESLOST");
        int hh = FlightTime / 3600;
        // mm holds total minutes, not minutes within the hour, so the long format subtracts whole
        // hours. For example, 3725 seconds gives hh 1, mm 62 and ss 5 and shows 01:02:05, while
        // 125 seconds shows 02:05.
        int mm = FlightTime / 60;
        int ss = FlightTime % 60;
        string value;
        if (mm < 60)
            value = string.Format("{0:00}:{1:00}", mm, ss);
        else
            value = string.Format("{0:00}:{1:00}:{2:00}", hh, mm - 60 * hh, ss);
        FTimeLBL.text = RuntimeServices.op_Addition(string.Empty, value);
        EDestroyedLBL.text = RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("TOTALENEMIES"));
        // The FLostLBL label shows the saved structure total.
        FLostLBL.text = RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("TOTALSTRUCTURES"));
        LLostLBL.text = RuntimeServices.op_Addition(string.Empty, AllLivesLost);
        GScoreLBL.text = RuntimeServices.op_Addition(string.Empty, PlayerPrefs.GetInt("HIGHSCORE"));
    }

    public virtual void Continue()
    {
        Application.LoadLevel("MainMenu");
    }
}
