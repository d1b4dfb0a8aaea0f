/*
 * Spins its object every frame by the rotation vector, read as degrees per frame.
 */
using UnityEngine;

using UnityEngine.UI;

public class Rotation : MonoBehaviour {

    public Vector3 rotation;
	void Start () {
	
	}
	
	void Update () {
        transform.Rotate(rotation);
    }
}
