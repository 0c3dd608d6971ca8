/*
 * When an object tagged Player hits this box, it shows a line, hides selfblip and shows Blip3.
 * After 3 seconds, empty clears the line and destroys this object, which also ends this
 * component's per-frame cash update.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParcelLevel2 : MonoBehaviour
{


    public Text speech;
    public GameObject selfblip;
    public GameObject Blip3;
    public GameObject BlackBar;
    public Text Moneytext;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        Moneytext.text = "Cash = " + PlayerPrefs.GetInt("TotalCash").ToString();
    }
    void OnCollisionEnter(Collision parlvl2)
    {
        if (parlvl2.gameObject.tag == "Player")
        {
            // A trigger collider no longer raises OnCollisionEnter, so the pickup runs once.
            GetComponent<BoxCollider>().isTrigger = true;
            selfblip.SetActive(false);
            speech.text = "Sheikh : Got the package";
            Blip3.SetActive(true);
            Invoke("empty", 3);
        }
    }

    void empty()
    {
        speech.text = null;
        Destroy(this.gameObject);
    }
}
