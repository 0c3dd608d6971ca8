/*
 * When the player touches this object, play switches to a dialogue scene. The pause button, map,
 * all cars, the HUD and the player are hidden, and Scene2 and the fade object are shown. Six lines
 * then follow 5 s apart. final starts a fade, and 3 s later complete loads GameComplete, adds 3000
 * to TotalCash and saves lev14 as 14.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class droplvl13 : MonoBehaviour {

    public GameObject blip;
    public GameObject Scene2;
    public GameObject UI;
    public GameObject MainPlayer;
    public GameObject BlackBar;
    public Text speechtext;
    public GameObject PlayerCar;
    public GameObject sheikh;
    public GameObject fade;
    public GameObject mapsystem;

    public GameObject PlayerCar2;
    public GameObject PlayerCar3;
    public GameObject PlayerCar4;

    public GameObject pause;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnCollisionEnter(Collision lvl13)
    {
        if (lvl13.gameObject.tag == "Player")
        {
            pause.SetActive(false);
            fade.SetActive(true);
            Scene2.SetActive(true);
            sheikh.GetComponent<Animator>().SetBool("talk", true);
            mapsystem.SetActive(false);

            PlayerCar.SetActive(false);

            // All three extra car variants are hidden, since any one of them may be active.
            PlayerCar2.SetActive(false);
            PlayerCar3.SetActive(false);
            PlayerCar4.SetActive(false);

            UI.SetActive(false);
            MainPlayer.SetActive(false);
            BlackBar.SetActive(true);
            speechtext.enabled = true;
            speechtext.text = "Informer : i have what you are looking for...";

            // Measured from contact: d1 runs at 5 s, d6 at 30 s, final at 35 s and complete at 38
            // s.
            Invoke("d1", 5);
        }
    }
    void d1()
    {
        speechtext.text = "sheikh : who are they???";
        Invoke("d2", 5);
    }
    void d2()
    {
        speechtext.text = "Informer : Don bravo sent those men.... they knew you were taking lord mendez's friend to the meeting";
        Invoke("d3", 5);
    }
    void d3()
    {
        speechtext.text = "sheikh : Now who is don bravo";
        Invoke("d4", 5);
    }
    void d4()
    {
        speechtext.text = "Informer : he is a local gangster that operates all the illegal drug dealing mafia buisness.... He's a powerful man indeed";
        Invoke("d5", 5);
    }
    void d5()
    {
        speechtext.text = "Informer : he has lots of friends in politics";
        Invoke("d6", 5);
    }
    void d6()
    {
        speechtext.text = "sheikh : Alright !!! time for some action....";
        Invoke("final", 5);
    }
    void final()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("complete", 3);
    }
    void complete()
    {
        SceneManager.LoadScene("GameComplete");
        // A missing TotalCash reads as 0, so the first reward leaves exactly 3000.
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 3000);
        PlayerPrefs.SetInt("lev14", 14);
    }
}
