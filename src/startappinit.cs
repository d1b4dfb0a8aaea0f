/*
 * On Start, initialises the StartApp wrapper, loads an ad and at once asks it to show.
 */
using UnityEngine;



public class startappinit : MonoBehaviour {

	// Use this for initialization

		public startappinit()
		{
		}
		
		public void Start()
		{
			StartApp.StartAppWrapper.init ();
			StartApp.StartAppWrapper.loadAd ();
			StartApp.StartAppWrapper.showAd (); 
		}
		
		void Update()
		{
		}
	}
