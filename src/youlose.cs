using UnityEngine;

public class youlose : MonoBehaviour
{
    public GameObject ulose;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter (Collision obj)
    {
        // Runs on a physical collision, not a trigger. Any Player-tagged body shows the lose
        // screen and freezes time.
        if(obj.gameObject.tag =="Player")
        {
            ulose.SetActive(true);
            Time.timeScale = 0f;
        }
        }
}
