using UnityEngine;

/// <summary>
/// Moves its object forward every frame.
/// </summary>
public class move1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The step is a fixed 0.03 units per frame in local space and does not use Time.deltaTime.
        // The speed therefore follows frame rate, 1.8 units per second at 60 fps, and timeScale 0
        // does not stop it.
        this.gameObject.transform.Translate(Vector3.forward * 0.03f);
    }
}
