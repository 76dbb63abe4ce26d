/*
 * Moves and shoots like the basic player script but starts with 15 arrows; calling atck once the
 * quiver is empty shows the lose screen and freezes time.
 */
using UnityEngine;

public class plyerScriptSnipr : MonoBehaviour
{
    private float h;
    private float v;
    public bowScrpt bow;

    private Animator anim;
    public GameObject ulose;
    public int arrowAmount = 15;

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
        anim.Play("Shooting Arrow");
        if (arrowAmount > 0)
        {
            bow.Attack();
            arrowAmount = arrowAmount - 1;
        }
        else if(arrowAmount <=0)
        {
            ulose.SetActive(true);
            Time.timeScale = 0f;
        }
    }


}
