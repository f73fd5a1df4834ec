/*
 * Decides at scene start whether a mission button is unlocked by comparing saved progress for its
 * flagged campaign with its mission number, then hides the padlock and shows any saved medal.
 */
using UnityEngine;

[System.Serializable]
public class MissionLock : MonoBehaviour
{
    public int MyMissionNumber;
    public GameObject MyPadlock;
    public GameObject MyMedal;

    public bool C1;
    public bool C2;
    public bool D1;

    /// <summary>
    /// Stays true unless one of the progress checks in Start passes.
    /// </summary>
    public bool Locked = true;

    public virtual void Start()
    {
        // C2 is tested only when the C1 test fails, while D1 is tested separately; e.g. with C1
        // set and saved C1 progress 4, missions 1 to 4 unlock.
        if (C1 && PlayerPrefs.GetInt("C1") >= MyMissionNumber)
        {
            MyPadlock.SetActive(false);
            Locked = false;
            WhichMedalC1();
        }
        else if (C2 && PlayerPrefs.GetInt("C2") >= MyMissionNumber)
        {
            MyPadlock.SetActive(false);
            WhichMedalC2();
            Locked = false;
        }
        if (D1 && PlayerPrefs.GetInt("D1") >= MyMissionNumber)
        {
            MyPadlock.SetActive(false);
            WhichMedalD1();
            Locked = false;
        }
    }

    public virtual void WhichMedalC1()
    {
        // Mission 3 reads key C1M3Medal; numbers outside 1 to 10 leave the medal hidden.
        if (MyMissionNumber >= 1 && MyMissionNumber <= 10)
            ShowMedal("C1M" + MyMissionNumber + "Medal");
    }

    public virtual void WhichMedalC2()
    {
        if (MyMissionNumber >= 1 && MyMissionNumber <= 10)
            ShowMedal("C2M" + MyMissionNumber + "Medal");
    }

    public virtual void WhichMedalD1()
    {
        if (MyMissionNumber >= 1 && MyMissionNumber <= 60)
            ShowMedal("D1M" + MyMissionNumber + "Medal");
    }

    private void ShowMedal(string medalKey)
    {
        int medal = PlayerPrefs.GetInt(medalKey);
        // An unset key reads as 0, so no medal shows.
        if (medal <= 0)
            return;

        MyMedal.SetActive(true);

        string spriteName = null;
        if (medal == 1)
            spriteName = "BronzeMedal";
        else if (medal == 2)
            spriteName = "SilverMedal";
        else if (medal == 3)
            spriteName = "GoldMedal";

        // Values above 3 show the medal but keep its current sprite.
        if (spriteName != null)
            MyMedal.GetComponent<UISprite>().spriteName = spriteName;
    }
}
