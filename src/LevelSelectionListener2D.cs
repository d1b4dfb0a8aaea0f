/*
 * Drives one button of the 2D level selection screen, and the GameObject's name decides what a
 * click does. Start copies the last chosen 2D level from PlayerPrefs into Constants.selectedLevel
 * and hooks up the click listener. A numbered button checks the unlock count, stores its level and
 * swaps the selection screen for the loading prefab. BackButton either reloads scene 0 or returns
 * to the 2D vehicle selection prefab, depending on Constants.LS_BackButton. Every button instance
 * writes the same PlayerPrefs keys and static Constants fields, so the last write wins.
 */
using UnityEngine;

using UnityEngine.UI;
using System.Collections.Generic;


public class LevelSelectionListener2D : MonoBehaviour
{
    public static Transform highlighter;
    static Dictionary<string, int> buttonIndices;

    // Use this for initialization
    void Start()
    {

        // Every button runs this, so each copies the same stored level; a stored 0 means no level
        // has been picked yet.
        Constants.selectedLevel = PlayerPrefs.GetInt("CurrentLevel2D", 0);

        // Only the button named "1" seeds a first-run default. If nothing is stored, level 1
        // becomes current, both in PlayerPrefs and for buttons whose Start runs later and reads
        // it.
        if (gameObject.name == "1" && PlayerPrefs.GetInt("CurrentLevel2D", 0) == 0)
        {
            PlayerPrefs.SetInt("CurrentLevel2D", 1);
            Constants.selectedLevel = 1;
        }

        // The lambda passes the object's name at click time, so renaming the object in the scene
        // changes which case of OnClick runs.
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

                // Level n opens when UnlockedLevels2D + 2 > n, which allows levels up to one past
                // the unlocked count. With nothing stored (0), 0 + 2 > 1 lets level 1 open, while
                // 0 + 2 > 2 keeps level 2 locked; a click on a locked level does nothing.
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 1)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 1);
                    // Parsing the name gives the same number as the case label, because the
                    // listener passes this object's own name.
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "2":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 2)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 2);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "3":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 3)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 3);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "4":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 4)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 4);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "5":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 5)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 5);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "6":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 6)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 6);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "7":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 7)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 7);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "8":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 8)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 8);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "9":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 9)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 9);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "10":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 10)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 10);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "11":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 11)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 11);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;
            case "12":
                if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) + 2 > 12)
                {
                    PlayerPrefs.SetInt("CurrentLevel2D", 12);
                    Constants.selectedLevel = int.Parse(gameObject.name);
                    InitializeMission();

                }
                break;

            // The back arrow uses this same script, under the name BackButton.
            case "BackButton":
                Back();
                break;

            case "NextButton":
                // NextButton skips both the unlock check and the PlayerPrefs write, and starts
                // whatever level is already in Constants.selectedLevel.
                InitializeMission();
                break;

            // Any other name, including a number above 12, is ignored.
            default:

                break;


        }
    }

    void InitializeMission()
    {
        // An object tagged LevelSelection must exist when this runs, because the screen is found
        // by tag before it is destroyed.
        Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
        Resources.UnloadUnusedAssets();
        Instantiate(Resources.Load("Menu/LoadingMainMenu"));
    }

    void Back()
    {
        // When LS_BackButton is 1, the whole scene at build index 0 is reloaded. Any other value
        // keeps the current scene and puts the 2D vehicle selection prefab in place of the level
        // list.
        if (Constants.LS_BackButton == 1)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(0);

        }
        else
        {
            Destroy(GameObject.FindGameObjectWithTag("LevelSelection").gameObject);
            Instantiate(Resources.Load("Menu/VahicleSelection2D"));
        }

        // The ad call runs after either branch, and only on Android.
        if (Application.platform == RuntimePlatform.Android)
        {
            StartApp.StartAppWrapper.showAd();
        }

    }
}
