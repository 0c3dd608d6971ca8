/*
 * Runs a shorter mission script. Start hides the HUD and shows the briefing, and after 11 s SCene1
 * turns on the map, car, target blip and HUD. When the player touches this object, the Lock button
 * becomes usable and a fade starts. 3 s later, lightt hides the player, car and HUD and plays a
 * camera animation. Five seconds after that, scene2 ends the animation and returns the on-foot
 * player and the HUD.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms.Impl;
using UnityStandardAssets.ImageEffects;

public class Level14 : MonoBehaviour {

    public GameObject[] UIButtos;
    public GameObject Blip1;
    public GameObject CameraAnimation;
    public GameObject mapsystem;
    public Text CashText;
    public GameObject BlackBar;
    public Text SpeechText;
    public GameObject PlayerCar;
    public GameObject Sheikh;
    public GameObject fade1;
    public GameObject fade2;
    public GameObject MainPlayer;

    public Button Lock;





    // Use this for initialization
    void Start()
    {

        // Lock stays non-interactable until the player reaches this object, where OnCollisionEnter
        // enables it.
        Lock.interactable = false;
        mapsystem.SetActive(false);
        PlayerCar.SetActive(false);
       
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
        SpeechText.text = "Don Bravo is near industrial area downtown go and take him down";

        Invoke("SCene1", 11);
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshed every frame from TotalCash, which reads 0 when the key is absent.
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();

    }
    void SCene1()
    {
        mapsystem.SetActive(true);
        PlayerCar.SetActive(true);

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
            Lock.interactable = true;
            // As a trigger, the collider gets no more collision callbacks, so this block runs only
            // once.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            float fader = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            Destroy(Blip1);
            Invoke("lightt", 3);

        }

    }
    void lightt()
    {
        fade1.SetActive(false);
        fade2.SetActive(true);

        MainPlayer.SetActive(false);
        PlayerCar.SetActive(false);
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

        // The camera animation gets 5 s. scene2 therefore runs about 8 s after the collision (3 s
        // + 5 s).
        Invoke("scene2", 5);


    }
    void scene2()
    {
        CameraAnimation.SetActive(false);
        mapsystem.SetActive(true);
        // The player returns on foot. PlayerCar, hidden in lightt, is not turned back on.
        MainPlayer.SetActive(true);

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
}
