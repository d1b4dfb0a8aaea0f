/*
 * Runs one button on the Sky level selection screen, and the GameObject's name decides what a
 * click does. On Start it copies the saved Sky level from PlayerPrefs into the shared
 * Constants.selectedLevel and attaches the click handler. A numbered button opens only if the Sky
 * unlock count allows it; it then saves that level and replaces the selection screen with the
 * loading prefab. BackButton goes through InitializeMenu, which either reloads scene 0 or reopens
 * the Sky vehicle selection. All buttons write the same PlayerPrefs keys and static fields.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;


public class LevelSelectionListenerSky : MonoBehaviour
{
    public static Transform highlighter;
    static Dictionary<string, int> buttonIndices;

    // Use this for initialization
    void Start()
    {

        // Each button's Start writes this, so all of them agree on the stored value; 0 stands for
        // no level chosen yet.
        Constants.selectedLevel = PlayerPrefs.GetInt("CurrentLevelSky", 0);

        // The button named "1" turns an unset CurrentLevelSky into 1, and buttons whose Start runs
        // after it read that 1.
        if (gameObject.name == "1" && PlayerPrefs.GetInt("CurrentLevelSky", 0) == 0)
        {
            PlayerPrefs.SetInt("CurrentLevelSky", 1);
            Constants.selectedLevel = 1;
        }

        // The handler receives this object's name, and that name is the value OnClick switches on.
        GetComponent<Button>().onClick.AddListener(() => { OnClick(this.gameObject.name); });

    }


    void FixedUpdate()
    {

    }

    void OnClick(string btnName)
    {
        switch (btnName)
        {

            case "1":

                // Level n is open when UnlockedLevelsSky + 2 > n, so the highest open level is the
                // unlocked count plus one. For example, a stored count of 3 opens levels 1 to 4,
                // since 3 + 2 > 4 but not > 5. A click on a locked level just reaches break and
                // has no effect.
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 1)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 1);
                    // int.Parse of the name equals the case label here, because the switch value
                    // is that same name.
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "2":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 2)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 2);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "3":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 3)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 3);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "4":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 4)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 4);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "5":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 5)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 5);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "6":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 6)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 6);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "7":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 7)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 7);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "8":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 8)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 8);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "9":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 9)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 9);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "10":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 10)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 10);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "11":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 11)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 11);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "12":
                if (PlayerPrefs.GetInt("UnlockedLevelsSky", 0) + 2 > 12)
                {
                    PlayerPrefs.SetInt("CurrentLevelSky", 12);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;

            case "BackButton":
                InitializeMenu();
                break;

            case "NextButton":
                // NextButton starts the level already held in Constants.selectedLevel, with no
                // unlock check and no PlayerPrefs write.
                InitializeMission();
                break;

            // Names other than 1 to 12, BackButton and NextButton are ignored.
            default:

                break;


        }
    }

    void InitializeMission()
    {
        // This needs an object tagged LevelSelection. The screen is destroyed and unused assets
        // are released before the loading prefab is created.
        Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
        Resources.UnloadUnusedAssets();
        Instantiate(Resources.Load("Menu/LoadingMainMenu"));
    }

    void InitializeMenu()
    {
        // A value of 1 in LS_BackButton reloads build index 0 as a whole new scene. Otherwise the
        // menu scene stays, and the Sky vehicle selection prefab replaces the level list.
        if (Constants.LS_BackButton == 1)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);

        }
        else
        {
            Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
            Instantiate(Resources.Load("Menu/VahicleSelectionSky"));
        }

        // An ad is shown after either branch, on Android only.
        if (Application.platform == RuntimePlatform.Android)
        {
            StartApp.StartAppWrapper.showAd();
        }

    }
}
