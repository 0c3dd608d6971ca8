/*
 * Scripts a story mission as a chain of timed Invoke calls, each step scheduling the next. Start
 * hides the HUD and shows a briefing over a black bar, and after 11 s SCene1 brings back the map,
 * the player's car and the HUD. Touching this object starts a fade. Then lightt switches to a
 * cutscene camera and steps through dialogue lines about five seconds apart. A second fade
 * follows, then two instruction lines, then scene2, which restores the HUD and shows the next map
 * blip.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;
using UnityStandardAssets.ImageEffects;

public class Level13 : MonoBehaviour {

    /// <summary>
    /// Indices 0 to 11 are used, so the array needs at least twelve entries. For entries 2 and 10
    /// only the Image component is toggled, so those objects stay active while hidden.
    /// </summary>
    public GameObject [] UIButtos;
    public GameObject Blip1;
    public GameObject blip2;
    public GameObject CameraAnimation;
    public GameObject mapsystem;
    public Text CashText;
    public GameObject BlackBar;
    public Text SpeechText;
    public GameObject PlayerCar;
    public GameObject Sheikh;
    public GameObject fade1;
    public GameObject fade2;
    public GameObject fade3;
    public GameObject MainPlayer;

    public Button Lock;

    public GameObject PlayerCar2;
    public GameObject PlayerCar3;
    public GameObject PlayerCar4;



    // Use this for initialization
    void Start ()
    {
        
        Lock.interactable = false;
        mapsystem.SetActive(false);
        PlayerCar.SetActive(false);
        PlayerCar2.SetActive(false);
        PlayerCar3.SetActive(false);
        PlayerCar4.SetActive(false);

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
        UIButtos[10].GetComponent<Image>().enabled = false;
        UIButtos[11].SetActive(false);
        CashText.enabled = false;
        BlackBar.SetActive(true);
        SpeechText.text = "Go and meet lord mendez at his residence (He is quite angry)";

        // The briefing text stays on screen for these 11 s before SCene1 replaces it.
        Invoke("SCene1", 11);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The cash label is rewritten every frame from saved preferences, so changes to TotalCash
        // made elsewhere appear without any notification. A missing key reads as 0.
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();

    }
    void SCene1()
    {
        mapsystem.SetActive(true);
        PlayerCar.SetActive(true);

        // A CarValue of 0, 1 or 2 adds PlayerCar2, 3 or 4 on top of PlayerCar. Any other value
        // adds none of them. With no saved key, GetInt returns 0, so PlayerCar2 is shown.
        if(PlayerPrefs.GetInt("CarValue") == 0)
        {
            PlayerCar2.SetActive(true);
        }
        if (PlayerPrefs.GetInt("CarValue") == 1)
        {
            PlayerCar3.SetActive(true);
        }
        if (PlayerPrefs.GetInt("CarValue") == 2)
        {
            PlayerCar4.SetActive(true);
        }

        Blip1.SetActive(true);
        SpeechText.text = null;
        BlackBar.SetActive(false);
        UIButtos[0].SetActive(true);
        UIButtos[1].SetActive(true);
        UIButtos[2].GetComponent<Image>().enabled = true;
        UIButtos[3].SetActive(true);
        UIButtos[4].SetActive(true);
        UIButtos[5].SetActive(true);
        UIButtos[6].SetActive(true);
        UIButtos[7].SetActive(true);
        UIButtos[8].SetActive(true);
        UIButtos[9].SetActive(true);
        UIButtos[10].GetComponent<Image>().enabled = true;
        UIButtos[11].SetActive(true);
        CashText.enabled = true;

    }
    void OnCollisionEnter(Collision lev5)
    {
        if (lev5.gameObject.tag == "Player")
        {
            // Making the collider a trigger stops further OnCollisionEnter calls, so the cutscene
            // starts only once even if the player keeps touching this object.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            Destroy(Blip1);
            // The 3 s delay matches the value passed to beginfade.
            Invoke("lightt", 3);

        }

    }
    void lightt()
    {
        fade1.SetActive(false);
        fade2.SetActive(true);

        // All car variants are hidden, whichever one CarValue activated.
        MainPlayer.SetActive(false);
        PlayerCar.SetActive(false);
        PlayerCar2.SetActive(false);
        PlayerCar3.SetActive(false);
        PlayerCar4.SetActive(false);
        CashText.enabled = false;

        mapsystem.SetActive(false);
        CameraAnimation.SetActive(true);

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
        UIButtos[10].GetComponent<Image>().enabled = false;
        UIButtos[11].SetActive(false);
        Sheikh.GetComponent<Animator>().SetBool("talk", true);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Lord Mendez : Do you have any idea what you have done??";

        // Measured from the collision: lightt runs at 3 s and d1 at 8 s. d2 to d6 follow at 13,
        // 18, 23, 28 and 33 s. Then light2 runs at 37 s, d7 at 40 s, l1 at 45 s and scene2 at 52
        // s.
        Invoke("d1", 5);


    }
    void d1()
    {
        SpeechText.text = "Sheikh : Try to understand lord thats not my mistake";
        Invoke("d2", 5);
    }
    void d2()
    {
        SpeechText.text = "Sheikh : Someone's after us!!!";
        Invoke("d3", 5);
    }
    void d3()
    {
        SpeechText.text = "Lord Mendez : Who the fuck is he????";
        Invoke("d4", 5);
    }
    void d4()
    {
        SpeechText.text = "Sheikh : I'll figure that out.... Dont worry";
        Invoke("d5", 5);
    }
    void d5()
    {
        SpeechText.text = "Lord Mendez : who ever is after this i want him dead.... you hear that??";
        Invoke("d6", 5);
    }
    void d6()
    {
        SpeechText.text = "Sheikh : Loud and clear lord";
        // A shorter 4 s pause comes before the closing fade.
        Invoke("light2", 4);
    }
    void light2()
    {
        float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        

        Invoke("d7", 3);
    }
    void d7()
    {
        fade2.SetActive(false);
        fade3.SetActive(true);
        CameraAnimation.SetActive(false);



        // Only the on-foot player returns here. The cars hidden in lightt stay off for the rest of
        // the scene.
        MainPlayer.SetActive(true);
        SpeechText.text = "Lord Mendez will send you a new car....it will be available for you in your next mission";
        Invoke("l1", 5);
    }
    void l1()
    {
        SpeechText.text = "Lord Mendez's Informer is waiting for you at 22 industrial area downtown...Meet him and get information about the attackers..";
        Invoke("scene2",7);
    }
    void scene2()
    {
        BlackBar.SetActive(false);
        SpeechText.enabled = false;


        // blip2 marks the next destination, replacing Blip1, which was destroyed on arrival.
        blip2.SetActive(true);
        mapsystem.SetActive(true);

        SpeechText.text = null;
        UIButtos[0].SetActive(true);
        UIButtos[1].SetActive(true);
        UIButtos[2].GetComponent<Image>().enabled = true;
        UIButtos[3].SetActive(true);
        UIButtos[4].SetActive(true);
        UIButtos[5].SetActive(true);
        UIButtos[6].SetActive(true);
        UIButtos[7].SetActive(true);
        UIButtos[8].SetActive(true);
        UIButtos[9].SetActive(true);
        UIButtos[10].GetComponent<Image>().enabled = true;
        UIButtos[11].SetActive(true);
        CashText.enabled = true;
    }
}
