/*
 * Runs an escort mission: after an 11-second intro caption, the map, car, HUD and Blip1 are
 * enabled. When an object tagged c2 hits this object, RCCCAnvas is hidden, Blip1 destroyed and a
 * fade leads into a cutscene. The player car then drives itself, with Traffic enabled and
 * RCC_CarControllerV3 disabled, while a dialogue runs. An attack scene and a switch to
 * FriendCamera follow, and finish loads GameComplete and stores the reward. Each step schedules
 * the next through Invoke by method name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Opsive.ThirdPersonController;


public class Level12 : MonoBehaviour
{
    /// <summary>
    /// Indexed 0 to 11, so twelve entries are needed; entries 2 and 10 are hidden through their
    /// Image component only.
    /// </summary>
    public GameObject[] UIButtos;
    public GameObject Blip1;
    public GameObject CameraAnimation;
    public GameObject mapsystem;
    public Text CashText;
    public GameObject BlackBar;
    public Text SpeechText;
    public GameObject PlayerCar;
    /// <summary>
    /// Stages hand over in order: scene2 turns fade1 off and fade2 on, drive swaps 2 for 3, attack
    /// swaps 3 for 4, and part2 swaps 4 for 5.
    /// </summary>
    public GameObject fade1, fade2,fade3,fade4,fade5;
    public GameObject MainPlayer;
    public Button Lock;
    public GameObject CompleteTraffic;
    public GameObject PlayerCarAI;
    public GameObject PlayerCarCamera;
    public GameObject Part2;
    public GameObject RCCCAnvas;
    public GameObject AttackScene;
    public GameObject Sheikh;
    public GameObject Friend;
    public GameObject UI;
    public GameObject CurrentCamera;
    public GameObject FriendCamera;


    

    // Start is called before the first frame update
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
        SpeechText.text = "Go and pick lord mendez's friend with your own car and drop him at west central park";
        Invoke("SCene1", 11f);
    }

    // Update is called once per frame
    void Update()
    {
        CashText.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }

    void OnCollisionEnter(Collision lev12)
    {
        // Only an object tagged c2 starts the mission end; collisions with any other tag,
        // including Player, are ignored here.
        if (lev12.gameObject.tag == "c2")
        {
            RCCCAnvas.SetActive(false);
            // Turning the collider into a trigger stops further collision callbacks, so scene2 is
            // scheduled once.
            GetComponent<BoxCollider>().isTrigger = true;
            float speed = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            Destroy(Blip1);
            Invoke("scene2",3f);
        }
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

    void scene2()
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
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend";
        // The caption stays for 10 seconds, then l1 starts a fade and drive follows 3 seconds
        // after that.
        Invoke("l1", 10f);
    }
    void l1()
    {
        float speed = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("drive",3f);
    }
    void drive()
    {
        fade2.SetActive(false);
        fade3.SetActive(true);
        // The car is handed to its Traffic component and PlayerCarAI, while its
        // RCC_CarControllerV3 component is disabled below so that controller no longer runs on it.
        PlayerCar.GetComponent<Traffic>().enabled = true;
        PlayerCarCamera.SetActive(true);
        PlayerCar.SetActive(true);
        PlayerCarAI.SetActive(true);
        PlayerCar.gameObject.GetComponent<RCC_CarControllerV3>().enabled = false;
        CompleteTraffic.SetActive(false);
        BlackBar.SetActive(false);
        SpeechText.text = null;
        Part2.SetActive(true);
        // Dialogue starts 1 second after the drive begins; with 5-second steps d12 runs at 56
        // seconds, l2 at 62 and attack at 65.
        Invoke("d1", 1f);
    }
    void d1()
    {
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : Who the hell are you blackie???? ";
        Invoke("d2", 5f);
    }
    void d2()
    {
        SpeechText.text = "Lord's Friend : Lord Mendez's collegue ";
        Invoke("d3", 5f);
    }
    void d3()
    {
        // d3 to d12 re-enable SpeechText each time; d1 has already enabled it, and attack is the
        // step that disables it.
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : Oh yeah !! I've heard alot about you ";
        Invoke("d4", 5f);
    }
    void d4()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : You really got balls man i must say ";
        Invoke("d5", 5f);
    }
    void d5()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : you are the one who took jeorge down??? ";
        Invoke("d6", 5f);
    }
    void d6()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : Yeah ";
        Invoke("d7", 5f);
    }
    void d7()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : Aaah that was a piece of shit ";
        Invoke("d8", 5f);
    }
    void d8()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : Never thought things will change so rapidly  ";
        Invoke("d9", 5f);
    }
    void d9()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : That's part of the life my Son, you have to face any type of challenges.... ";
        Invoke("d10", 5f);
    }
    void d10()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Sheikh : Yeah Right... ";
        Invoke("d11", 5f);
    }
    void d11()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : The road seems to be blocked ";
        Invoke("d12", 5f);
    }
    void d12()
    {
        SpeechText.enabled = true;
        SpeechText.text = "Lord's Friend : Oh fuck its a trap...";
        Invoke("l2", 6f);
    }
    void l2()
    {
        float speed = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("attack",3f);
    }
    void attack()
    {
        UI.SetActive(false);
        // Destroy takes effect at the end of the frame, so the later lines in this method still
        // reach PlayerCar and its Traffic component.
        Destroy(PlayerCar);
        // Sheikh's crouch and Friend's walk flags start the attack animations along with
        // AttackScene.
        Sheikh.gameObject.GetComponent<Animator>().SetBool("crouch",true);
        Friend.GetComponent<Animator>().SetBool("walk", true);
        AttackScene.SetActive(true);
        SpeechText.enabled = false;
        BlackBar.SetActive(false);
        fade3.SetActive(false);
        fade4.SetActive(true);
        PlayerCar.SetActive(false);
        PlayerCarAI.SetActive(false);
        PlayerCar.GetComponent<Traffic>().enabled = false;
        PlayerCarCamera.SetActive(false);
        // l3 only adds a delay, so part2 runs 11 seconds after this method.
        Invoke("l3", 6f);

    }
    void l3()
    {
        Invoke("part2",5f);
    }
    /// <summary>
    /// Moves the view to FriendCamera and sets walk1; die sets stealth 3 seconds later, and l4
    /// starts the closing fade 3 seconds after that.
    /// </summary>
    void part2()
    {
        Friend.GetComponent<Animator>().SetBool("walk1", true);
        CurrentCamera.SetActive(false);
        FriendCamera.SetActive(true);
        fade4.SetActive(false);
        fade5.SetActive(true);
        Invoke("die", 3f);
    }
    void die()
    {
        Friend.GetComponent<Animator>().SetBool("stealth", true);
        Invoke("l4",3f);
    }

    void l4()
    {
        float speed = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
        Invoke("finish",3f);
    }
    void finish()
    {
        // level Unlock
        SceneManager.LoadScene("GameComplete");
        // LoadScene completes on the next frame, so these writes still run. Example: TotalCash
        // 1000 becomes 5500, and 13 is stored under lev13.
        PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 4500);
        PlayerPrefs.SetInt("lev13", 13);

    }


    
}
