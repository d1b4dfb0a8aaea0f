using UnityEngine;

public class positionupdate : MonoBehaviour
{
    [SerializeField] private GameObject pla;//prefab for point to update
    [SerializeField] private GameObject updatepoint;
    public GameObject car;
    // Use this for initialization
    void Start()
    {
        // Only the first active object tagged "player" is found, and only once, at Start.
        car = GameObject.FindGameObjectWithTag("player");//this is the inititation of the value of gameobject
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "restart")//if we colliders with it then another gameobject will get cotains its position
        {
            // Each new "restart" trigger replaces the last one, so respawn uses the most recent
            // checkpoint.
            pla = col.gameObject;
        }
    }

    public void re()//this return function is on the car script to get it position if we are died and got the same position
    {
        // Only the position is moved; rotation and velocity stay as they were.
        car.transform.position = pla.transform.position;
    }
}
