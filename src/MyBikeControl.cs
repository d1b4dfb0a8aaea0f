/*
 * Watches the bike's triggers and collisions to end a run, either in failure (entering the Sea
 * trigger or hitting a Hurdle) or in success (entering the Finish trigger). The static flags
 * Constants.isGameOver and isParkingComplete guard every outcome, so only the first one to fire
 * counts. Each outcome is a chain of Invoke calls: it shows the loading overlay, triggers ads and
 * hides the game UI, then after more delays restores Time.timeScale and instantiates the failed or
 * cleared menu. Contact with a Plateform parents the bike to it so that it rides along.
 */
using UnityEngine;

using UnityEngine.UI;



public class MyBikeControl : MonoBehaviour
{
    AudioSource audioCoin;

    Animator animator;
    bool AnimationState = false;
    GameObject spark;
    GameObject PlayAnimaton;
    Text checkPointLabel;

    // Use this for initialization
    void Start()
    {

    }

    void Update()
    {
        
    }

   
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Sea" && !Constants.isParkingComplete && !Constants.isGameOver)
        {
            Constants.isGameOver = true;
           
            // The fail path unfolds in game-time seconds from the trigger: GameOver at 1,
            // LoadFailMenu at 2, waitad at 3, waitFail at 5 and ShowFailMenu at 6.
            Invoke("GameOver", 1f);
        }
        if (collider.gameObject.tag == "Finish" && !Constants.isParkingComplete && !Constants.isGameOver)
        {
            // Set at once, as isGameOver is for the Sea, so the first outcome wins.
            Constants.isParkingComplete = true;
            // Only in the mode with build index 2 is the bike frozen, half a second before
            // ParkingComplete runs.
            if (Constants.sceneToLoad == 2)
            {
                Invoke("StopBike", 0.5f);
            }
            Invoke("ParkingComplete", 1f);
        }
        
    }

    void StopBike()
    {
        GetComponent<Rigidbody>().isKinematic = true;
    }
    void OnTriggerExit(Collider collider)
    {

    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Plateform")
            this.transform.parent = collision.transform;
        if (collision.gameObject.tag == "Hurdle" && !Constants.isParkingComplete && !Constants.isGameOver)
        {
           
            // A hurdle freezes the camera at once, while the Sea path above sends no StopCamera.
            GameObject.FindGameObjectWithTag("MainCamera").SendMessage("StopCamera");
            Constants.isGameOver = true;
            Invoke("GameOver", 1f);
        }
    }


    void OnCollisionExit(Collision collision)
    {
        // Any collision ending clears the parent, not only the end of contact with a platform.
        this.transform.parent = null;
    }

    void OnCollisionStay(Collision hit)
    {

        
    }




    public void ParkingComplete()
    {

        // Setting the flag again keeps it true when this public method is called directly, rather
        // than through the Finish trigger.
        Constants.isParkingComplete = true;
        Invoke("LoadClearMenu", 1f);
    }


    public void GameOver()
    {
        Constants.isGameOver = true;
        Invoke("LoadFailMenu", 1f);
    }




    void LoadClearMenu()
    {

        GameObject loading = GameObject.Find("Loading");
        // The object named Loading is shown by scaling it to 1 and hidden again in ShowClearMenu
        // by scaling it to 0, so an object with that name must exist.
        loading.transform.localScale = new Vector3(1f, 1f, 1f);

        Ad_initailization.Instance().GameoverAds();

        GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().HideEveryThing();
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().Stop();

        Invoke("waitad", 1f);
        Invoke("waitClear", 3f);

    }

    void LoadFailMenu()
    {
        GameObject loading = GameObject.Find("Loading");
        loading.transform.localScale = new Vector3(1f, 1f, 1f);


        Ad_initailization.Instance().GameoverAds();

        GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().HideEveryThing();
        GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().Stop();
        Invoke("waitad", 1f);
        Invoke("waitFail", 3f);

    }

    void waitFail()
    {

        GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().HideEveryThing();

        // Time.timeScale is put back to 1 before the last one-second delay, so the menu appears at
        // normal speed.
        Time.timeScale = 1f;
        Invoke("ShowFailMenu", 1f);

    }


    public void waitad()
    {
        Ad_initailization.Instance().DElayfail2();
    }

    void waitClear()
    {


        GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().HideEveryThing();
        Time.timeScale = 1f;
        Invoke("ShowClearMenu", 1f);
    }


    void ShowFailMenu()
    {
        GameObject loading = GameObject.Find("Loading");
        loading.transform.localScale = new Vector3(0f, 0f, 0f);
        // A 300 by 250 banner is shown at the bottom left together with the failed menu;
        // ShowClearMenu does the same for the cleared menu.
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "large");
        Instantiate(Resources.Load("Menu/LevelFailedMenu"));

    }

    void ShowClearMenu()
    {
        GameObject loading = GameObject.Find("Loading");
        loading.transform.localScale = new Vector3(0f, 0f, 0f);
        admob.Admob.Instance().showBannerRelative(new admob.AdSize(300, 250), admob.AdPosition.BOTTOM_LEFT, 0, "large");
        Instantiate(Resources.Load("Menu/LevelClearMenu"));
    }

}
