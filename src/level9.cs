/*
 * Starts the car-theft level. Start hides the HUD and player car behind a briefing, and SCene1
 * restores them eleven seconds later and shows the first blip. When the player hits this object,
 * Blip2 is shown as the next marker, the box becomes a trigger and Blip1 is destroyed. No fade or
 * cutscene starts from here. lightt sets up a cutscene in the same shape as the other level
 * scripts, scheduling light2 after thirty seconds and d1 after five.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Vehicles.Car;

public class Level9 : MonoBehaviour {

    /// <summary>
    /// At least twelve entries are required. Indices 2 and 10 only have their Image toggled; the
    /// rest are activated and deactivated whole.
    /// </summary>
    public GameObject[] UIButtos;

    public GameObject Blip1;
    public GameObject Blip2;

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

    void Start()
    {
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
        SpeechText.text = "There is a car Parked at Green hotel, Downtown.... Go and steel the car...";
        // Invoke takes the method name as a string, so SCene1 must keep that exact spelling.
        Invoke("SCene1", 11f);
    }
    void Update()
    {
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
            // Blip2 is shown before Blip1 is destroyed, so a marker stays on the map across the
            // switch.
            Blip2.SetActive(true);
            // As a trigger, the box stops raising OnCollisionEnter, so this handover runs once.
            gameObject.GetComponent<BoxCollider>().isTrigger = true;
            Destroy(Blip1);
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
        Sheikh.GetComponent<Animator>().SetBool("talk", true);
        Invoke("light2", 30f);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        // Captions then advance by Invoke: d1 replaces this line five seconds after lightt runs.
        SpeechText.text = "Sheikh : hello Gentlemen";
        Invoke("d1", 5f);
    }
    void d1()
    {
        SpeechText.text = "Lord Mendez : i knew you will come...... Glad to see you boy";
        Invoke("d2", 5f);
    }
}
