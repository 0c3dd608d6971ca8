// Plain stand-ins for the third-party parts that the scripts use: the car controller (its car and
// its enter/exit bridge), the traffic AI, and the motion-blur and grayscale image effects.
using StandIn;
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
    bool? running;

    public bool engineRunning
    {
        get => running ?? true;
        set => Host.Change(ref running, value, name + (value ? " engine started" : " engine stopped"));
    }
}

public class RCCEnterExitPlayer : MonoBehaviour
{
    // True while the player sits in a car.
    public bool issitting;
}

public class Traffic : MonoBehaviour { }

public class MotionBlur : MonoBehaviour { }

public class GrayscaleEffect : MonoBehaviour { }
