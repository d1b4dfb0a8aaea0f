/*
 * Sets up the 2D level selection. On Android it preloads an interstitial and swaps the large
 * banner for a top banner, then turns this object toward the saved level and unlocks saved
 * entries.
 */
using UnityEngine;

public class LevelManager2D : MonoBehaviour
{
    
    public  GameObject[] lockArray;
    Transform highlighter; 
    void Start()
    {
        if (Application.platform == (RuntimePlatform.Android))
        {
            admob.Admob.Instance().loadInterstitial();
            admob.Admob.Instance().removeBanner("large");
            admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.TOP_LEFT, 0, "banner");

        }
        if (PlayerPrefs.GetInt("CurrentLevel2D", 0) == 0)
        {
            PlayerPrefs.SetInt("CurrentLevel2D", 1);
        }
        // Level 1 gives -16 degrees and each level adds 15, so level 3 gives 14.
        transform.localEulerAngles = new Vector3(0, (15 * PlayerPrefs.GetInt("CurrentLevel2D", 0) - 31), 0);
        if (PlayerPrefs.GetInt("UnlockedLevels2D", 0) > 11) {
            PlayerPrefs.SetInt("UnlockedLevels2D", 11);
        }
        // The bound is inclusive, so an UnlockedLevels2D of 2 hides the first child of entries 0
        // to 2. With the clamp to 11, lockArray needs 12 entries.
        for (int i = 0; i <= PlayerPrefs.GetInt("UnlockedLevels2D",0); i++)
        {
            lockArray[i].transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
