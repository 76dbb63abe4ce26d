/*
 * An Arrow-tagged collision plays Die, calls bl_MiniMapItem.DestroyItem with icon (always false
 * here) to remove this wolf's minimap entry, and destroys the wolf after two seconds.
 */
using UnityEngine;

public class Enemywolf11 : MonoBehaviour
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
            GetComponent<bl_MiniMapItem>().DestroyItem(icon);
            Destroy(this.gameObject , 2f);
        }
    }
}
