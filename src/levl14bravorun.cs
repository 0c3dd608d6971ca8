/*
 * Starts the target's escape when a Pbullet hits this object. Mrjones crossfades to its run
 * animation, the internal camera and the AI object switch on, and the Lock component is disabled.
 * The driving HUD, fire button, map and player are hidden behind a message. Five seconds later f1
 * starts a fade. After 3 s more, chopperscene swaps the fade objects, turns off Lockout and the
 * pause button, and activates KillingScene and LevelFire.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class levl14bravorun : MonoBehaviour {

    public GameObject Mrjones;
    public GameObject internalcamera;
    public GameObject[] UIButtos;

    public GameObject CameraAnimation;
    public GameObject mapsystem;
    public GameObject BlackBar;
    public Text SpeechText;
    public GameObject firebutton;
    public GameObject MainPlayer;
    public GameObject mrjonesAI;
    public GameObject CashText;
    public GameObject fade2;
    public GameObject fade3;
    public GameObject FireButton;
    public GameObject KillingScene;
    public GameObject LevelFire;
    public GameObject Lockout;
    public GameObject PauseButton;
    public Button Lock;
    // Use this for initialization
    void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    void OnCollisionEnter(Collision lev10fight)
    {
        if (lev10fight.gameObject.tag == "Pbullet")
        {
            Mrjones.GetComponent<Animation>().CrossFade("run");
            internalcamera.SetActive(true);
            mrjonesAI.SetActive(true);
            // This disables the Button component itself, so it stops responding to clicks until it
            // is enabled again.
            Lock.enabled = false;
            CashText.SetActive(false);
            firebutton.SetActive(false);
            MainPlayer.SetActive(false);
            mapsystem.SetActive(false);
            UIButtos[0].SetActive(false);
            UIButtos[1].SetActive(false);
            UIButtos[2].GetComponent<Image>().enabled = false;
            UIButtos[3].SetActive(false);
            UIButtos[4].SetActive(false);
            UIButtos[5].SetActive(false);
            UIButtos[6].SetActive(false);
            UIButtos[7].SetActive(false);
            UIButtos[8].SetActive(false);
            UIButtos[9].SetActive(false);
            UIButtos[10].GetComponent<Image>().enabled = true;
            BlackBar.SetActive(true);
            SpeechText.text = "He's getting away kill him";
           Invoke("f1", 5);
            // As a trigger it gets no more collision callbacks, so later hits don't start the escape again.
            GetComponent<BoxCollider>().isTrigger = true;


        }
    }
    void f1()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        // The phase change happens 8 s after the hit (5 s + 3 s).
        Invoke("chopperscene", 3f);
    }
    void chopperscene()
    {
        Lockout.SetActive(false);
        fade2.SetActive(false);
        fade3.SetActive(true);
        KillingScene.SetActive(true);
        CameraAnimation.SetActive(false);
        LevelFire.SetActive(true);
        PauseButton.SetActive(false);
       
    }
}
