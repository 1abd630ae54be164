using UnityEngine;

public class CarControllerV2 : MonoBehaviour
{
    public enum VehicleControlType { Buttons, Steering, Tilt }

    public bool useAccelerometerForSteer;
    public bool steeringWheelControl;

    void Start()
    {
        // Starts in the steering mode last chosen on the pause panel; buttons until one is chosen.
        VehicleControlType saved = (VehicleControlType)PlayerPrefs.GetInt("WhichCarControlSelect");
        useAccelerometerForSteer = saved == VehicleControlType.Tilt;
        steeringWheelControl = saved == VehicleControlType.Steering;
    }
}
