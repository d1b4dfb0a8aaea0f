/*
 * Sends the player back to a level selection screen based on the PlayerPrefs key "scene". A value
 * of 1 opens the 2D list, 2 the Sky list and 3 the Tricky list, and any other value, including the
 * default 0, does nothing.
 */
using UnityEngine;

using UnityEngine.UI;

public class NextButton : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    public void Update()
    {

    }
    public void click()
    {
        if (PlayerPrefs.GetInt("scene") == 1)
        {
            GameObject loading = GameObject.Find("Loading");
            // The loading overlay is hidden by scaling it to zero before the list appears.
            loading.transform.localScale = new Vector3(0f, 0f, 0f);
            Debug.LogError("2D Modeeeee");
            Instantiate(Resources.Load("Menu/LevelSelection2D"));
            // The key is reset to 0 after use, so a second click does nothing until the key is set
            // again.
            PlayerPrefs.SetInt("scene", 0);
        }
        else if (PlayerPrefs.GetInt("scene") == 2)
        {
            GameObject loading = GameObject.Find("Loading");
            loading.transform.localScale = new Vector3(0f, 0f, 0f);

            Instantiate(Resources.Load("Menu/LevelSelectionSky"));
            PlayerPrefs.SetInt("scene", 0);
        }
        else if (PlayerPrefs.GetInt("scene") == 3)
        {
            GameObject loading = GameObject.Find("Loading");
            loading.transform.localScale = new Vector3(0f, 0f, 0f);
            Instantiate(Resources.Load("Menu/LevelSelectionTricky"));
            PlayerPrefs.SetInt("scene", 0);
        }


    }
}
