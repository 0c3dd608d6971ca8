using UnityEngine;

/// <summary>
/// The player's control bridge; FiringFunctionalitieslvl14.LockOut shows its on-foot buttons again.
/// </summary>
public class ArbiController : MonoBehaviour {

    public GameObject[] UIButton;
}
