/*
 * Waits for the length of an animation clip, then switches from the first camera to the second and
 * shows a notification.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class sniperAnimte : MonoBehaviour
{
    public AnimationClip clip;
    public GameObject cam1;
    public GameObject cam2;
    public GameObject notifictnON;

    void Start()
    {


        StartCoroutine(GamePlay());

    }
    void Update()
    {

    }

    IEnumerator GamePlay()
    {
        // WaitForSeconds uses scaled time.
        yield return new WaitForSeconds(clip.length);
           
            cam1.SetActive(false);
            cam2.SetActive(true);
            notifictnON.SetActive(true);
        
    }
}
