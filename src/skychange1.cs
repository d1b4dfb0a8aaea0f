/*
 * On a player-tagged trigger entry, hides bike1, shows bike2, plays the sound and hit effect, and
 * retargets getbike's BikeCamera to bike2, then destroys this trigger so it fires once.
 */
using UnityEngine;

public class skychange1 : MonoBehaviour
{
    public GameObject bike1;
    public GameObject bike2;
    public GameObject getbike;
    public GameObject hit;
    public AudioSource song;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == ("player"))
        {
            bike1.SetActive(false);
            bike2.SetActive(true);
            song.Play();
            hit.SetActive(true);
            getbike.GetComponent<BikeCamera> ().target = bike2.transform;
			Destroy(gameObject);

        }
    }
}
