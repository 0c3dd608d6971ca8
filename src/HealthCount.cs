using UnityEngine;

/// <summary>
/// The player's health; HealthUp reads and sets it.
/// </summary>
public class HealthCount : MonoBehaviour {

    public int HealthValue;
}
