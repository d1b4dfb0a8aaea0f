/*
 * Remembers the last trigger tagged "restart" this object entered, and restart() puts the object
 * back at that trigger's pose with physics paused for half a second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class watchvideotoresume : MonoBehaviour
{
    private GameObject postorestart;
    void Start()
    { 
       
    }

    // Update is called once per frame
    void Update()
    {
       

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "restart")
        {
            // Each later restart trigger replaces this one.
            postorestart = other.gameObject;
        }
    }
    public void restart()
    {
        // Kinematic while teleporting, so physics doesn't move the body until Startkinematic
        // releases it.
        gameObject.GetComponent<Rigidbody>().isKinematic = true;
        StartCoroutine("Startkinematic");
        gameObject.transform.position = postorestart.transform.position;
        gameObject.transform.rotation = postorestart.transform.rotation;
        // WaitForSeconds counts scaled time, so Startkinematic only finishes once timeScale is
        // above zero.
        Time.timeScale = 1f;
        AudioListener.volume = 1f;
    }

    IEnumerator StopLiberate()
    {
        yield return new WaitForSeconds(3);
    }

    IEnumerator Startkinematic()
    {
        yield return new WaitForSeconds(.5f);
        this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
    }
}
