/*
 * Registers with the shared Ref_Controller on Awake and returns the customer count set on it.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public int totalCustomers;

    void Awake()
    {
        Singleton<Ref_Controller>.Instance.gameManager_Ref = this;
    }
    public int TotalNoOfCustomer()
    {
        return totalCustomers;
    }
}
