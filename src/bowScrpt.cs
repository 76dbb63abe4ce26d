/*
 * Spawns one arrow prefab copy matching this object's position and rotation.
 */
using UnityEngine;

public class bowScrpt : MonoBehaviour {

	public GameObject arrowprefab;


    public void Attack()
    {
        Instantiate(arrowprefab, transform.position, transform.rotation);

    }
}
