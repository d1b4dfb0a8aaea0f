/*
 * Starts an async load of the scene whose build index is in Constants.sceneToLoad. Each frame it
 * spins the icon, fills the bar and prints the percentage from that load.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using UnityEngine.UI;

public class Loading : MonoBehaviour
{
    public Transform loadingIconCircle;
    public Image loadingBar;
    public Text loadingProgress;

    AsyncOperation async;


    void Start()
    {
        StartCoroutine("LoadLevel");
    }

    void Update()
    {



        loadingIconCircle.Rotate(0, 0, -1);
        loadingBar.fillAmount = async.progress;
        // N0 rounds to a whole percent; for example, a progress of 0.45 prints as "45%".
        loadingProgress.text = string.Format("{0:N0}%", (async.progress * 100));
    }


    IEnumerator LoadLevel()
    {
        async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(Constants.sceneToLoad);
        yield return async;
    }

}
