using UnityEngine;


/// <summary>
/// The car-and-bike game's chosen mode, read by its level select: 1 arbitrary, 2 sky.
/// </summary>
public class mode : MonoBehaviour {
	public static int modes;
}
