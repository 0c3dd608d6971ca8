/*
 * Runs a timed mission on one scene object: Start hides the HUD, map and car behind a black bar
 * with a mission caption, and SCene1 restores them 11 seconds later and shows Blip1. A collision
 * from an object tagged Player starts a fade, then lightt switches to a cutscene camera and a
 * chain of dialogue steps. Each step sets SpeechText and schedules the next by method name through
 * Invoke. The final step, complete, restores gameplay and activates Scene2 in the same scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Opsive.ThirdPersonController;

public class Level10 : MonoBehaviour
{
    /// <summary>
    /// Addressed by index 0 to 11, so it needs at least twelve entries. Entries 2 and 10 are
    /// toggled through their Image component instead of SetActive, so those objects stay active and
    /// only the image hides.
    /// </summary>
    public GameObject[] UIButtos;
    public GameObject Blip1;
    public GameObject CameraAnimation;
    public GameObject mapsystem;
    public Text CashText;
    public GameObject BlackBar;
    public Text SpeechText;
    public GameObject PlayerCar;
    public GameObject Sheikh;
    public GameObject fade1,fade2;
    public GameObject MainPlayer;
    public Button Lock;
    public GameObject Fade3;
    public GameObject Scene2;
    


    // Start is called before the first frame update
    void Start()
    {
        // SCene1, lightt and complete repeat these toggles element by element, so a HUD object
        // added here must be handled in all of them.
        Lock.interactable = true;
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
        SpeechText.text = "Go and meet lord mendez at west town park";
        // Invoke resolves the method by name at run time, so renaming SCene1 or any later step
        // stops the sequence without a compile error.
        Invoke("SCene1",11f);
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilt every frame from PlayerPrefs, even while CashText is hidden, so cash saved by
        // any script shows within a frame; a missing TotalCash key reads as 0.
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
            // As a trigger the collider no longer raises collision callbacks, so the cutscene is
            // scheduled only once even if the player stays in contact.
            GetComponent<BoxCollider>().isTrigger = true;
            // GameObject.Find returns only an active object named Fade, and that object must carry
            // a fadeing component for this call to succeed.
            float speed = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
            // Hides Blip1's first seven children rather than Blip1 itself, so Blip1 needs at least
            // seven children; complete destroys Blip1 later.
            Blip1.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            Blip1.gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Blip1.gameObject.transform.GetChild(2).gameObject.SetActive(false);
            Blip1.gameObject.transform.GetChild(3).gameObject.SetActive(false);
            Blip1.gameObject.transform.GetChild(4).gameObject.SetActive(false);
            Blip1.gameObject.transform.GetChild(5).gameObject.SetActive(false);
            Blip1.gameObject.transform.GetChild(6).gameObject.SetActive(false);
            Invoke("lightt", 3f);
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
        Sheikh.GetComponent<Animator>().SetBool("talk",true);
        BlackBar.SetActive(true);
        SpeechText.enabled = true;
        SpeechText.text = "Lord Mendez : Wallah !!! Look who's here ";
        // Dialogue delays are 5 or 3.5 seconds: d12 runs 57 seconds after this point, light2 at 60
        // and complete at 63, which is 66 seconds after the collision.
        Invoke("d1",5f);
    }
    void d1()
    {
        SpeechText.text = "Sheikh : Hi lord.....Good to see you again";
        Invoke("d2", 5f);
    }
    void d2()
    {
        SpeechText.text = "Lord Mendez : Where have you been all the time???";
        Invoke("d3", 3.5f);
    }
    void d3()
    {
        SpeechText.text = "Sheikh : i was busy tightening some loose ends with Dealer Jeorge";
        Invoke("d4", 5f);
    }
    void d4()
    {
        SpeechText.text = "Lord Mendez : Aaaah That filthy animal";
        Invoke("d5", 3.5f);
    }
    void d5()
    {
        SpeechText.text = "Sheikh : What Happened Lord....He's a good man....I've been working with him from the very first time....";
        Invoke("d6", 5f);
    }
    void d6()
    {
        SpeechText.text = "Lord Mendez : AAh you poor sheikh...... You also came into his trap.....";
        Invoke("d7", 5f);
    }
    void d7()
    {
        SpeechText.text = "Sheikh : What do you mean by trap?????";
        Invoke("d8", 5f);
    }
    void d8()
    {
        SpeechText.text = "Lord Mendez : you are the next one.....";
        Invoke("d9", 5f);
    }
    void d9()
    {
        SpeechText.text = "Sheikh : You mean he's gonna kill me....";
        Invoke("d10", 5f);
    }
    void d10()
    {
        SpeechText.text = "Lord Mendez : Yeah!!! you moron... Of course he's gonna kill you.... thats what he always do...";
        Invoke("d11", 5f);
    }
    void d11()
    {
        SpeechText.text = "Sheikh : what should i do now???";
        Invoke("d12", 5f);
    }
    void d12()
    {
        SpeechText.text = "Lord Mendez : Finish him....";
        Invoke("light2", 3f);
    }
    void light2()
    {
        Invoke("complete", 3f);
    }
    void complete()
    {
        CameraAnimation.SetActive(false);
        // Removes the marker entirely; its children were already hidden on collision.
        Destroy(Blip1);
        MainPlayer.SetActive(true);
        Fade3.SetActive(true);
        mapsystem.SetActive(true);
        PlayerCar.SetActive(true);
        fade2.SetActive(false);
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
        // Progress continues by activating the Scene2 object; no scene is loaded here.
        Scene2.SetActive(true);
    }
}
