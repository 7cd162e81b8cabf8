/*
 * Ends the round when an object tagged Car15 or Truck enters this trigger. The hit first writes 1
 * to the gameover_ads preference. Two seconds later it hides the canvases and truck audio, sets
 * Gameovr and freezes time. From then on, OnGUI shows a game-over banner with restart and home
 * buttons, and it re-freezes time and mutes this AudioSource on every pass until one of the
 * buttons is pressed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml.XPath;
using UnityEngine.UI;

public class Gameover : MonoBehaviour
{
    public Texture gameOver1;
    public GUISkin guiSkin;
    public bool Gameovr;
    public GameObject Truckcanvas;
    public GameObject CarCanvas;
    public GameObject TruckAudio;

    private bool isgameover_Ads = true;

 


    void Start()
    {
        Time.timeScale = 1;
        // Each scene start clears the preference, so a new round begins at 0.
        PlayerPrefs.SetInt("gameover_ads", 0);
        GetComponent<AudioSource>().enabled = true;
          
    }

    void Update()
    {
    }


    void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.tag == "Car15" || Other.gameObject.tag == "Truck")
        {
            // Invoke delays run on scaled time, and each repeated hit schedules all three calls
            // again; only gameoverads is guarded against repeating.
            Invoke("gameoverads", 0.01f);
            Invoke("GamOvr", 2);
            Invoke("GameStop", 2);
        }
    }

    void GamOvr()
    {
        Gameovr = true;
        CarCanvas.SetActive(false);
        Truckcanvas.SetActive(false);
        TruckAudio.SetActive(false);
    } 

    void gameoverads()
    {
        // isgameover_Ads makes the preference write happen at most once per instance.
        if (isgameover_Ads)
        {
            PlayerPrefs.SetInt("gameover_ads", 1);
            isgameover_Ads = false;
        }
    }

    void OnGUI()
    {
        if (Gameovr)
        {
            Time.timeScale = 0;
            GetComponent<AudioSource>().enabled = false;
            GUI.skin = guiSkin;
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.4f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[3]))
            {
                
               
                Application.LoadLevel(Application.loadedLevel);
                Time.timeScale = 1;
               GetComponent<AudioSource>().enabled = true;
            }
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.62f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[4]))
            {
                
             
                Application.LoadLevel(0);
                Time.timeScale = 1;
                GetComponent<AudioSource>().enabled = true;
            }
            GUI.DrawTexture(new Rect(0, Screen.height * 0.1f, Screen.width * 0.9999f, Screen.height * 0.2f), gameOver1);
        }

     
    }
    void GameStop()
    {
        Time.timeScale = 0;
    }
}
