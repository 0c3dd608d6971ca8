/*
 * Runs a meeting scene. Start hides the car, map, cash text and twelve UI entries behind a black
 * bar with the dealer's message, and SCene1 restores them 11 seconds later. When an object tagged
 * Player hits this box, the blip is destroyed, a fade starts and lightt runs 3 seconds later to
 * switch to the camera animation and a spoken exchange. From the hit, dialogue lines change at 3,
 * 8, 13, 18, 23 and 28 seconds. light2 fades at 33, and complete at 36 loads GameComplete and
 * updates TotalCash and lev6 in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level5 : MonoBehaviour {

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
    void Start () {
        // Nothing in this class sets Lock back to interactable.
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
        SpeechText.text = "Dealer : Where are you Sheikh??? Come and meet me at Eastern park, Dubai mall..... Hurry up boy its urgent";
        Invoke("SCene1", 11);
    }
	
	// Update is called once per frame
	void Update () {
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }
    void SCene1()
    {
        // Undoes the hiding done in Start. lightt hides the same set again after the hit.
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
        if(lev5.gameObject.tag == "Player")
        {
            // A trigger collider no longer raises OnCollisionEnter, so Destroy(Blip1) and the
            // Invoke chain below run only once.
            GetComponent<BoxCollider>().isTrigger = true;
            float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            Destroy(Blip1);
            Invoke("lightt",3);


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
        // The Sheikh Animator needs a bool parameter named talk. It is set true here and left set.
        Sheikh.GetComponent<Animator>().SetBool("talk", true);
        Invoke("light2",30);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : What Happaned Man.... Whats the problem???";
        Invoke("d1", 5);

    }
    void d1()
    {
        SpeechText.text = "Dealer : I have a new task for you....";
        Invoke("d2", 5);
    }

    void d2()
    {
        SpeechText.text = "Sheikh : Now What??? ";
        Invoke("d3", 5);
    }

    void d3()
    {
        SpeechText.text = "Dealer : I think you have enough money to buy a gun....";
        Invoke("d4", 5);
    }

    void d4()
    {
        SpeechText.text = "Sheikh : What hell are you talking about ???? No Way..";
        Invoke("d5", 5);
    }
    void d5()
    {
        SpeechText.text = "Dealer : you heard it boy...";
    }

    void light2()
    {
        float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("complete",3);
    }

    void complete()
    {
        SceneManager.LoadScene("GameComplete");
        // Adds 1500, so a total of 2000 becomes 3500. lev6 is stored as 6.
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 1500);
        PlayerPrefs.SetInt("lev6", 6);
    }
}
