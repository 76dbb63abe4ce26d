using UnityEngine;

public class enemyFish : MonoBehaviour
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

    /// <summary>
    /// Only a collision with an "Arrow"-tagged object hides man1. Other tags are ignored.
    /// </summary>
    void OnCollisionEnter(Collision obj)
    {
        if (obj.gameObject.tag == "Arrow")
        {
            man1.SetActive(false);
            Debug.Log("aaa");
        }
    }
}
