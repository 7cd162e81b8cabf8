/*
 * Single-canvas variant of the trigger-based game over. A hit by an object tagged Car15 or Truck
 * writes 1 to the gameover_ads preference almost at once. Two seconds later it hides the truck
 * canvas and audio, sets Gameovr and stops time. Unlike in Gameover, OnGUI here only draws the
 * banner and the restart and home buttons; time stays frozen through GameStop rather than being
 * forced on each pass.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Xml.XPath;
using UnityEngine.UI;

public class Gameover1 : MonoBehaviour
{
    public Texture gameOver1;
    public GUISkin guiSkin;
    public bool Gameovr;
    public GameObject Truckcanvas;
    public GameObject TruckAudio;

    private bool isgameover_Ads = true;



    void Start()
    {
        PlayerPrefs.SetInt("gameover_ads", 0);
        Time.timeScale = 1;
    }

    void Update()
    {
    }


    void OnTriggerEnter(Collider Other)
    {
        if (Other.gameObject.tag == "Car15" || Other.gameObject.tag == "Truck")
        {
            Invoke("gameoverads", 0.01f);
            Invoke("GamOvr", 2);
            Invoke("GameStop", 2);
        }
    }

    void GamOvr()
    {
        Gameovr = true;
        Truckcanvas.SetActive(false);
        TruckAudio.SetActive(false);
    }

    void gameoverads()
    {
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
            GUI.skin = guiSkin;
            if (GUI.Button(new Rect((Screen.width * 0.39f), (Screen.height * 0.4f), (Screen.width * 0.25f), (Screen.height * 0.14f)), string.Empty, guiSkin.customStyles[3]))
            {

                
                // The time scale is set back to 1 because it is global and would otherwise carry
                // the frozen value into the loaded scene; Start also resets it.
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
