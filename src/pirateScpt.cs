using UnityEngine;

public class pirateScpt : MonoBehaviour
{
    public GameObject plyer;
    public float time;
    private Animator anim;
    public bowScrptenemy bow1;
    public float currentTime = 2f;

    // Start is called before the first frame update
    void Start()
    {
        time = currentTime;

        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.LookAt(plyer.transform.position);
        // Counts down in scaled seconds, so with currentTime 2 it fires every two seconds. It
        // stops while timeScale is 0.
        time -= Time.deltaTime * 1f;
        if (time <= 0f)
        {
            anim.Play("Standing Aim Recoil");
            time = currentTime;
            bow1.Attack();
        }


    }
}
