/*
 * Sets up a play session from the static Constants values and saved PlayerPrefs. Awake spawns the
 * bike and level prefabs for the mode held in Constants.sceneToLoad (1 is 2D, 2 is Sky, 3 is
 * Tricky). Start then clears the game-state flags, caches the HUD, places the Player-tagged object
 * and picks a skybox for the saved level, applies the saved sound setting and may spawn a rate
 * prompt. HideEveryThing and ShowEveryThing toggle the cached HUD for other scripts, such as
 * HudMenuListener while it pauses.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Cached in Start from the object tagged HudMenu, so HideEveryThing and ShowEveryThing must
    /// not be called before Start has run.
    /// </summary>
    private GameObject hudMenu;
    /// <summary>
    /// Set2DModePlayerPosition reads entries 0 to 2 in a repeating cycle, so the array needs at
    /// least three entries.
    /// </summary>
    public Material[] skyBoxMaterials;

    /// <summary>
    /// Awake runs before any Start in the scene, so the bike and level spawned here already exist
    /// when Start looks objects up by tag.
    /// </summary>
    private void Awake()
    {
        InitializeBike ();
        InitializeLevel ();
    }
	// Use this for initialization
	void Start ()
    {
        // These flags are static and outlive the previous scene, so they are cleared at the start
        // of each session. HudMenuListener checks all three before it allows a pause.
        Constants.isParkingComplete = false;
        Constants.isGameOver = false;
        Constants.isGamePaused = false;
        // FindGameObjectWithTag returns null when no object carries the tag, so the scene needs an
        // active HudMenu object or this line throws.
        hudMenu = GameObject.FindGameObjectWithTag ("HudMenu").gameObject;
        // Any value other than 1, 2 or 3 skips positioning, leaving objects where their prefabs
        // put them.
        if (Constants.sceneToLoad == 1) {
            Set2DModePlayerPosition ();
        } else if (Constants.sceneToLoad == 2) {
            SetSkyModePlayerPosition ();
        } else if (Constants.sceneToLoad == 3) {
            SetTrickyModePlayerPosition ();
        }
        // AudioListener.volume is global and persists across scene loads, so it is reset to full
        // before the saved setting is applied. A SoundStatus of 1 mutes; any other value,
        // including the default 0, leaves sound on.
        AudioListener.volume = 1;
        if (PlayerPrefs.GetInt ("SoundStatus", 0) == 1) {
            AudioListener.volume = 0;
        }
        CheckForRateUs();
    }
	
	// Update is called once per frame
	void Update ()
    {
	}
    private void InitializeBike()
    {
       // The path joins the mode folder, "bike0" and Constants.currentBike, so mode 2 with bike 3
       // loads Bikes/SkyBike/bike03. If no prefab matches, Resources.Load returns null and
       // Instantiate throws.
       if (Constants.sceneToLoad == 1)        
         Instantiate(Resources.Load("Bikes/2Dbike/bike0" + Constants.currentBike));
        if(Constants.sceneToLoad == 2)
            Instantiate (Resources.Load ("Bikes/SkyBike/bike0" + Constants.currentBike));
        if(Constants.sceneToLoad == 3)
            Instantiate (Resources.Load ("Bikes/TrickyBike/bike0" + Constants.currentBike));
    }
    /// <summary>
    /// Loads the level prefab keyed by the saved level for the mode. A CurrentLevel2D of 5 loads
    /// 2DLevels/Level05, and 12 loads 2DLevels/Level012, because the "0" is a fixed prefix rather
    /// than padding. An unset key reads as 0 and asks for Level00.
    /// </summary>
    private void InitializeLevel()
    {
        if(Constants.sceneToLoad == 1)
        Instantiate(Resources.Load("2DLevels/Level0" + PlayerPrefs.GetInt("CurrentLevel2D",0)));
        if(Constants.sceneToLoad == 2)
            Instantiate(Resources.Load("SkyLevels/Level0" + PlayerPrefs.GetInt("CurrentLevelSky",0)));
        if(Constants.sceneToLoad == 3)
            Instantiate(Resources.Load("TrickyLevels/Level0" + PlayerPrefs.GetInt("CurrentLevelTricky", 0)));
    }
    
    /// <summary>
    /// Places the player for the saved 2D level and picks the skybox. Level n uses
    /// skyBoxMaterials[(n - 1) % 3], so levels 1, 4, 7 and 10 share entry 0. Each case clears any
    /// rotation the spawned object carried. Values outside 1 to 12 change neither the skybox nor
    /// the player.
    /// </summary>
    private void Set2DModePlayerPosition()
    {
        switch (PlayerPrefs.GetInt ("CurrentLevel2D", 0)) {
        case 1:
            RenderSettings.skybox = skyBoxMaterials [0];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-170, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 2:
            RenderSettings.skybox = skyBoxMaterials [1];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-150, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 3:
            RenderSettings.skybox = skyBoxMaterials [2];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-150, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 4:
            RenderSettings.skybox = skyBoxMaterials [0];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-160, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 5:
            RenderSettings.skybox = skyBoxMaterials [1];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-180, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 6:
            RenderSettings.skybox = skyBoxMaterials [2];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-140, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 7:
            RenderSettings.skybox = skyBoxMaterials [0];
            // Levels 7, 8 and 9 start higher (y of 20, 16.5 and 31.5) than the 1.9 used by the
            // other 2D levels.
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-170, 20, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 8:
            RenderSettings.skybox = skyBoxMaterials [1];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-138, 16.5f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 9:
            RenderSettings.skybox = skyBoxMaterials [2];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-138, 31.5f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 10:
            RenderSettings.skybox = skyBoxMaterials [0];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-140, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 11:
            RenderSettings.skybox = skyBoxMaterials [1];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-140, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 12:
            RenderSettings.skybox = skyBoxMaterials [2];
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-140, 1.9f, 0);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        default:
                break;
        }

    }
    /// <summary>
    /// Every Sky level from 1 to 12 uses the same start point (33.8, -9.5, -68.4) with zero
    /// rotation. Any other value leaves the player where its prefab placed it.
    /// </summary>
    private void SetSkyModePlayerPosition()
    {
        switch (PlayerPrefs.GetInt ("CurrentLevelSky", 0)) {
        case 1:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 2:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 3:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 4:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 5:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 6:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 7:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 8:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 9:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 10:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 11:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 12:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (33.8f, -9.5f, -68.4f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        default:
                break;
        }

    }
    /// <summary>
    /// Tricky levels run from 1 to 15, three more than the other modes, each with its own start
    /// point on the z = 0 plane. Values outside that range leave the player untouched.
    /// </summary>
    private void SetTrickyModePlayerPosition()
    {
        switch (PlayerPrefs.GetInt ("CurrentLevelTricky", 0)) {
        case 1:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (4, 6.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 2:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-0.5f, 5.9f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 3:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (5, 11.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 4:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (4, 6.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 5:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (6.5f, 6.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 6:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (6, 5.8f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 7:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (6.5f, 6.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 8:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (5, 6.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 9:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-3.4f, 7.0f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 10:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (6.5f, 6.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 11:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (1.0f, 4.0f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 12:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (0.0f, 16.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 13:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (0.0f, 16.5f, 0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
         case 14:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (-0.4f, 2.6f, 0.0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        case 15:
            GameObject.FindGameObjectWithTag ("Player").gameObject.transform.position = new Vector3 (0f, 2.6f, 0.0f);
            GameObject.FindGameObjectWithTag ("Player").transform.eulerAngles = new Vector3 (0, 0, 0);
            break;
        default:
                break;
        }

    }
    /// <summary>
    /// Shows the rate prompt while RateUsStatus is 0, on every third level of the active mode.
    /// Levels 3, 6, 9 and 12 match, and so does an unset level read as 0. In Sky mode with
    /// CurrentLevelSky 6 the RateUsMenu prefab is spawned; with 7 it is not. sceneToLoad holds a
    /// single value, so at most one prompt is spawned per Start.
    /// </summary>
    private void CheckForRateUs()
    {
        if(PlayerPrefs.GetInt("RateUsStatus", 0) == 0)
        {
            if(Constants.sceneToLoad == 1 && PlayerPrefs.GetInt("CurrentLevel2D",0)%3 == 0)
            {
                Instantiate(Resources.Load("Menu/RateUsMenu"));
            }
            if(Constants.sceneToLoad == 2 && PlayerPrefs.GetInt("CurrentLevelSky",0)%3 == 0)
            {
                Instantiate(Resources.Load("Menu/RateUsMenu"));
            }
            if (Constants.sceneToLoad == 3 && PlayerPrefs.GetInt("CurrentLevelTricky", 0) % 3 == 0)
            {
                Instantiate(Resources.Load("Menu/RateUsMenu"));
            }
        }
    }

    /// <summary>
    /// Guarded so the call does nothing when the HUD is already hidden, which makes repeated calls
    /// during pausing harmless.
    /// </summary>
    public void HideEveryThing()
    {
        if(hudMenu.activeSelf)
            hudMenu.SetActive (false);
    }
    /// <summary>
    /// Counterpart of HideEveryThing, re-enabling the same cached HUD object only when it is
    /// inactive.
    /// </summary>
    public void ShowEveryThing()
    {
        if(!hudMenu.activeSelf)
            hudMenu.SetActive (true);
    }

    void InstanstiateDescriptionPopup()
    {
        Instantiate(Resources.Load("Description"));
    }

    void LoadAds()
    {
      
    }

    void MyCarGameOver()
    {

    }
}
