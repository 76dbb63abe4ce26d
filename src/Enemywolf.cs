/*
 * An Arrow-tagged collision plays the Animator's Die state and turns camON on. The wolf is
 * destroyed two seconds later, leaving time for the animation.
 */
using UnityEngine;

public class Enemywolf : MonoBehaviour
{
    public GameObject man1;
    public GameObject camON;
    private Animator anim;
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        
    }

    void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Arrow")
        {
            anim.Play("Die");

            camON.SetActive(true);
            Destroy(this.gameObject , 2f);
        }
    }
    
}
