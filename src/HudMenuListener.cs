/*
 * Routes HUD button clicks by GameObject name. A pause is accepted only while the game is not
 * already paused, over or parking-complete. It then runs a timed sequence: show a loading overlay
 * and large banner, run an ad step after 1 second, and after 2 seconds hide the overlay, spawn the
 * pause menu and freeze time.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HudMenuListener : MonoBehaviour
{
    
    Camera FrontCamera;
    Camera MainCamera;
    Transform com;

    void Start()
    {
        GetComponent<Button>().onClick.AddListener(() => OnClick(gameObject.name));
    }

    void Update()
    {
    }
    void OnClick(string btn)
    {
        switch (btn)
        {
            case "PauseButton":
                if (!Constants.isGamePaused && !Constants.isGameOver && !Constants.isParkingComplete)
                {
                    PauseGame();
                }
                break;
            case "CameraButton":
                GameObject.FindGameObjectWithTag("MainCamera").gameObject.SendMessage("ChangeCamera");
                break;
            default:
                break;
        }
    }
    void PauseGame()
    {
        Constants.isGamePaused = true;
        Time.timeScale = 0;

        admob.Admob.Instance().removeBanner("banner");
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300,250), admob.AdPosition.BOTTOM_LEFT, 0, "large");

        GameObject loading = GameObject.Find("Loading");
        // GameObject.Find only returns active objects, so the overlay is shown and hidden by
        // scaling it rather than by deactivating it.
        loading.transform.localScale = new Vector3(1, 1, 1);

        // Invoke runs on scaled time, so timeScale is restored to 1 here; left at 0, the two
        // Invoke calls would never fire. waitpause sets it back to 0.
        Time.timeScale = 1;

        GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().HideEveryThing();

        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().Stop();

        Invoke("waitad", 1f);

        Invoke("waitpause", 2f);
    }
    public void waitad()
    {
        Ad_initailization.Instance().DElayPause();
    }

    public void waitpause()
    {
        GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().HideEveryThing();   
        admob.Admob.Instance().removeBanner("large");

        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300,250), admob.AdPosition.BOTTOM_LEFT, 0, "large");
        GameObject loading = GameObject.Find("Loading");
        loading.transform.localScale = new Vector3(0, 0, 0);
        Instantiate(Resources.Load("Menu/PauseMenu"));
        Time.timeScale = 0;
    }
}
