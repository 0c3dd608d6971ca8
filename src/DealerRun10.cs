/*
 * Runs the dealer fight: each "Pbullet" hit that lands while dealerhealth is above zero plays the
 * hit reaction, swaps which AI object is active and lowers dealerhealth by one, and Gothit decides
 * a second later whether the dealer recovers or dies. A death starts a chain of delayed calls that
 * ends the fight, plays the closing cutscene and loads the GameComplete scene with a cash reward.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class DealerRun10 : MonoBehaviour {
public GameObject Arrow;
public GameObject Mrjones;
public GameObject Dealer;
public GameObject DealerAIcomponent;
public GameObject DJonesAIcomponent;
public int dealerhealth;
public GameObject Blood;
public Transform bloodend;
public GameObject CameraAnimation;
public GameObject UI;
public GameObject MainPlayer;
public Text SpeechText;
public GameObject[] fade;
public GameObject BlackBar;
public GameObject Sheikh;
public GameObject Guard1;
public GameObject guard2;
public GameObject Timer;
public GameObject mapsustem;
public Text timer;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter(Collision lev10fight)
	{
		if(lev10fight.gameObject.tag == "Pbullet" && dealerhealth > 0)
		{
		Instantiate(Blood,bloodend.position, bloodend.rotation);
		Timer.SetActive(true);
		Mrjones.GetComponent<Animation>().CrossFade("run");
		Dealer.GetComponent<Animation>().CrossFade("hit_back");
		DealerAIcomponent.SetActive(false);
		// dealerhealth drops at once but Gothit reads it one second later; starting at 2, the
		// first hit leaves 1 and Gothit resumes the chase, and the second leaves 0 and Gothit runs
		// the death sequence.
		Invoke("Gothit",1f);
		DJonesAIcomponent.SetActive(true);
		dealerhealth = dealerhealth - 1;
		}
	}

	void Gothit()
	{
		if(dealerhealth <= 0)
		{
		mapsustem.SetActive(false);
		gameObject.GetComponent<BoxCollider>().isTrigger = true;
		Timer.SetActive(false);
		guard2.SetActive(false);
		Guard1.SetActive(false);
		BlackBar.SetActive(true);
		DealerAIcomponent.SetActive(false);
		Arrow.SetActive(false);
		Dealer.GetComponent<Animation>().CrossFade("death backward");
		Invoke("stop",3.5f);
		Destroy (fade[0]);
		Destroy (fade[1]);
		Destroy (fade[2]);
		fade[3].SetActive(true);
		
		MainPlayer.SetActive(false);
		UI.SetActive(false);
		CameraAnimation.SetActive(true);
		SpeechText.text = "Sheikh : Looks like someone is going to hell......Farewell Jeorge....";
		// finish waits another 3 seconds through finish2, so the scene changes 12 seconds after
		// Gothit starts the death sequence, after stop has run at 3.5 seconds.
		Invoke("finish",9f);
		
		}
		else
		{
		DealerAIcomponent.SetActive(true);
		Dealer.GetComponent<Animation>().CrossFade("run");
		gameObject.GetComponent<BoxCollider>().isTrigger = false;
		}
	}
	void finish()
	{
	Invoke("finish2",3f);
	}
	void finish2()
	{
	
	SceneManager.LoadScene("GameComplete");
		
	// These writes run after LoadScene because the method continues to its end; TotalCash gains
	// 6000 and lev11 is stored as 11.
	PlayerPrefs.SetInt("TotalCash", PlayerPrefs.GetInt("TotalCash") + 6000);
	PlayerPrefs.SetInt("lev11",11);
	}
	void stop()
	{
	Sheikh.GetComponent<Animator>().SetBool("talk",true);
	timer.enabled = false;
	}
}
