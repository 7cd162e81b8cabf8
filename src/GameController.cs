/*
 * Runs an in-game pause menu drawn with the immediate-mode GUI. A small button in the top-left
 * corner sets the static isPause flag and silences the truck audio and this AudioSource. While the
 * flag is set, each OnGUI pass draws a banner, hides both canvases, freezes time and offers
 * resume, restart and home buttons. Start resets the flag and time scale because a static field
 * keeps its value across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml.XPath;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    public static bool isPause;

    private AudioClip  buttonClick;

    public Texture pause1;
    public GUISkin guiSkin;
    public GameObject Truckcanvas;
    public GameObject CarCanvas;

    public GameObject TruckAudio;

    void Start()
    {
        Time.timeScale = 1;
        isPause = false;
        GetComponent<AudioSource>().enabled = true;
        

            
    }


    /// <summary>
    /// Update still runs while the time scale is 0, so Escape can undo a pause. Escape does nothing
    /// while the game is unpaused.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && isPause) {
            isPause = false; 
            Time.timeScale = 1;
            GetComponent<AudioSource>().enabled = true;
            TruckAudio.SetActive(true);
            Truckcanvas.SetActive(true);
            CarCanvas.SetActive(true);
        }
           
     
    }

    bool GameOver_Ads = true;
    void OnGUI()
    {
        GUI.skin = guiSkin;

        // Styles are picked by index from customStyles, so the skin needs at least five entries,
        // since indices 1 to 4 are used.
        if (GUI.Button(new Rect((Screen.width * 0.01f), (Screen.height * 0.07f), (Screen.width * 0.08f), (Screen.height * 0.12f)), string.Empty, guiSkin.customStyles[1]))
        {
            isPause = true;
            
            TruckAudio.SetActive(false);
            GetComponent<AudioSource>().enabled = false;

        }

        // The canvases are re-hidden and time is re-frozen on every pass while paused, so they
        // stay hidden until resume or Escape clears the flag.
        if (isPause)
        {
            GUI.DrawTexture(new Rect(0, Screen.height * 0.1f, Screen.width * 0.9999f, Screen.height * 0.2f), pause1);
            CarCanvas.SetActive(false);
            Truckcanvas.SetActive(false);
            Time.timeScale = 0;
            // The three menu buttons share x at 39% and a size of 25% by 14% of the screen, and
            // each sits 20% lower than the last; on 1920 by 1080 this one is at (748.8, 410.4),
            // 480 by 151.2.
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.38f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[2]))
            {
                isPause = false;
                
                Time.timeScale = 1;
                GetComponent<AudioSource>().enabled = true;
                TruckAudio.SetActive(true);
                Truckcanvas.SetActive(true);
                CarCanvas.SetActive(true);
            }
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.58f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[3]))
            {
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel);
                GetComponent<AudioSource>().enabled = true;
                
                isPause = false;
            }
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.78f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[4]))
            {
                
                GetComponent<AudioSource>().enabled = true;
                Time.timeScale = 1;
                Application.LoadLevel(0);
                isPause = false;
            }
        }
    }
}
