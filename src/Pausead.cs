/*
 * Each time the object is enabled, sets time back to normal speed and swaps the small banner for
 * the 300x250 "large" ad at the bottom left through the shared Ad_initailization instance. Start
 * also re-runs the ad setup and requests an interstitial.
 */
using UnityEngine;
using admob;
public class Pausead : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
		Ad_initailization.Instance().loadAds ();
		admob.Admob.Instance().loadInterstitial ();
    }


    /// <summary>
    /// On the first activation OnEnable runs before Start, so the banner swap happens before
    /// loadAds re-initializes the networks.
    /// </summary>
    void OnEnable()
    {
        Time.timeScale = 1;
		delayyy ();
    }
		
	void delayyy()
	{
		Ad_initailization.Instance ().LoadingLargeBanner ();
	}
	void removeloaing()
	{
		admob.Admob.Instance ().showBannerRelative (new AdSize(300,250), AdPosition.BOTTOM_LEFT, 0, "large");
		GameObject load = GameObject.Find ("Loading");
		load.transform.localScale = new Vector3 (0, 0, 0);
		Time.timeScale = 0;
	}
    void OnDisable()
    {
    }
    void Update()
    {

    }
}
