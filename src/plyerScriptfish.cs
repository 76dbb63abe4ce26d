/*
 * Moves and shoots like the other player scripts with 12 arrows; once they run out, atck shows a
 * notification, and two seconds later wait shows the lose screen and freezes time.
 */
using UnityEngine;

public class plyerScriptfish : MonoBehaviour
{
    private float h;
    private float v;
    public bowScrpt bow;

    private Animator anim;
    public GameObject ulose;
    public int arrowAmount = 12;
    public GameObject notifctn;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    /// <summary>
    /// Only the vertical axis is read; it drives the animator speed parameter.
    /// </summary>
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
        else if (arrowAmount <= 0)
        {
            notifctn.SetActive(true);
            Invoke("wait", 2f);
        }
    }

    public void wait()
    {
        ulose.SetActive(true);
        Time.timeScale = 0f;
    }
}
