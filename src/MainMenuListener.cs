/*
 * Handles clicks on one main menu button, picked by its GameObject name. Play swaps the object
 * tagged MainMenu for the mode selection prefab, Music toggles the sound, and the other named
 * buttons open store pages in the browser.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenuListener : MonoBehaviour
{
    public MainMenuListener() { }

    void Awake()
    {
     
    }
    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => { OnClick(this.gameObject.name); });
    }

    void Update()
    {


    }



    void OnClick(string btnName)
    {
        switch (btnName)
        {

            case "PlayButton":
                Destroy(GameObject.FindGameObjectWithTag("MainMenu").gameObject);
                Instantiate(Resources.Load("Menu/GameModeSelection"));

                break;
            case "MusicButton":
                // SoundStatus flips between 0 and 1, and the volume is set to its complement, so 1
                // means muted. For example, a stored 0 becomes 1 and the volume drops to 0; a
                // second click restores volume 1.
                PlayerPrefs.SetInt("SoundStatus", 1 - PlayerPrefs.GetInt("SoundStatus", 0));
                AudioListener.volume = 1 - PlayerPrefs.GetInt("SoundStatus", 0);
                break;

            case "MoreApps":
                Application.OpenURL("https://play.google.com/store/apps/developer?id=Zalvidor+Inc");
                break;

            case "RateUs":
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.dortania.trickybike.rider.free");
                break;
            case "Game1":
                                Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalvidor.motobike.trickybike.rider.free");
                                break;
            case "Game2":
                                Application.OpenURL("https://play.google.com/store/apps/details?id=com.zalvidor.gtspeed.racingmoto.trafficride");

                                break;
            // Unknown names are ignored.
            default:

                break;


        }
    }
}
