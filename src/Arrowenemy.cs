/*
 * Moves this object backward along its local z axis at 6 units per second and destroys it after
 * lifetime seconds.
 */
using UnityEngine;

public class Arrowenemy : MonoBehaviour
{
    public float speed = 100f;
    public float lifetime = 1f;
    void Start()
    {

    }

    void Update()
    {

        transform.Translate(new Vector3(0, 0f, -1* Time.deltaTime*6));
        lifetime -= Time.deltaTime;
        if (lifetime <= 0f)
        {
            Destroy(this.gameObject);
        }
    }
}
