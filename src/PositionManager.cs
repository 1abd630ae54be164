/*
 * Hands out spawn points: customer slots are drawn at random without repeats from a reserve table,
 * the car slot is drawn freely and its index kept for StartingPointArrow, and one destination
 * building is shown per band of five levels.
 */
using UnityEngine;

public class PositionManager : MonoBehaviour
{
    public Transform[] Customer_PositionList, Car_PositionList, CustomerDestination_PositionList;
    public GameObject[] CustomerDestination_Building_List;
    
    int carPositionNo;

    /// <summary>
    /// In Cus_Pos_Reserve, 1 marks a free slot and 0 a taken one.
    /// </summary>
    int[] Cus_Pos_Reserve, Car_Pos_Reserve;
    int[] Index = { 0, 1, 2, 3, 4, 5, 6 };

    void Awake()
    {
        Singleton<Ref_Controller>.Instance.positionManager_Ref = this;
        // Filled in Awake, before Start runs; it is never refilled, so a slot stays taken for this
        // object's life, even across later GetCustomersPos calls.
        Cus_Pos_Reserve = new int[10] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
    }

    void Start()
    {
        GetCustomerDestinationPos();
    }
    int RandomPosition()
    {
        // Retries by recursion until it draws a free slot, then marks it taken; with slots 2 and 5
        // taken, a draw of 5 recurses and a draw of 7 returns 7.
        int r = Random.Range(0, Cus_Pos_Reserve.Length);
        if (Cus_Pos_Reserve[r] == 1)
        {
            Cus_Pos_Reserve[r] = 0;
            return r;
        }
        else
        {
            return RandomPosition();
        }
    }
    public Transform[] GetCustomersPos()
    {
        // One reserved slot per customer, so no two customers share a position.
        int c = Singleton<Ref_Controller>.Instance.gameManager_Ref.TotalNoOfCustomer();
        Transform[] list = new Transform[c];
        for (int i = 0; i < c; i++)
        {
            int randomNo = RandomPosition();
            print("Random No:::: " + randomNo);
            list[i] = Customer_PositionList[randomNo];
        }
        return list;
    }

    public Transform GetCarAppearPos()
    {
        int randomNo = Random.Range(0, Car_PositionList.Length);
        print("Car Position " + randomNo);
        carPositionNo = randomNo;
        return Car_PositionList[randomNo];
    }
    public int StartingPointArrow()
    {
        return carPositionNo;
    }
    
    public void GetCustomerDestinationPos()
    {
        print("2nd building unlock " + Singleton<GameController>.Instance.SelectedLevel);
        // Levels 1 to 5 use destination 0, 6 to 10 destination 1, 11 to 15 destination 2, 16 to 20
        // destination 3; other levels activate none.
        if (Singleton<GameController>.Instance.SelectedLevel <= 5)
        {
            CustomerDestination_PositionList[0].gameObject.SetActive(true);
            CustomerDestination_Building_List[0].gameObject.SetActive(true);
        }
        else if (Singleton<GameController>.Instance.SelectedLevel <= 10)
        {
            CustomerDestination_PositionList[1].gameObject.SetActive(true);
            CustomerDestination_Building_List[1].gameObject.SetActive(true);
            print("2nd building unlock");
        }
        else if (Singleton<GameController>.Instance.SelectedLevel <= 15)
        {
            CustomerDestination_PositionList[2].gameObject.SetActive(true);
            CustomerDestination_Building_List[2].gameObject.SetActive(true);
        }
        else if (Singleton<GameController>.Instance.SelectedLevel <= 20)
        {
            CustomerDestination_PositionList[3].gameObject.SetActive(true);
            CustomerDestination_Building_List[3].gameObject.SetActive(true);
        }
    }

}
