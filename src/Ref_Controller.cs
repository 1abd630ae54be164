/*
 * Shared registry of scene managers, filled by components such as BoxesController from their own
 * Awake.
 */
using UnityEngine;

public class Ref_Controller : Singleton<Ref_Controller> {

    public GameManager gameManager_Ref;
    public PositionManager positionManager_Ref;
    public UIManager uiManager_Ref;
    public BoxesController boxesController_Ref;
    public VehicleSelection vehicleSelection_Ref;
}
