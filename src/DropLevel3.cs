/*
 * Ends the level when an object tagged Player or c1 hits this box. It hides six child objects, the
 * map, the cash text and twelve UI entries, then plays a timed cutscene through chained Invoke
 * calls. From the hit, Dim and act1 are both due at 2 seconds, againfade at 7 and Complete at 10.
 * Complete loads GameComplete, adds 3000 to TotalCash and stores 4 under lev4. Update copies
 * TotalCash into Moneytext each frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class DropLevel3 : MonoBehaviour {


    public GameObject CameraAnimation;
    public GameObject Fade1;
    public GameObject Fade2;
    public GameObject MainPlayer;
    public GameObject[] UIButtos;
    public GameObject MainCar;
    public GameObject RccCAnvas;
    public Text Moneytext;
    public GameObject mapsystem;
   


    // Use this for initialization
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {

        Moneytext.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }
    void OnCollisionEnter(Collision droplev3)
    {
        if(droplev3.gameObject.tag == "Player" || droplev3.gameObject.tag == "c1")
        {

           
            mapsystem.SetActive(false);
            float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            GetComponent<BoxCollider>().isTrigger = true;
            // With the collider disabled, later contacts raise no more OnCollisionEnter calls, so
            // the sequence and the cash reward start only once.
            GetComponent<BoxCollider>().enabled = false;

            // GetChild throws if this object has fewer than six children, so indices 0 to 5 must
            // exist.
            gameObject.transform.GetChild(0).gameObject.SetActive(false);
            gameObject.transform.GetChild(1).gameObject.SetActive(false);
            gameObject.transform.GetChild(2).gameObject.SetActive(false);
            gameObject.transform.GetChild(3).gameObject.SetActive(false);
            gameObject.transform.GetChild(4).gameObject.SetActive(false);
            gameObject.transform.GetChild(5).gameObject.SetActive(false);
            Invoke("act1",2);
            Invoke("Dim", 2);
            Moneytext.enabled = false;

            // UIButtos needs at least twelve entries. Entries 2 and 10 stay active and only lose
            // their Image, while the rest are deactivated.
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

        }
    }
    void Dim()
    {
        RccCAnvas.SetActive(false);
        Fade1.SetActive(false);
        MainCar.SetActive(false);
        MainPlayer.SetActive(false);
    }
    void act1()
    {
        CameraAnimation.SetActive(true);
        Fade2.SetActive(true);
        Invoke("againfade", 5);   
    }

    void againfade()
    {
        float time = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("Complete", 3);
    }

    void Complete()
    {
        // The call returns before the scene switches, so the two PlayerPrefs writes below still
        // run.
        SceneManager.LoadScene("GameComplete");
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash")+ 3000);
        PlayerPrefs.SetInt("lev4", 4);

    }
}
