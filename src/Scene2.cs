using UnityEngine;
using UnityEngine.UI;
using Opsive.ThirdPersonController;

/// <summary>
/// Has no behaviour of its own; Level10 uses its object only as something to switch on.
/// </summary>
public class Scene2 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
