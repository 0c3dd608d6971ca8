using UnityEngine;

public class LookPlayer : MonoBehaviour {
    public Transform target;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // Uses its own height so it turns only around the vertical axis.
        Vector3 lookvector = new Vector3(target.position.x, transform.position.y, target.position.z);
        transform.LookAt(lookvector);
    }
}
