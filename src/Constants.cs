using UnityEngine;


/// <summary>
/// Static fields outlive scene loads and are read without any instance of this component.
/// </summary>
public class Constants : MonoBehaviour {
	//Scene:
	public static int selectedLevel;
	public static int sceneToLoad = 0;
	//Bike:
	public static int currentBike;
	//Bool's:
	public static bool isParkingComplete;
	/// <summary>
	/// Nothing here resets these between levels.
	/// </summary>
	public static bool isGameOver;
	public static bool isGamePaused;
	public static bool firstTime;

	public static bool accelerate;
	public static bool brake;

	public static bool left;
	public static bool right;
	public static bool leftORright;

	//Levels
	public static int LS_BackButton;

	//trial and error
	public static int crashTriesLeft;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
