/*
 * On Awake, stores itself in the shared Ref_Controller as its UI manager.
 */
using UnityEngine;

public class UIManager : MonoBehaviour
{
    void Awake()
    {
        Singleton<Ref_Controller>.Instance.uiManager_Ref = this;
    }
}
