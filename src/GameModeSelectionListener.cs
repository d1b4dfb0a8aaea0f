/*
 * Handles clicks on the mode selection menu, routing each one by the clicked button's GameObject
 * name. Choosing a mode writes GameMode (0, 1 or 2) and scene (1, 2 or 3) to PlayerPrefs and sets
 * Constants.sceneToLoad, which GameManager later reads. It then replaces the selection menu with
 * that mode's vehicle selection menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameModeSelectionListener : MonoBehaviour
{
    Transform modeHighLighter;

    void Start ()
    {
        // The lambda reads gameObject.name at click time, so the button's name must match a case
        // label exactly; unmatched names do nothing.
        GetComponent<Button>().onClick.AddListener(() => OnClick(gameObject.name));
    }
    
    void Update ()
    {
    }
   
    void OnClick(string btn)
    {
        switch (btn)
        {
            case "2DMode":
                PlayerPrefs.SetInt("GameMode",0);
                PlayerPrefs.SetInt("scene", 1);
                Constants.sceneToLoad = 1;
                Constants.LS_BackButton = 0;
                // The selection menu is destroyed before the next menu is spawned, so only one
                // menu is shown. An object tagged GameModeSelection must exist, or
                // FindGameObjectWithTag returns null and the line throws.
                Destroy(GameObject.FindGameObjectWithTag("GameModeSelection").gameObject);
                Instantiate(Resources.Load("Menu/VahicleSelection2D"));
                break;
            case "SkyMode":
                PlayerPrefs.SetInt("GameMode", 1);
                Constants.sceneToLoad = 2;
                Constants.LS_BackButton = 0;
                PlayerPrefs.SetInt("scene", 2);
                Destroy(GameObject.FindGameObjectWithTag("GameModeSelection").gameObject);
                Instantiate(Resources.Load("Menu/VahicleSelectionSky"));
                break;
        case "TrickyMode":
            PlayerPrefs.SetInt ("GameMode", 2);
            PlayerPrefs.SetInt ("scene", 3);
            Constants.sceneToLoad = 3;
            Constants.LS_BackButton = 0;
            Destroy (GameObject.FindGameObjectWithTag ("GameModeSelection").gameObject);
            Instantiate (Resources.Load ("Menu/VahicleSelectionTricky"));
            break;
            // Back returns to the main menu and shows a StartApp ad, leaving the saved mode
            // unchanged.
            case "BackButton":
                Destroy (GameObject.FindGameObjectWithTag ("GameModeSelection").gameObject);
                Instantiate(Resources.Load("Menu/MainMenu"));
                StartApp.StartAppWrapper.showAd();
                break;
            case "NextButton":
            break;
        default:
                break;
        }
    }
    void ChangeModeHighlighterPosition()
    {
        if(PlayerPrefs.GetInt("GameMode",0) == 0 && gameObject.name.Contains("WaterScene"))
        {
            modeHighLighter.position = transform.position;
        }
        else if(PlayerPrefs.GetInt("GameMode",0) == 1 && gameObject.name.Contains("JungleScene"))
        {
            modeHighLighter.position = transform.position;
        }
        else if(PlayerPrefs.GetInt("GameMode",0) == 2 && gameObject.name.Contains("KnightScene"))
        {
            modeHighLighter.position = transform.position;
        }
         else if(PlayerPrefs.GetInt("GameMode",0) == 3 && gameObject.name.Contains("BoatScene"))
        {
            modeHighLighter.position = transform.position;
        }
    }
}
