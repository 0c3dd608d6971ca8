/*
 * Drives a gun's automatic fire each frame. While Isfiring is set and the cooldown timer has run
 * down, Update plays a sound, launches a bullet with force, spawns sparks and counts the shot.
 * After 40 shots the reload rule locks the fire button, and Idle clears the count 4 s later. fire
 * and stpofire switch firing and the Animator's Firing flag on and off, and LockOut hands control
 * back to TP and re-shows Bridge's buttons and the left stick image.
 */
using UnityEngine;
using UnityEngine.UI;

public class FiringFunctionalitieslvl14 : MonoBehaviour {

    public Transform BarrelEnd;
    public Rigidbody Bullet;
    public GameObject Sparks;
    public bool Isfiring;


    public ArbiController Bridge;
    public GameObject LeftAnalogue;
    public GameObject TP;
    public GameObject Gun;
    public GameObject FireSound;
    public float cooldown;


    public int FireLimit;

    public Button FireButton;



    /// <summary>
    /// Seconds left before the next shot is allowed. Starting at 1 means the first shot comes about
    /// one second after firing begins.
    /// </summary>
    public float cooldowmtimer = 1.0f;


	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Reload rule: at 40 shots firing stops and the button locks. This check runs each frame
        // until Idle resets the count; Idle is queued only once.
        if (FireLimit >= 40)
        {
            Isfiring = false;
            FireButton.interactable = false;
            Gun.GetComponent<Animator>().SetBool("reload", true);
            if (!IsInvoking("Idle")) Invoke("Idle", 4f);
        }

        
       
		if(cooldowmtimer>0)
        {
            cooldowmtimer -= Time.deltaTime;
        }
        // The timer has to be clamped to exactly zero because the fire check below tests == 0. A
        // timer left at a small negative value would never fire again.
        if(cooldowmtimer <0)
        {
            cooldowmtimer = 0;
        }

       

        if(cooldowmtimer ==0 && Isfiring==true)
        {
            Instantiate(FireSound);
            fire();
            FireLimit = FireLimit + 1;
            Instantiate(Sparks, BarrelEnd.position, BarrelEnd.rotation);
            // With a cooldown of 0.1, the gun fires about ten shots a second and reaches the
            // 40-shot limit in roughly four seconds. With a cooldown of 0, it fires every frame.
            cooldowmtimer = cooldown;
        }

       
	}


    public void fire()
    {
        

        Rigidbody clone = Instantiate(Bullet, BarrelEnd.position, BarrelEnd.rotation) as Rigidbody;
       
        clone.AddForce(BarrelEnd.forward * 40000f);
        // Setting Isfiring here means a single call keeps Update firing until stpofire or the
        // reload rule clears it.
        Isfiring = true;
        Gun.gameObject.GetComponent<Animator>().SetBool("Firing", true);

    }

    public void stpofire()
    {
        
        Isfiring = false;
        Gun.gameObject.GetComponent<Animator>().SetBool("Firing", false);
        
    }



    public void LockOut()
    {
        TP.SetActive(true);
        gameObject.SetActive(false);
        // Bridge.UIButton must hold at least eight entries. This object is already inactive at
        // this point, so its Update stops running.
        Bridge.UIButton[0].SetActive(true);
        Bridge.UIButton[1].SetActive(true);
        Bridge.UIButton[2].SetActive(true);
        Bridge.UIButton[3].SetActive(true);
        Bridge.UIButton[4].SetActive(true);
        Bridge.UIButton[5].SetActive(true);
        Bridge.UIButton[6].SetActive(true);
        Bridge.UIButton[7].SetActive(true);
        LeftAnalogue.GetComponent<Image>().enabled = true;
    }

    void Idle()
    {
        // Once the count is back at 0, the reload check in Update stops firing. Isfiring stays
        // false, so firing needs a new call to fire.
        FireLimit = 0;
        Gun.gameObject.GetComponent<Animator>().SetBool("reload", false);
        FireButton.interactable = true;


    }

}
