/*
 * Runs a bomb pick-and-drop sequence from collisions. A pickbomb tag hides that pickup and shows
 * the carried HeliBomb and its blip. A dropbomb tag places the bomb, clears the blip, shows a
 * sample and sets that stage's flag, and drops one and two switch on the next arrow. Once all
 * three flags are set, drop three hides the controls and starts a chain of Invoke calls by name:
 * Complete, then e1 to e5 revealing explosions, ending in finish.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BombingFunctionalities : MonoBehaviour {


	public GameObject PickBomb1;
	public GameObject PickBomb2;
	public GameObject PickBomb3;

	public GameObject DropBomb1;
	public GameObject DropBomb2;
	public GameObject DropBomb3;

	public GameObject HeliBomb;


	public GameObject Blip1;
	public GameObject Blip2;
	public GameObject Blip3;


	public GameObject arrow1;
	public GameObject arrow2;
	public GameObject arrow3;


	/// <summary>
	/// These flags are set only by the drop branches and are not cleared here.
	/// </summary>
	public bool bomb1;
	public bool bomb2;
	public bool bomb3;


	public GameObject Sample1;
	public GameObject Sample2;
	public GameObject Sample3;

	public GameObject ActionTime;

	public GameObject FAdelast;
	public GameObject Fadenow;

	public GameObject BombingSCene;
	public GameObject LastCamera;

	public GameObject exp1;
	public GameObject exp2;
	public GameObject exp3;
	public GameObject exp4;
	public GameObject exp5;
	public GameObject controls;
	public GameObject testCamera;
	public GameObject scene2;
	public GameObject Timer;
	public GameObject timerUI;

	void Start () 
	{	
	}
	
	void Update () 
	{	
	}
		
	void OnCollisionEnter (Collision lev19bomb)
	{	
		if (lev19bomb.gameObject.tag == "pickbomb1") 
		{
			
			PickBomb1.SetActive (false);
			HeliBomb.SetActive (true);
			arrow1.SetActive (false);
			Blip1.SetActive (true);
			arrow1.SetActive (false);
		}
		if (lev19bomb.gameObject.tag == "pickbomb2") 
		{
			
			Debug.Log ("2");
			PickBomb2.SetActive (false);
			HeliBomb.SetActive (true);
			arrow2.SetActive (false);
			Blip2.SetActive (true);
		}

		if (lev19bomb.gameObject.tag == "pickbomb3") 
		{
			
			Debug.Log ("3");
			PickBomb3.SetActive (false);
			HeliBomb.SetActive (true);
			arrow3.SetActive (false);
			Blip3.SetActive (true);
		}	

		if (lev19bomb.gameObject.tag == "dropbomb1") 
		{
			Debug.Log ("1");
			DropBomb1.SetActive (true);
			HeliBomb.SetActive (false);
			Blip1.SetActive (false);
			arrow2.SetActive (true);
			Sample1.SetActive (true);
			bomb1 = true;

		}
		if (lev19bomb.gameObject.tag == "dropbomb2") 
		{
			Debug.Log ("2");
			DropBomb2.SetActive (true);
			HeliBomb.SetActive (false);
			Blip2.SetActive (false);
			bomb2 = true;
			arrow3.SetActive (true);
			Sample2.SetActive (true);
		}
		if (lev19bomb.gameObject.tag == "dropbomb3") 
		{
			Debug.Log ("3");
			DropBomb3.SetActive (true);
			HeliBomb.SetActive (false);
			Blip3.SetActive (false);
			bomb3 = true;
			Sample3.SetActive (true);
			// This combined check runs only inside the dropbomb3 branch, so the ending starts only
			// when drop three comes after the other two.
			if (bomb1 == true && bomb2 == true && bomb3 == true) 
			{
				Timer.SetActive (false);
				timerUI.SetActive (false);
				testCamera.SetActive (false);
				controls.SetActive (false);
				FAdelast.SetActive (false);
				Fadenow.SetActive (true);
				ActionTime.SetActive (true);
				// Invoke uses scaled time. Counting from this drop, Complete runs at 10 s, e1 at
				// 11, e2 at 12.5, e3 at 13.5, e4 at 14, e5 at 15 and finish at 16.
				Invoke ("Complete", 10.0f);
			}
		}
	}

	void Complete()
	{
		scene2.SetActive (false);
		LastCamera.SetActive (true);
		Invoke ("e1", 1.0f);
	}

	void e1()
	{
		exp1.SetActive (true);
		Invoke ("e2", 1.5f);
	}
	void e2()
	{
		exp2.SetActive (true);
		Invoke ("e3", 1.0f);
	}
	void e3()
	{
		exp3.SetActive (true);
		Invoke ("e4", 0.5f);
	}
	void e4()
	{
		exp4.SetActive (true);
		Invoke ("e5", 1.0f);
	}
	void e5()
	{
		exp5.SetActive (true);
		Invoke ("finish", 1.0f);
	}

	/// <summary>
	/// LoadScene takes effect on the next frame, so the PlayerPrefs writes below still run.
	/// TotalCash gains 15000, starting from 0 when the key is absent.
	/// </summary>
	void finish()
	{
		SceneManager.LoadScene ("GameComplete");
		PlayerPrefs.SetInt ("TotalCash", PlayerPrefs.GetInt ("TotalCash") + 15000); 
		PlayerPrefs.SetInt ("lev20", 20);
	}

}
