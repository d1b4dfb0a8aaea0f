/*
 * Handles one button on the Tricky level selection screen, which has fifteen numbered levels plus
 * Back and Next, and picks the behaviour from the GameObject's name. Start loads the saved Tricky
 * level into the static Constants.selectedLevel and registers the click handler. A numbered click
 * is allowed only within the Tricky unlock count; it then records the level in PlayerPrefs and
 * Constants and hands off to the loading prefab. The back path either reloads scene 0 or shows the
 * Tricky vehicle selection, depending on Constants.LS_BackButton. The PlayerPrefs keys and
 * Constants fields are shared by every button instance on the screen.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;


public class LevelSelectionListenerTricky : MonoBehaviour
{
    public static Transform highlighter;
    static Dictionary<string, int> buttonIndices;

    // Use this for initialization
    void Start()
    {

        // All buttons copy the stored level on Start, so they set the same value; 0 means nothing
        // has been chosen yet.
        Constants.selectedLevel = PlayerPrefs.GetInt("CurrentLevelTricky", 0);

        // Only the button named "1" replaces an unset (0) CurrentLevelTricky with 1. Buttons that
        // start after it then read that 1 from PlayerPrefs.
        if (gameObject.name == "1" && PlayerPrefs.GetInt("CurrentLevelTricky", 0) == 0)
        {
            PlayerPrefs.SetInt("CurrentLevelTricky", 1);
            Constants.selectedLevel = 1;
        }

        // The object's name is captured for each click and becomes the switch value in OnClick.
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

                // The unlock rule is UnlockedLevelsTricky + 2 > n, so levels up to the unlocked
                // count plus one can be opened. With a stored count of 0, only level 1 passes (2 >
                // 1), and level 2 fails (2 > 2 is false). A failed check leaves everything
                // unchanged.
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 1)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 1);
                    // The parsed name is the same number as the case label, because the switch
                    // runs on this object's name.
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "2":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 2)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 2);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "3":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 3)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 3);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "4":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 4)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 4);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "5":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 5)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 5);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "6":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 6)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 6);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "7":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 7)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 7);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "8":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 8)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 8);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "9":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 9)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 9);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "10":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 10)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 10);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "11":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 11)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 11);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "12":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 12)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 12);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "13":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 13)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 13);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "14":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 14)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 14);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            // The highest button, 15, needs UnlockedLevelsTricky of at least 14, since 14 + 2 >
            // 15.
            case "15":
                if (PlayerPrefs.GetInt("UnlockedLevelsTricky", 0) + 2 > 15)
                {
                    PlayerPrefs.SetInt("CurrentLevelTricky", 15);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;

            case "BackButton":
                InitializeMenu();
                break;

            case "NextButton":
                // NextButton launches the level already stored in Constants.selectedLevel, without
                // checking the unlock count or writing PlayerPrefs.
                InitializeMission();
                break;

            // Numbers above 15 and any other unknown name fall here and do nothing.
            default:

                break;


        }
    }

    void InitializeMission()
    {
        // The selection screen is located by the LevelSelection tag, so it must be present. It is
        // destroyed and unused assets are unloaded before the loading prefab is instantiated.
        Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
        Resources.UnloadUnusedAssets();
        Instantiate(Resources.Load("Menu/LoadingMainMenu"));
    }

    void InitializeMenu()
    {
        // If LS_BackButton equals 1, build index 0 is loaded as a fresh scene. For any other
        // value, the level list is replaced in place by the Tricky vehicle selection prefab.
        if (Constants.LS_BackButton == 1)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);

        }
        else
        {
            Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
            Instantiate(Resources.Load("Menu/VahicleSelectionTricky"));
        }

        // On Android only, an ad follows either branch.
        if (Application.platform == RuntimePlatform.Android)
        {
            StartApp.StartAppWrapper.showAd();
        }

    }
}
