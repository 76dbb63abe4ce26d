/*
 * Moves the arrow along its local x axis at 6 units per second and destroys it once lifetime
 * seconds have run out.
 */
using UnityEngine;

public class Arrow : MonoBehaviour
{
    public float speed = 100f;
    public float lifetime = 1f;
    void Start()
    {

    }

    void Update()
    {
        transform.Translate(new Vector3(1 * Time.deltaTime*6, 0 , 0));
        lifetime -= Time.deltaTime;
        if (lifetime <= 0f)
        {
            Destroy(this.gameObject);
        }
    }
}
