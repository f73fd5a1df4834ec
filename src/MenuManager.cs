/*
 * Drives the main menu. Start resets the panels and reopens a mission list when a static flag
 * shows the player came back from that mode. The button handlers toggle panel GameObjects. Each
 * mission handler reads saved progress from PlayerPrefs and does nothing if the mission is still
 * locked. Otherwise it sets the AIModule flags, the hangar's level name, the craft index and the
 * return flag, then loads the hangar scene. Static fields outlive the scene load, which is how the
 * menu knows where to return.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour {

    public GameObject MainMenuBottom;

    public GameObject SubMenuBG;

    public GameObject GameTypeScroll;

    public GameObject Campaign1Scroll;

    public GameObject Campaign2Scroll;

    public GameObject DogFightsScroll;

    public GameObject TutorialScroll;

    public GameObject SelectMissionHeader;

    public GameObject SelectMissionHeader2;

    public GameObject SelectMissionHeader3;

    public GameObject SelectMissionHeader4;

    public GameObject GameTypeHeader;

    public GameObject OptionsHeader;

    public GameObject OptionsScroll;

    public GameObject LoadingScreen;

    /// <summary>
    /// These four flags are static, so a value set before leaving survives the scene load and Start
    /// reads it. If more than one is true, Start reopens and clears only the first in this order.
    /// </summary>
    public static bool IsCampaign1 = false;

    public static bool IsCampaign2 = false;

    public static bool IsDogfights = false;

    public static bool IsTutorial = false;

    public void Start () {
        // This is always true, so each comparison below just tests whether that flag is set.
        bool isReturningToSubMenu = true;
        // The default layout comes first: main menu shown, submenu background and game type list
        // hidden.
        MainMenuBottom.SetActive(true);
        SubMenuBG.SetActive(false);
        GameTypeHeader.SetActive(false);
        GameTypeScroll.SetActive(false);
        if (IsCampaign1 == isReturningToSubMenu) {
            // The flag is cleared before the list reopens, so a later menu load goes straight to
            // the main menu unless a mission sets it again.
            IsCampaign1 = false;
            MainMenuBottom.SetActive(false);
            SubMenuBG.SetActive(true);
            Campaign1();
        }
        else if (IsCampaign2 == isReturningToSubMenu) {
            IsCampaign2 = false;
            MainMenuBottom.SetActive(false);
            SubMenuBG.SetActive(true);
            Campaign2();
        }
        else if (IsDogfights == isReturningToSubMenu) {
            IsDogfights = false;
            MainMenuBottom.SetActive(false);
            SubMenuBG.SetActive(true);
            Dogfights();
        }
        else if (IsTutorial == isReturningToSubMenu) {
            IsTutorial = false;
            MainMenuBottom.SetActive(false);
            SubMenuBG.SetActive(true);
            Tutorials();
        }
        // Every menu load turns all three flags off. The mission handlers only ever set them to
        // true, so without this reset a flag from an earlier launch would carry into the next.
        AIModule.E15 = false;
        AIModule.EB2 = false;
        AIModule.E17 = false;
    }

    public void Options() {
        MainMenuBottom.SetActive(false);
        SubMenuBG.SetActive(true);
        OptionsHeader.SetActive(true);
        OptionsScroll.SetActive(true);
        SelectMissionHeader.SetActive(false);
        Campaign1Scroll.SetActive(false);
        Campaign2Scroll.SetActive(false);
    }

    public void GameType() {
        MainMenuBottom.SetActive(false);
        SubMenuBG.SetActive(true);
        GameTypeHeader.SetActive(true);
        GameTypeScroll.SetActive(true);
        SelectMissionHeader.SetActive(false);
        SelectMissionHeader2.SetActive(false);
        SelectMissionHeader3.SetActive(false);
        SelectMissionHeader4.SetActive(false);
        Campaign1Scroll.SetActive(false);
        Campaign2Scroll.SetActive(false);
        DogFightsScroll.SetActive(false);
        TutorialScroll.SetActive(false);
    }

    /// <summary>
    /// This only swaps the game type list for a mission list. The submenu background must already
    /// be shown, as Start and GameType do before calling it.
    /// </summary>
    public void Campaign1() {
        GameTypeHeader.SetActive(false);
        GameTypeScroll.SetActive(false);
        SelectMissionHeader.SetActive(true);
        Campaign1Scroll.SetActive(true);
    }

    public void Campaign2() {
        GameTypeHeader.SetActive(false);
        GameTypeScroll.SetActive(false);
        SelectMissionHeader2.SetActive(true);
        Campaign2Scroll.SetActive(true);
    }

    public void Dogfights() {
        GameTypeHeader.SetActive(false);
        GameTypeScroll.SetActive(false);
        SelectMissionHeader3.SetActive(true);
        DogFightsScroll.SetActive(true);
    }

    public void Tutorials() {
        GameTypeHeader.SetActive(false);
        GameTypeScroll.SetActive(false);
        SelectMissionHeader4.SetActive(true);
        TutorialScroll.SetActive(true);
    }

    /// <summary>
    /// Returns from the game type or options panels to the main menu.
    /// </summary>
    public void MainMenu() {
        MainMenuBottom.SetActive(true);
        SubMenuBG.SetActive(false);
        GameTypeHeader.SetActive(false);
        GameTypeScroll.SetActive(false);
        OptionsHeader.SetActive(false);
        OptionsScroll.SetActive(false);
    }

    /// <summary>
    /// The first mission has no progress check. PlayerPrefs.GetInt returns 0 for a missing key, so
    /// with no save only E15 is set. For example, C1 = 5 also sets EB2 but not E17.
    /// </summary>
    public void Mission1() {
        IsCampaign1 = true;
        AIModule.E15 = true;
        if (PlayerPrefs.GetInt("C1") >= 4) AIModule.EB2 = true;
        if (PlayerPrefs.GetInt("C1") >= 7) AIModule.E17 = true;
        // HangarManager's static fields carry the chosen level and craft index across the scene
        // load.
        HangarManager.LevelToLoad = "Campaign1Mission1";
        HangarManager.SelectedCraft = 0;
        Application.LoadLevel("ReliantHangar");
    }

    /// <summary>
    /// Mission N of the first campaign needs C1 to be at least N. Below that the press does nothing
    /// and no flag changes. Here C1 = 2 or 3 sets E15 only, 4 to 6 adds EB2, and 7 or more adds
    /// E17.
    /// </summary>
    public void Mission2() {
        if (PlayerPrefs.GetInt("C1") >= 2) {
            AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C1") >= 4) AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C1") >= 7) AIModule.E17 = true;
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission2";
            HangarManager.SelectedCraft = 0;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// This is the same gate, but EB2 is the flag always set. E15 follows at C1 = 4 and E17 at 7,
    /// and craft index 1 is used instead of 0.
    /// </summary>
    public void Mission3() {
        if (PlayerPrefs.GetInt("C1") >= 3) {
            AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C1") >= 4) AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C1") >= 7) AIModule.E17 = true;
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission3";
            HangarManager.SelectedCraft = 1;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// C1 = 4 sets E15 only. EB2 follows at 5 and E17 at 7.
    /// </summary>
    public void Mission4() {
        if (PlayerPrefs.GetInt("C1") >= 4) {
            AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C1") >= 5) AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C1") >= 7) AIModule.E17 = true;
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission4";
            HangarManager.SelectedCraft = 0;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// EB2 is always set. E15 follows at 6 and E17 at 7.
    /// </summary>
    public void Mission5() {
        if (PlayerPrefs.GetInt("C1") >= 5) {
            AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C1") >= 6) AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C1") >= 7) AIModule.E17 = true;
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission5";
            HangarManager.SelectedCraft = 1;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// At exactly C1 = 6 this sets no AIModule flag at all. From 7 on, all three are set.
    /// </summary>
    public void Mission6() {
        if (PlayerPrefs.GetInt("C1") >= 6) {
            if (PlayerPrefs.GetInt("C1") >= 7) {
                AIModule.EB2 = true;
                AIModule.E15 = true;
            }
            if (PlayerPrefs.GetInt("C1") >= 7) AIModule.E17 = true;
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission6";
            HangarManager.SelectedCraft = 4;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// E17 is always set. EB2 and E15 are set together only from C1 = 8.
    /// </summary>
    public void Mission7() {
        if (PlayerPrefs.GetInt("C1") >= 7) {
            AIModule.E17 = true;
            if (PlayerPrefs.GetInt("C1") >= 8) {
                AIModule.EB2 = true;
                AIModule.E15 = true;
            }
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission7";
            HangarManager.SelectedCraft = 2;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// EB2 is always set. E15 and E17 follow from 9.
    /// </summary>
    public void Mission8() {
        if (PlayerPrefs.GetInt("C1") >= 8) {
            AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C1") >= 9) {
                AIModule.E15 = true;
                AIModule.E17 = true;
            }
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission8";
            HangarManager.SelectedCraft = 1;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// E17 is always set and the other two from C1 = 10. Mission10 repeats this one step higher.
    /// </summary>
    public void Mission9() {
        if (PlayerPrefs.GetInt("C1") >= 9) {
            AIModule.E17 = true;
            if (PlayerPrefs.GetInt("C1") >= 10) {
                AIModule.E15 = true;
                AIModule.EB2 = true;
            }
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission9";
            HangarManager.SelectedCraft = 2;
            Application.LoadLevel("ReliantHangar");
        }
    }

    public void Mission10() {
        if (PlayerPrefs.GetInt("C1") >= 10) {
            AIModule.E17 = true;
            if (PlayerPrefs.GetInt("C1") >= 11) {
                AIModule.E15 = true;
                AIModule.EB2 = true;
            }
            IsCampaign1 = true;
            HangarManager.LevelToLoad = "Campaign1Mission10";
            HangarManager.SelectedCraft = 2;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// The second campaign also needs CAMPAIGN2 to be at least 1, and both conditions must hold.
    /// For example, C2 = 5 with CAMPAIGN2 = 0 unlocks nothing. Mission N needs C2 to be at least N.
    /// </summary>
    public void C2Mission1() {
        if (PlayerPrefs.GetInt("C2") >= 1 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C2") >= 3) AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C2") >= 4) AIModule.E17 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission1";
            HangarManager.SelectedCraft = 0;
            Application.LoadLevel("ReliantHangar");
        }
    }

    public void C2Mission2() {
        if (PlayerPrefs.GetInt("C2") >= 2 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C2") >= 3) AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C2") >= 4) AIModule.E17 = true;
            IsCampaign2 = true;
            // This also saves the PlayerPrefs key EB2 = 1, which lasts beyond this session, unlike
            // the static AIModule flags.
            PlayerPrefs.SetInt("EB2", 1);
            HangarManager.LevelToLoad = "Campaign2Mission2";
            HangarManager.SelectedCraft = 1;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// E17 is always set. EB2 and E15 are both set at C2 = 4.
    /// </summary>
    public void C2Mission3() {
        if (PlayerPrefs.GetInt("C2") >= 3 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            AIModule.E17 = true;
            if (PlayerPrefs.GetInt("C2") >= 4) AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C2") >= 4) AIModule.E15 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission3";
            HangarManager.SelectedCraft = 2;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// E15 is always set. The other two follow at C2 = 5.
    /// </summary>
    public void C2Mission4() {
        if (PlayerPrefs.GetInt("C2") >= 4 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C2") >= 5) AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C2") >= 5) AIModule.E17 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission4";
            HangarManager.SelectedCraft = 0;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// EB2 is always set. The other two follow at C2 = 6.
    /// </summary>
    public void C2Mission5() {
        if (PlayerPrefs.GetInt("C2") >= 5 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C2") >= 6) AIModule.E15 = true;
            if (PlayerPrefs.GetInt("C2") >= 6) AIModule.E17 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission5";
            HangarManager.SelectedCraft = 1;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// E17 is always set. The other two follow at the next C2 value, here 7, and at 8 in
    /// C2Mission7.
    /// </summary>
    public void C2Mission6() {
        if (PlayerPrefs.GetInt("C2") >= 6 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            AIModule.E17 = true;
            if (PlayerPrefs.GetInt("C2") >= 7) AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C2") >= 7) AIModule.E15 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission6";
            HangarManager.SelectedCraft = 2;
            Application.LoadLevel("ReliantHangar");
        }
    }

    public void C2Mission7() {
        if (PlayerPrefs.GetInt("C2") >= 7 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            AIModule.E17 = true;
            if (PlayerPrefs.GetInt("C2") >= 8) AIModule.EB2 = true;
            if (PlayerPrefs.GetInt("C2") >= 8) AIModule.E15 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission7";
            HangarManager.SelectedCraft = 2;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// At exactly C2 = 8 no flag is set, and from 9 all three are. Missions 9 and 10 follow the
    /// same rule one and two steps higher, all with craft index 3.
    /// </summary>
    public void C2Mission8() {
        if (PlayerPrefs.GetInt("C2") >= 8 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            if (PlayerPrefs.GetInt("C2") >= 9) {
                AIModule.EB2 = true;
                AIModule.E15 = true;
            }
            if (PlayerPrefs.GetInt("C2") >= 9) AIModule.E17 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission8";
            HangarManager.SelectedCraft = 3;
            Application.LoadLevel("ReliantHangar");
        }
    }

    public void C2Mission9() {
        if (PlayerPrefs.GetInt("C2") >= 9 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            if (PlayerPrefs.GetInt("C2") >= 10) {
                AIModule.EB2 = true;
                AIModule.E15 = true;
            }
            if (PlayerPrefs.GetInt("C2") >= 10) AIModule.E17 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission9";
            HangarManager.SelectedCraft = 3;
            Application.LoadLevel("ReliantHangar");
        }
    }

    public void C2Mission10() {
        if (PlayerPrefs.GetInt("C2") >= 10 && PlayerPrefs.GetInt("CAMPAIGN2") >= 1) {
            if (PlayerPrefs.GetInt("C2") >= 11) {
                AIModule.EB2 = true;
                AIModule.E15 = true;
            }
            if (PlayerPrefs.GetInt("C2") >= 11) AIModule.E17 = true;
            IsCampaign2 = true;
            HangarManager.LevelToLoad = "Campaign2Mission10";
            HangarManager.SelectedCraft = 3;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// The check is that CAMPAIGN1 is exactly 1, not at least 1, so any other value leaves this
    /// locked. Both campaign flags are cleared so a return lands on the main menu, and all three
    /// AIModule flags are set.
    /// </summary>
    public void Survival1() {
        if (PlayerPrefs.GetInt("CAMPAIGN1") == 1) {
            IsCampaign1 = false;
            IsCampaign2 = false;
            AIModule.EB2 = true;
            AIModule.E15 = true;
            AIModule.E17 = true;
            HangarManager.LevelToLoad = "SurvivalMission1";
            HangarManager.SelectedCraft = 0;
            Application.LoadLevel("ReliantHangar");
        }
    }

    /// <summary>
    /// Tutorials load their own scene directly, skip the hangar and set no AIModule flag.
    /// IsTutorial makes Start reopen the tutorial list afterwards.
    /// </summary>
    public void Tutorial1() {
        IsTutorial = true;
        Application.LoadLevel("Tutorial1");
    }

    public void Tutorial2() {
        IsTutorial = true;
        Application.LoadLevel("Tutorial2");
    }

    public void Tutorial3() {
        IsTutorial = true;
        Application.LoadLevel("Tutorial3");
    }

    /// <summary>
    /// Each language button passes one LanguageCode to Language.SwitchLanguage.
    /// </summary>
    public void English() {
        Language.SwitchLanguage(LanguageCode.EN);
    }

    public void French() {
        Language.SwitchLanguage(LanguageCode.FR);
    }

    public void German() {
        Language.SwitchLanguage(LanguageCode.DE);
    }

    public void Spanish() {
        Language.SwitchLanguage(LanguageCode.ES);
    }

    public void Italian() {
        Language.SwitchLanguage(LanguageCode.IT);
    }

    public void Portugese() {
        Language.SwitchLanguage(LanguageCode.PT);
    }

    public void Chinese() {
        Language.SwitchLanguage(LanguageCode.ZH);
    }

    public void Japanese() {
        Language.SwitchLanguage(LanguageCode.JA);
    }

    public void Korean() {
        Language.SwitchLanguage(LanguageCode.KO);
    }

    public void Russian() {
        Language.SwitchLanguage(LanguageCode.RU);
    }

    /// <summary>
    /// Opens an external page in the system browser. No menu state changes.
    /// </summary>
    public void OpenWebSite() {
        Application.OpenURL("http://www.studiogames.example");
    }

    public void OpenFaceBook() {
        Application.OpenURL("http://www.facebook.com/studiogames");
    }

    public void OpenTwitter() {
        Application.OpenURL("http://www.twitter.com/StudioGames");
    }
}
