/*
 * Plays the first audio source, then after 1.5 seconds stops it and starts the second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sound2ndlevel : MonoBehaviour
{
    public AudioSource aud1;
    public AudioSource aud2;
    // Start is called before the first frame update
    void Start()
    {
        aud1.Play();
        StartCoroutine(AudiosourceChange());
    }

    IEnumerator AudiosourceChange()
    {
        // Scaled time, so a paused game delays the switch.
        yield return new WaitForSeconds(1.5f);
        aud1.Stop();
        aud2.Play();
    }
}
