/*
 * Keeps this canvas object alive across scene loads and, on the first Update after each load,
 * turns its Canvas off and on again; GoBackToMainMenu loads the scene at build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class ReturnToMainMenu : MonoBehaviour {
	
	bool m_Levelloaded;

	public void Start()
	{
		// DontDestroyOnLoad on a component applies to its whole GameObject.
		DontDestroyOnLoad( this );
	}

	void OnLevelWasLoaded(int level) {
		m_Levelloaded = true;
		
	}
	void Update()
	{
		if (m_Levelloaded) 
		{
			Canvas m_Canvas = gameObject.GetComponent<Canvas>(); 
			m_Canvas.enabled = false; 
			m_Canvas.enabled = true; 

			// Clearing the flag limits the Canvas toggle to one frame per scene load.
			m_Levelloaded = false;
		}
	}

	public void GoBackToMainMenu()
	{
		SceneManager.LoadScene(0);
	}

}
