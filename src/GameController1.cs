/*
 * Single-canvas variant of the pause menu. The corner button sets this class's own static isPause
 * flag and disables the truck audio object and this AudioSource. While paused, each OnGUI pass
 * hides the truck canvas, freezes time and shows resume, restart and home buttons under a banner.
 * Escape resumes the same way the resume button does. Start resets only time and the flag and does
 * not re-enable the AudioSource.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml.XPath;
using UnityEngine.UI;

public class GameController1 : MonoBehaviour
{

    /// <summary>
    /// This flag is separate from GameController.isPause, so the two classes do not share pause
    /// state.
    /// </summary>
    public static bool isPause;
   

    private AudioClip  buttonClick;

    public Texture pause1;
    public GUISkin guiSkin;
    public GameObject Truckcanvas;
    public GameObject TruckAudio;

    void Start()
    {
        Time.timeScale = 1;
        isPause = false;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape) && isPause)
        {
            isPause = false;
            Time.timeScale = 1;
            GetComponent<AudioSource>().enabled = true;
            TruckAudio.SetActive(true);
            Truckcanvas.SetActive(true);
        }


    }

    void OnGUI()
    {
        GUI.skin = guiSkin;

        if (GUI.Button(new Rect((Screen.width * 0.01f), (Screen.height * 0.07f), (Screen.width * 0.08f), (Screen.height * 0.12f)), string.Empty, guiSkin.customStyles[1]))
        {
            GetComponent<AudioSource>().enabled = false;
            isPause = true;
            
            TruckAudio.SetActive(false);
        }

        if (isPause)
        {
            Truckcanvas.SetActive(false);
            Time.timeScale = 0;
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.38f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[2]))
            {
                isPause = false;
               
                Time.timeScale = 1;
                GetComponent<AudioSource>().enabled = true;
                TruckAudio.SetActive(true);
                Truckcanvas.SetActive(true);

            }
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.58f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[3]))
            {
                Time.timeScale = 1;
                // Time is unfrozen before loading because the time scale is global and carries
                // across scene loads.
                Application.LoadLevel(Application.loadedLevel);
                
            
                isPause = false;
            }
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.78f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[4]))
            {
                Time.timeScale = 1;
                Application.LoadLevel(0);
                isPause = false;
            }
            // The banner is drawn last, after the buttons; it covers the band from 10% to 30% of
            // the height, clear of the buttons that start at 38%.
            GUI.DrawTexture(new Rect(0, Screen.height * 0.1f, Screen.width * 0.9999f, Screen.height * 0.2f), pause1);

        }
    }
}
