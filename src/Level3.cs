/*
 * Drives the opening of a level. Start shows a black bar, a binocular overlay and a camera
 * animation with timed dialogue, and later hands control to the player. Dialogue lines change
 * through chained Invoke calls at 7, 11, 15, 19 and 23 seconds after Start. SseneStart at 25
 * seconds begins a fade, and its follow-ups, act1 and fader, run at 28 seconds to restore the
 * player, map and UI. A later hit on this box swaps the map blips.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level3 : MonoBehaviour {

    public  GameObject CameraAnimation;
    public GameObject MainPlayer;
    public GameObject[] UIButtos;
    public GameObject Binoculors;
    public GameObject BlackBar;
    public Text Speech;
    public GameObject Fade1;
    public GameObject Fade2;
    public GameObject Arrow;
    public GameObject Blip;
    public GameObject Blip2;
    public Text Moneytext;
    public GameObject mapsystem;
    public Button Lock;


    // Use this for initialization
    void Start () {

        // Nothing in this class sets Lock back to interactable.
        Lock.interactable = false;
        Moneytext.enabled = false;
        BlackBar.SetActive(true);
        Binoculors.SetActive(true);
        Speech.text = "Mr Jones : There is a blue Muscle car parked in 24 lane street West... Go and steal the car";
        Invoke("d2", 7);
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
        mapsystem.SetActive(false);
        // The last dialogue line appears at 23 seconds, so the fade begins 2 seconds after it, and
        // act1 clears the line at 28.
        Invoke("SseneStart", 25);




    }
	
	// Update is called once per frame
	void Update () {

        Moneytext.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }
    void OnCollisionEnter(Collision lev3)
    {
        if(lev3.gameObject.tag == "Player")
        {
            Destroy(Blip);
            Blip2.SetActive(true);
            Arrow.SetActive(false);
            // Disabling the collider makes the blip swap happen once. Destroy(Blip) removes that
            // object for good, while Blip2 is only toggled.
            GetComponent<BoxCollider>().enabled = false;

        }
    }

    void SseneStart()
    {
        float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("act1",3);
        Invoke("fader", 3);
    }

    void fader()
    {
        Fade1.SetActive(false);
    }

    void act1()
    {
        
        mapsystem.SetActive(true);
        Arrow.SetActive(true);
        Blip.SetActive(true);
        Fade2.SetActive(true);
        CameraAnimation.SetActive(false);
        MainPlayer.SetActive(true);
        Binoculors.SetActive(false);  
        BlackBar.SetActive(false);
        Speech.text = null;


        Moneytext.enabled = true;



        UIButtos[0].SetActive(true);
        UIButtos[1].SetActive(true);
        // Entries 2 and 10 come back by re-enabling their Image, mirroring how Start hid them,
        // while the others are reactivated.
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

    }
        void d2()
    {
        Speech.text = "Sheikh : Do i look like a thief???";
        Invoke("d3", 4);
    }
    void d3()
    {
        Speech.text = "Mr Jones : Well !!! No,But thats part of the business";
        Invoke("d4", 4);
    }
    void d4()
    {
        Speech.text = "Mr jones : Once you'r in there's no way out....";
        Invoke("d5",4);
    }
    void d5()
    {
        Speech.text = "Mr jones : Now Hurry up !!! We dont have all day ....";
        Invoke("d6",4);
    }
    void d6()
    {
        Speech.text = "Sheikh : Huhhh !!! Yeah Right...";
    }
}
