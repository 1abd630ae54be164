/*
 * On Awake, stores itself in the shared Ref_Controller, which is created if absent.
 */
using UnityEngine;

public class VehicleSelection : MonoBehaviour
{
    void Awake()
    {
        Singleton<Ref_Controller>.Instance.vehicleSelection_Ref = this;
    }
}
