using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;
using UnityStandardAssets.ImageEffects;

public class Level15 : MonoBehaviour {

    public GameObject RCCcanvas;
    public GameObject RCCcamera;

    public GameObject[] UIButtos;
    public GameObject Blip1;
    public GameObject CameraAnimation;
    public GameObject mapsystem;
    public Text CashText;
    public GameObject BlackBar;
    public Text SpeechText;
    public GameObject Sheikh;
    public GameObject fade1;
    public GameObject fade2;
    public GameObject MainPlayer;

    public Button Lock;
    public GameObject helicopterControls;
    public GameObject Heli;
    public GameObject Scene1;
    public GameObject MapSystemHeli;
    public GameObject BlipDrop;

    public GameObject Cursor;
    public GameObject PauseButton;




    // Use this for initialization
    void Start()
    {
        Destroy(Cursor);
        mapsystem.SetActive(false);
        RCCcanvas.SetActive(false);
        RCCcamera.SetActive(false);
        MainPlayer.SetActive(false);
        Lock.interactable = false;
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
        UIButtos[10].GetComponent<Image>().enabled = false;
        UIButtos[11].SetActive(false);
        CashText.enabled = false;
        BlackBar.SetActive(true);
        SpeechText.text = "Go and pick your friend from Downtown......... You can use lord's Helicopter";

        Invoke("SCene1", 11);
    }

    // Update is called once per frame
    void Update()
    {
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();

    }
    void SCene1()
    {
        // Only HUD index 11 returns. The other driving buttons stay hidden while flying.
        UIButtos[11].SetActive(true);
        Scene1.SetActive(false);
        MapSystemHeli.SetActive(true);
        helicopterControls.SetActive(true);
        // The pause button stays hidden from here on, because Dropping does not show it again.
        PauseButton.SetActive(false);
        Blip1.SetActive(true);
        SpeechText.text = null;
        BlackBar.SetActive(false);
        Heli.SetActive(true);
        CashText.enabled = true;

    }
    void OnCollisionEnter(Collision lev15)
    {
        if (lev15.gameObject.tag == "heli")
        {
            // Becoming a trigger stops further collision callbacks, so the cutscene starts only
            // once.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            mapsystem.SetActive(false);
            MapSystemHeli.SetActive(false);
            Destroy(Blip1);
            Invoke("lightt", 3);

        }

    }
    void lightt()
    {
        fade1.SetActive(false);
        fade2.SetActive(true);

        CashText.enabled = false;
        CameraAnimation.SetActive(true);
        Heli.SetActive(false);
        // The helicopter and its controls are off during the dialogue, so the player cannot fly
        // while it plays.
        helicopterControls.SetActive(false);

        Sheikh.GetComponent<Animator>().SetBool("talk", true);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : Ho HO HO look whoe's here .....!!!";

        // Measured from contact: lightt runs at 3 s, d1 to d5 at 8, 13, 18, 23 and 28 s, and
        // Dropping at 33 s.
        Invoke("d1", 5);


    }
    void d1()
    {
        SpeechText.text = "Friend : Haha !! Good to see you sheikh... How are you?";
        Invoke("d2", 5);
    }
    void d2()
    {
        SpeechText.text = "Sheikh : Im Great my friend... What about you??";
        Invoke("d3", 5);
    }
    void d3()
    {
        SpeechText.text = "Friend : yeah fine !!! So you own a helicopter...";
        Invoke("d4", 5);
    }
    void d4()
    {
        SpeechText.text = "Sheikh : Naaaa... My boss Owns this";
        Invoke("d5", 5);
    }
    void d5()
    {
        SpeechText.text = "Sheikh : Come on lets go you look tired";
        Invoke("Dropping", 5);
    }
    void Dropping()
    {
        MapSystemHeli.SetActive(true);
        BlackBar.SetActive(false);
        SpeechText.text = null;
        CameraAnimation.SetActive(false);
        Heli.SetActive(true);
        helicopterControls.SetActive(true);
        BlipDrop.SetActive(true);

    }
}
