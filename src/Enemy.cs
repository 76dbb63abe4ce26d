/*
 * Plays aud1 for 1.5 seconds and then switches to aud2. An Arrow-tagged collision plays the death
 * clip, hides man1 and waypoint1, drops the rider to a fixed height and halts spline movement.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SWS;
public class Enemy : MonoBehaviour
{
    public AudioSource aud1;
    public AudioSource aud2;
    public GameObject man1;
    public GameObject waypoint1;
    public Animation anim;
    public AnimationClip death;
    public splineMove hors1STP;
    void Start()
    {
        aud1.Play();
        StartCoroutine (AudiosourceChange());
    }
   IEnumerator AudiosourceChange()
    {
        yield return new WaitForSeconds(1.5f);
        aud1.Stop();
        aud2.Play();
    }

    void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Arrow")
        {
      
          anim.Stop();
          anim.clip = death;
          anim.Play();
          man1.SetActive(false);
          Vector3 temp = transform.position;
          // Only y is overwritten with this fixed world height, so x and z stay where the hit
          // happened.
          temp.y = 23.11f;
          transform.position = temp;
          waypoint1.SetActive(false);
          // Both the referenced splineMove and the one on this object are halted.
          hors1STP.enabled = false;
          gameObject.GetComponent<splineMove>().Stop();
      }
    }

   
}
