/*
 * Three seconds after start, hides the tagged loading panel, replaces the "large" and "banner" ads
 * with a top-left banner, then creates the main menu from Resources.
 */
using UnityEngine;
using UnityEngine.UI; 
using admob;

public class LoadingPanel : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The method is looked up by its name string, so renaming InitializeMenu stops this
		// delayed call.
		Invoke( "InitializeMenu", 3f );

	}
	
	// Update is called once per frame
	void Update () {
	}

	void InitializeMenu()
	{
		GameObject.FindGameObjectWithTag( "LoadingPanel" ).SetActive( false );

		Admob.Instance().removeBanner ("large");
		Admob.Instance().removeBanner ("banner");
		Admob.Instance ().showBannerRelative (AdSize.Banner, AdPosition.TOP_LEFT, 0, "banner"); 
		Instantiate( Resources.Load( "Menu/MainMenu" ) );
	}

}
