/*
 * Drives the level-select menu. Start restores global audio and shows the panel for the mode read
 * from mode.modes. Each public button handler stores a level number under the PlayerPrefs key
 * "Levels", shows a loading overlay and loads that level's scene. Levels 1–10 use the loading
 * object and the scenes game, leveel2 and level3 to level10, while Levels 11–20 use loadingscreen
 * and the skymode scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;//used to scences

public class setletlel : MonoBehaviour
{
    public GameObject loadingscreen;
    public GameObject canvas1;
    public GameObject canvas2;
    public GameObject loading;
    public GameObject ff;

    // Use this for initialization

    void Start()
    {
        // The countdown in time sets the volume to 0 when time runs out, so it is set back to full
        // here each time this menu starts.
        AudioListener.volume = 1;

       // Only the values 1 and 2 show a panel; any other mode value leaves both canvases as they
       // were set in the scene.
       if (mode.modes == 1)// works in arbitrary mode
                {
                    canvas1.SetActive(true);
                    
                }

        if (mode.modes == 2)//works in sky mode mode
                {
                    canvas2.SetActive(true);
                }
	}
	
	   


    public void Level1()//mode 1
    {
        // Whatever number is saved here is what the "Levels" key holds when the next scene loads.
        PlayerPrefs.SetInt("Levels", 1);
        loading.SetActive(true);
        SceneManager.LoadScene("game");
    }

    public void Level2()// mode 1
    {
        PlayerPrefs.SetInt("Levels", 2);
        loading.SetActive (true);
        SceneManager.LoadScene("leveel2");

    }

    public void Level3()// mode 1
    {
        PlayerPrefs.SetInt("Levels", 3);
        loading.SetActive (true);
        SceneManager.LoadScene("level3");

    }

    public void Level4() //mode 1
    {
        PlayerPrefs.SetInt("Levels", 4);
        loading.SetActive (true);
        SceneManager.LoadScene("level4");

    }

    public void Level5() // mode 1
    {
        PlayerPrefs.SetInt("Levels", 5);
        loading.SetActive (true);
        SceneManager.LoadScene("level5");

    }

    public void Level6() // mode 1
    {
        PlayerPrefs.SetInt("Levels", 6);
        loading.SetActive (true);
        SceneManager.LoadScene("level6");

    }

    public void Level7()  // mode 1
    {
        PlayerPrefs.SetInt("Levels", 7);
        loading.SetActive (true);
        SceneManager.LoadScene("level7");

    }

    public void Level8() // mode 1
    {
        PlayerPrefs.SetInt("Levels", 8);
        loading.SetActive (true);
        SceneManager.LoadScene("level8");

    }

    public void Level9() //mode 1
    {
        PlayerPrefs.SetInt("Levels", 9);
        loading.SetActive (true);
        SceneManager.LoadScene("level9");

    }

    public void Level10() {
        PlayerPrefs.SetInt("Levels", 10);
        loading.SetActive (true);
        SceneManager.LoadScene("level10");

    }

    //levels 11-20 for sky mode


    public void Level11() // mode 2
    {
        // Sky levels reuse the numbers 1–10 under the same key, so Level14 stores 4 and loads
        // skymode5, and the stored number alone does not tell the two modes apart.
        PlayerPrefs.SetInt("Levels", 1);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode2");
    }
    public void Level12() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 2);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode3");
    }
    public void Level13() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 3);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode4");
    }
    public void Level14() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 4);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode5");
    }
    public void Level15() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 5);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode6");
    }
    public void Level16() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 6);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode7");
    }
    //skymode onlyy
    

    public void Level17() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 7);
        loadingscreen.SetActive(true);
        // Level17 is the handler that loads skymode1, while Level11 starts the sequence at
        // skymode2.
        SceneManager.LoadScene("skymode1");
    }
    public void Level18() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 8);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode8");
    }
    public void Level19() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 9);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode9");
    }
    public void Level20() // mode 2
    {
        PlayerPrefs.SetInt("Levels", 10);
        loadingscreen.SetActive(true);
        SceneManager.LoadScene("skymode10");
    }

    /// <summary>
    /// Hides the ff object and does nothing else: it loads no scene and writes nothing to
    /// PlayerPrefs.
    /// </summary>
    public void ffffff()
    {

        ff.SetActive(false);
    }

    //this is the code for back button
    public void backbeback() 
    {
        // The scene swap finishes after the current frame, so the loading screen activated after
        // this call still shows until then.
        SceneManager.LoadScene("sel");
        loadingscreen.SetActive(true);


    }
}
