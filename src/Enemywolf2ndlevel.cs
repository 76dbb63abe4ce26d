/*
 * An Arrow-tagged collision plays Die and stops this object's spline movement at once. wait
 * deactivates man1 one second later.
 */
using UnityEngine;
using SWS;

public class Enemywolf2ndlevel : MonoBehaviour
{
    public GameObject man1;
    bool icon = false;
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
            // Invoke looks wait up by its string name, so renaming the method breaks this delay.
            Invoke("wait",1f);
            gameObject.GetComponent<splineMove>().Stop();
            
        }
    }

public  void wait()
    {
       man1.SetActive(false);
    }
}
