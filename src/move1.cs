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
        // The step is 0.9 units a second in local space, 0.03 a frame at 30 fps, whatever the frame
        // rate; timeScale 0 stops it.
        this.gameObject.transform.Translate(Vector3.forward * 0.9f * Time.deltaTime);
    }
}
