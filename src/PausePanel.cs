/*
 * Freezes time when shown and lets the player switch the car's control scheme: each button sets
 * the tilt and steering-wheel flags, re-enables the controller, and saves the choice under a
 * PlayerPrefs key as the enum's integer.
 */
using UnityEngine;

public class PausePanel : BaseUI
{

    CarControllerV2 carControllerObj;
    void Start()
    {
        Time.timeScale = 0;
        carControllerObj = FindObjectOfType<CarControllerV2>();
    }
    public void ButtonsControl()
    {
        SetValues(false, false);
        PlayerPrefs.SetInt("WhichCarControlSelect", (int)CarControllerV2.VehicleControlType.Buttons);
    }
    public void SteeringControl()
    {
        SetValues(false, true);
        PlayerPrefs.SetInt("WhichCarControlSelect", (int)CarControllerV2.VehicleControlType.Steering);
    }
    public void TiltControl()
    {
        SetValues(true, false);
        PlayerPrefs.SetInt("WhichCarControlSelect", (int)CarControllerV2.VehicleControlType.Tilt);
    }

    /// <summary>
    /// Relies on Start having found the controller first; Buttons mode is both flags false.
    /// </summary>
    void SetValues(bool tilt, bool steering)
    {
        print("carControllerObj " + carControllerObj);
        carControllerObj.useAccelerometerForSteer = tilt;
        carControllerObj.steeringWheelControl = steering;
        carControllerObj.enabled = true;
    }

}
