/*
 * Runs a pick-up mission. Start hides the car, map, cash text and twelve UI entries behind a black
 * bar with a spoken line, and SCene1 restores them 11 seconds later. When an object tagged Player
 * hits this box, a chain of Invoke calls plays a two-part cutscene and then returns control with
 * Blip2 shown. Counting from the hit, lights runs at 3 seconds, secondcamera at 6, lights2 at 7.5,
 * Check2 at 13 and lights3 at 16. The walk flag links lights2 to Update, which moves Client
 * forward while the flag is true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level4 : MonoBehaviour
{

    public GameObject CameraAnimation;
    public GameObject Blip1;
    public GameObject Blip2;
    public GameObject Fade1;
    public GameObject Fade2;
    public GameObject Fade3;
    public GameObject Fade4;
    public GameObject MainPlayer;
    public GameObject[] UIButtos;
    public Text SpeechText;
    public Text CashText;
    public GameObject c1;
    public GameObject c2;
    public GameObject Client;
    /// <summary>
    /// Public, so it can also be set in the Inspector. Once lights2 sets it true, nothing in this
    /// class sets it false again.
    /// </summary>
    public bool walk;
    public GameObject SittingDealer;
    public GameObject PlayerCar;
    public GameObject BlackBar;
    public GameObject mapsystem;
    public Button Lock;




    // Use this for initialization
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
        SpeechText.text = "Dealer : Where are you Sheikh??? Come and pick me up at 22 Industrial Area, Downtown Mr Jones Will be waiting for me";
        // The opening line stays on screen for these 11 seconds before control returns.
        Invoke("SCene1", 11);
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


    // Update is called once per frame
    void Update()
    {
        if (walk)
        {
            // Moves 0.6 units a second whatever the frame rate: 0.02 a frame at 30 fps.
            Client.gameObject.transform.Translate(Vector3.forward * 0.6f * Time.deltaTime);
        }
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }

    void OnCollisionEnter(Collision lev4)
    {
        if (lev4.gameObject.tag == "Player")
        {
            mapsystem.SetActive(false);
            PlayerCar.SetActive(false);
            float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            Destroy(Blip1);
            // A trigger collider no longer raises OnCollisionEnter, so this branch and its timers
            // run only once.
            GetComponent<BoxCollider>().isTrigger = true;
            // Three timers start in this branch: lights at 3 seconds, Check2 at 13 and
            // secondcamera at 6 below. Changing one delay can make its step overlap another.
            Invoke("lights", 3);
            Invoke("Check2", 13);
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
            Invoke("secondcamera", 6);
        }
    }

    void secondcamera()
    {

        float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        // lights2 runs 1.5 seconds after this beginfade(3) call, which is 7.5 seconds after the
        // hit.
        Invoke("lights2", 1.5f);
    }

    void lights()
    {
        Fade1.SetActive(false);
        MainPlayer.SetActive(false);
        CameraAnimation.SetActive(true);
        Fade2.SetActive(true);

    }

    void lights2()
    {
        c1.SetActive(false);
        Fade2.SetActive(false);
        c2.SetActive(true);
        // Client's Animation component must hold a clip named walk. Setting walk to true next
        // starts the movement in Update.
        Client.gameObject.GetComponent<Animation>().CrossFade("walk");
        walk = true;
        Fade3.SetActive(true);
    }

    void Check2()
    {
        float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        // lights3 follows 3 seconds later, at 16 seconds after the hit.
        Invoke("lights3", 3);
    }

    void lights3()
    {
        // Undoes what OnCollisionEnter and lights hid. It also swaps Fade3 for Fade4 and shows
        // SittingDealer and Blip2.
        mapsystem.SetActive(true);
        PlayerCar.SetActive(true);
        SittingDealer.SetActive(true);
        Fade3.SetActive(false);
        Fade4.SetActive(true);
        CameraAnimation.SetActive(false);
        Client.SetActive(false);
        Blip2.SetActive(true);
        MainPlayer.SetActive(true);
        CashText.enabled = true;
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
    }
}
