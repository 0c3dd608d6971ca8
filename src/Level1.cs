/*
 * Plays the first mission's meeting: when the player touches this object it hides the map and HUD,
 * fades the screen and hands control to a chain of timed Invoke calls. Light and activelight swap
 * the player model and camera at 3 seconds, stop opens a dialogue in which d2 to d7 each write the
 * next line to Speech, Simple restores the player at 25 seconds, and complete loads GameComplete
 * and pays out the reward.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class Level1 : MonoBehaviour {

public GameObject MainPlayer;
public GameObject Player;
public GameObject Client;
public GameObject Fader;
public GameObject OriginalFader;
public GameObject CAmera;
public GameObject[] UIButtos;
public Text Speech;
public string human;
public GameObject Blip;
public GameObject BlackBar;
	public int Money;
	public int TotalMoney;
	public Text MoneyText;
	public GameObject MapSyatem;
	public Button Lock;
		

	// Use this for initialization
	void Start () {
	int a = PlayerPrefs.GetInt ("MoneyPref");
		Lock.interactable = false;
	}
	
	// Update is called once per frame
	void Update () 
	{

	MoneyText.text = "Cash = " + PlayerPrefs.GetInt ("TotalCash").ToString();
	}

void OnCollisionEnter(Collision lev1)
	{
	if(lev1.gameObject.tag == "Player")
	{
	MapSyatem.SetActive(false);
	MoneyText.enabled = false;
		// Disabling the collider keeps a second contact from starting the sequence again.
		gameObject.GetComponent<BoxCollider>().enabled = false;
		
		Destroy(Blip);
		float a = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
		Invoke("Light", 3f);
		Invoke("activelight",3f);
		Invoke("stop", 9f);
		// UIButtos must hold at least 12 entries; entry 10 only has its Image hidden, so that
		// object stays active.
		UIButtos[0].SetActive (false);
		UIButtos[1].SetActive (false);
		UIButtos[2].SetActive (false);
		UIButtos[3].SetActive (false);
		UIButtos[4].SetActive (false);
		UIButtos[5].SetActive (false);
		UIButtos[6].SetActive (false);
		UIButtos[7].SetActive (false);
		UIButtos[8].SetActive (false);
		UIButtos[9].SetActive (false);
		UIButtos[10].GetComponent<Image> ().enabled = false;
		UIButtos[11].SetActive (false);
		Invoke("Simple",25f);
		}

}
	void Light()
{
	Player.SetActive(true);
	MainPlayer.SetActive(false);
	
	Destroy(OriginalFader);
	CAmera.SetActive(true);


}
	void activelight()
{
	Fader.SetActive(true);
}

	void stop()
	{
	 BlackBar.SetActive(true);	
	 human = "Hey Sheikh!! Looks like you are new in the town";

	 Speech.text = "Dealer : " + human;
	 // The dialogue runs from here: d2 comes 13 seconds after the contact, then one line every 2
	 // seconds until d7 at 23, before Simple fires at 25.
	 Invoke("d2", 4f);
	Player.gameObject.GetComponent<Animator>().SetBool("talk",true);
		Client.gameObject.GetComponent<Animation>().CrossFade("Idle_speak2");
	}
void Simple()
{
	float a = GameObject.Find("Fade").GetComponent<fadeing>().beginfade(3);
	Invoke("complete",2f);
	
	MoneyText.enabled = true;
	CAmera.SetActive(false);
	MainPlayer.SetActive(true);
	Player.SetActive(false);
	Client.SetActive(false);
}
	void complete()
	{
	SceneManager.LoadScene("GameComplete");
		Money = Money + 1000;
		PlayerPrefs.SetInt ("MoneyPref", Money);
		// With Money 0 and TotalCash 500, MoneyPref becomes 1000 and TotalCash 1500; lev2 is then
		// stored as 2.
		TotalMoney = PlayerPrefs.GetInt ("MoneyPref") + PlayerPrefs.GetInt ("TotalCash");

		PlayerPrefs.SetInt ("lev2", 2);
		PlayerPrefs.SetInt ("TotalCash", TotalMoney);
	
	}

	void d2()
	{
	human = "Yeah";

	Speech.text = "Sheikh : " + human;
	Invoke("d3", 2f);
	}
	void d3()
	{
	human = "Wanna Earn Some Money????";
	
	Speech.text = "Dealer : " + human;
	Invoke("d4", 2f);
	}
	void d4()
	{
	human = "Yeah!!! I think So";
	
	Speech.text = "Sheikh : " + human;
	Invoke("d5", 2f);
	}
	void d5()
	{
	human = "Dare to do something???";
	
	Speech.text = "Dealer : " + human;
	Invoke("d6", 2f);
	}
	void d6()
	{
	human = "Yeah Sure";
	
	Speech.text = "Sheikh : " + human;
	Invoke("d7", 2f);
	}
	void d7()
	{
	human = "Alright then !!! Listen Carefully";
	
	Speech.text = "Dealer : " + human;
	
	}
	

}
