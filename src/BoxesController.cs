/*
 * Sets up the level's boxes: the count comes from totalBoxesCount for the selected level, that
 * many totalAssetList entries are shown with one shared random material, and each Box lowers the
 * remaining count through UpdateTotalNoBoxes.
 */
using UnityEngine;

public class BoxesController : MonoBehaviour
{

    public int levelTotalBoxes;
    [HideInInspector]
    public int[] totalBoxesCount = { 3, 4, 5, 5, 5, 6, 6, 6, 7, 7, 7, 8, 8, 8, 8, 9, 9, 9, 10, 10 };
    public GameObject[] ListOfAssets;
    public GameObject[] totalAssetList;
    public Material[] boxMaterial;
    public static int levelTotalBoxDelivered;

    private void Awake()
    {
        Singleton<Ref_Controller>.Instance.boxesController_Ref = this;
    }
    void Start()
    {
        // Levels are 1-based, so level 4 reads index 3 and gets 5 boxes.
        levelTotalBoxes = totalBoxesCount[Singleton<GameController>.Instance.SelectedLevel - 1];
        print("levelTotalBoxDelivered " + levelTotalBoxDelivered);
        levelTotalBoxDelivered = levelTotalBoxes;
        AssetToDrop_PanelShow();
    }
    void AssetToDrop_PanelShow()
    {
        ListOfAssets[0].SetActive(true);
        LevelWiseEnable();
    }
    
    void LevelWiseEnable()
    {
        int c = totalBoxesCount[Singleton<GameController>.Instance.SelectedLevel - 1];
        // Picked once before the loop, so every box in the level gets the same material.
        int random = Random.Range(0, boxMaterial.Length);
        for (int i = 0; i < c; i++)
        {
            totalAssetList[i].SetActive(true);
            totalAssetList[i].renderer.material = boxMaterial[random];
        }
    }
    public void UpdateTotalNoBoxes()
    {
        // Guarded so the count stops at zero even if more boxes report.
        if (levelTotalBoxes != 0)
        {
            levelTotalBoxes -= 1;
            print("level total box == " + levelTotalBoxes);
        }
    }
    public int GetRemainingBox()
    {
        return levelTotalBoxes;
    }
}
