/*
 * Clicking this object's collider shows an ad, hides controloff, freezes time and all audio, and
 * opens pausemenu.
 */
using UnityEngine;

public class Pause : MonoBehaviour
{
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    public GameObject pausemenu;
    public GameObject controloff;

    void Start()
    {
        
    }

    float deltaTime = 0.0f;
    void Update()
    {
        // Exponential moving average of frame time: each frame it moves 10% of the way toward the
        // latest delta.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    static string outputMessage = string.Empty;
    public void OnMouseDown()
    {
        AppodealAds.Unity.Api.Appodeal.show(3);

        controloff.SetActive(false);
        Time.timeScale = 0f;
        AudioListener.pause = true;
        pausemenu.SetActive(true);
    }
}
