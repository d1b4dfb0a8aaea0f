using UnityEngine;

/// <summary>
/// On-screen buttons write shared static flags. Start clears them because static values survive
/// scene loads, and a held button would otherwise stay pressed.
/// </summary>
public class InputControls : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Constants.accelerate = false;
        Constants.brake = false;
        Constants.right = false;
        Constants.left = false;
        Constants.leftORright = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    public void AccelDown()
    {
        Constants.accelerate = true;
    }
    public void AccelUp()
    {
        Constants.accelerate = false;
    }
    public void BrakeDown()
    {
        Constants.brake = true;
    }
    public void BrakeUp()
    {
        Constants.brake = false;
    }
    public void RightDown()
    {
        Constants.right = true;
        Constants.leftORright = true;
    }
    /// <summary>
    /// Releasing one side keeps leftORright set while the other side is still held.
    /// </summary>
    public void RightUp()
    {
        Constants.right = false;
        Constants.leftORright = Constants.left;
    }
    public void LeftDown()
    {
        Constants.left = true;
        Constants.leftORright = true;
    }
    public void LeftUp()
    {
        Constants.left = false;
        Constants.leftORright = Constants.right;
    }
}
