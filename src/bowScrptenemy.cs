/*
 * Enemy-side bow: each Attack call spawns one arrow at this object's pose.
 */
using UnityEngine;

public class bowScrptenemy : MonoBehaviour {



	public GameObject arrowprefab;


    public void Attack()
    {
        Instantiate(arrowprefab, transform.position, transform.rotation);

    }
}
