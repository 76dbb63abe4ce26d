/*
 * Five seconds after start, hides animtHorse and shows notification and cam2, once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class animteHrse : MonoBehaviour
{
    public GameObject animtHorse;
    public GameObject notification;
    public GameObject cam2;
    void Start()
    {
        StartCoroutine(GamePlay());
    }

    void Update()
    {
        
    }
   IEnumerator GamePlay()
    {
        // WaitForSeconds uses scaled time, so a timeScale of 0 holds this step.
        yield return new WaitForSeconds(5f);
        animtHorse.SetActive(false);
        notification.SetActive(true);
        cam2.SetActive(true);

    }
}
