using UnityEngine;

public class plyerDead : MonoBehaviour
{
    public GameObject man1;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionEnter(Collision obj)
    {
        // Only enemy arrows count. It shows man1 and sets timeScale to 0.
        if (obj.gameObject.tag == "arrowenemy")
        {
            man1.SetActive(true);
            Time.timeScale = 0f;
        }
    }
}
