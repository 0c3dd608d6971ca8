/*
 * Scripts a phone call and a meeting cutscene for one level. Start shows a ringing phone and hides
 * the player, car, map and HUD. The public CAllpick plays two informer lines through Invoke, and
 * then SCene1 hands control back with the meeting blip shown. When the player collides with this
 * object, a fade runs and lightt starts a dialogue whose steps d1 to d7 each schedule the next by
 * name, ending in light2 and complete. Start, lightt and SCene1 all switch the same twelve
 * UIButtos entries.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level17 : MonoBehaviour {
	public GameObject CallButton;
	public GameObject ring;
	/// <summary>
	/// Indices 0 to 11 are read directly, so the array needs at least twelve entries. Entries 2 and
	/// 10 only have their Image switched, which leaves those objects active.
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
	public GameObject fade1;
	public GameObject fade2;
	public GameObject MainPlayer;
	public Button Lock;
	public GameObject mobile;
	public GameObject Sheikh2;

	void Start () 
	{
		Sheikh.GetComponent<Animator> ().SetBool ("talk", true);
		MainPlayer.SetActive (false);
		ring.SetActive (true);
		CallButton.SetActive (true);
		Lock.interactable = false;
		mapsystem.SetActive (false);
		PlayerCar.SetActive (false);
		UIButtos [0].SetActive (false);
		UIButtos [1].SetActive (false);
		UIButtos [2].GetComponent<Image> ().enabled = false;
		UIButtos [3].SetActive (false);
		UIButtos [4].SetActive (false);
		UIButtos [5].SetActive (false);
		UIButtos [6].SetActive (false);
		UIButtos [7].SetActive (false);
		UIButtos [8].SetActive (false);
		UIButtos [9].SetActive (false);
		UIButtos [10].GetComponent<Image> ().enabled = false;
		UIButtos [11].SetActive (false);
		CashText.enabled = false;
		BlackBar.SetActive (true);
		SpeechText.text = "Pick Up the phone";
	}

	void Update () 
	{
		// The label is rewritten every frame so it follows TotalCash, even while the text is
		// disabled.
		CashText.text = "Cash = " + PlayerPrefs.GetInt ("TotalCash").ToString ();
	}

	void OnCollisionEnter (Collision lev5)
	{
		if (lev5.gameObject.tag == "Player") 
		{
			// A trigger collider gives no further collision callbacks, so this cutscene starts
			// only once.
			GetComponent<BoxCollider> ().isTrigger = true;
			float fadeAmount;
			// GameObject.Find needs an active object named Fade that carries fadeing, or this line
			// throws. The returned value is not read.
			fadeAmount = GameObject.Find ("Fade").GetComponent <fadeing> ().beginfade (3);
			Destroy (Blip1);
			Invoke ("lightt", 3.0f);
		}
	}



	void lightt ()
	{
		CameraAnimation.SetActive (true);
		Sheikh2.GetComponent<Animator> ().SetBool ("talk", true);
		fade1.SetActive (false);
		fade2.SetActive (true);	
		MainPlayer.SetActive (false);
		PlayerCar.SetActive (false);
		CashText.enabled = false;
		mapsystem.SetActive (false);
		CameraAnimation.SetActive (true);
		UIButtos [0].SetActive (false);
		UIButtos [1].SetActive (false);
		UIButtos [2].GetComponent<Image> ().enabled = false;
		UIButtos [3].SetActive (false);
		UIButtos [4].SetActive (false);
		UIButtos [5].SetActive (false);
		UIButtos [6].SetActive (false);
		UIButtos [7].SetActive (false);
		UIButtos [8].SetActive (false);
		UIButtos [9].SetActive (false);
		UIButtos [10].GetComponent<Image> ().enabled = false;
		UIButtos [11].SetActive (false);
		BlackBar.SetActive (true);
		SpeechText.enabled = true;
		SpeechText.text = "Sheikh : what ever you got tell me hurry up";
		// Each line stays up for 5 s: d1 runs 5 s after lightt, d7 at 35 s, light2 at 40 s and
		// complete at 43 s.
		Invoke ("d1", 5.0f);
	}

	void light2()
	{
		float fadeAmount;
		fadeAmount = GameObject.Find ("Fade").GetComponent <fadeing> ().beginfade (3);
		Invoke ("complete", 3f);
	}

	void complete ()
	{
		// The load applies on the next frame, so the writes below still run: TotalCash gains 3000
		// and lev18 is set to 18.
		SceneManager.LoadScene ("GameComplete");
		PlayerPrefs.SetInt ("TotalCash", PlayerPrefs.GetInt ("TotalCash") + 3000); 
		PlayerPrefs.SetInt ("lev18", 18);
	}

	void d1()
	{
		SpeechText.text = "Informer : Calm down sheikh...... i know who killed your friend...";
		Invoke ("d2", 5.0f);
	}
	void d2()
	{
		SpeechText.text = "Sheikh : Who's that bastard??? ";
		Invoke ("d3", 5.0f);
	}
	void d3()
	{
		SpeechText.text = "Informer : Alen, Lord mendez's right hand";
		Invoke ("d4", 5.0f);
	}
	void d4()
	{
		SpeechText.text = "Sheikh : What the f***.... how did he got so many guts to do so.... ";
		Invoke ("d5", 5.0f);
	}
	void d5()
	{
		SpeechText.text = "Informer : I dont know sheikh but you should be careful....... Something's fishy around here...";
		Invoke ("d6", 5.0f);
	}
	void d6()
	{
		SpeechText.text = "Sheikh : Yeah right !!!! looks like someone's trying to play....... ";
		Invoke ("d7", 5.0f);
	}
	void d7()
	{
		SpeechText.text = "Informer : Alright then.......Lets Play.... ";
		Invoke ("light2", 5.0f);
	}

	void SCene1 ()
	{
		// Sheikh is destroyed here, so no later step may touch it; the cutscene in lightt animates
		// Sheikh2 instead.
		Destroy (Sheikh);
		MainPlayer.SetActive (true);
		mapsystem.SetActive (true);
		PlayerCar.SetActive (true);
		Blip1.SetActive (true);
		SpeechText.text = null;
		BlackBar.SetActive (false);
		UIButtos [0].SetActive (true);
		UIButtos [1].SetActive (true);
		UIButtos [2].GetComponent<Image> ().enabled = true;
		UIButtos [3].SetActive (true);
		UIButtos [4].SetActive (true);
		UIButtos [5].SetActive (true);
		UIButtos [6].SetActive (true);
		UIButtos [7].SetActive (true);
		UIButtos [8].SetActive (true);
		UIButtos [9].SetActive (true);
		UIButtos [10].GetComponent<Image> ().enabled = true;
		UIButtos [11].SetActive (true);
		CashText.enabled = true;
	}

	/// <summary>
	/// In this answer handler, the second informer line appears at 5 s and SCene1 restores play at
	/// 11.1 s.
	/// </summary>
	public void CAllpick ()
	{
		Sheikh.GetComponent<Animator> ().SetBool("call", true);
		mobile.SetActive (true);
		CallButton.SetActive (false);	
		SpeechText.text = "Informer : Sadden to hear about the attack on your friend...... ";
		Invoke ("d22", 5.0f);
		ring.SetActive (false);
	}

	void d22()
	{
		SpeechText.text = " Informer : Come meet me at the back side of dubai mall i have something what you want....";
		Invoke ("SCene1", 6.1f);
	}
}
