/*
 * Feeds the joystick's vertical axis into the animator speed each physics step, and on atck fires
 * the bow while arrows remain.
 */
using UnityEngine;

public class plyerScript : MonoBehaviour
{
    private float h;
    private float v;
    public bowScrpt bow;

    private Animator anim;
    public int arrowAmount = 10;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    private void FixedUpdate()
    {

        v = ETCInput.GetAxis("Vertical");


        anim.SetFloat("speed", v);


    }

    public void atck()
    {
        // The animation plays even with zero arrows; only the arrow spawn is gated.
        anim.Play("Shooting Arrow");
        if (arrowAmount > 0)
        {
            bow.Attack();
            arrowAmount = arrowAmount - 1;
        }
    }


}
