/*
 * Counts physics steps of contact with road or terrain and, once past 50, reports to the
 * grandparent's BoxesController a single time and deactivates itself.
 */
using UnityEngine;

public class Box : MonoBehaviour
{
    int timer;
    BoxesController parent;

    private void Start()
    {
        parent = gameObject.transform.parent.parent.gameObject.GetComponent<BoxesController>();
    }
    bool OnceUpdate = true;
    /// <summary>
    /// Timer is never reset, so contact time adds up across separate touches, and the 51st counted
    /// step triggers the report.
    /// </summary>
    void OnCollisionStay(Collision col)
    {
        if (col.gameObject.tag == "Road" || col.gameObject.tag == "Terrain")
        {
            timer++;
            if (timer > 50 && OnceUpdate)
            {
                print("int timer " + timer);
                OnceUpdate = false;
                parent.UpdateTotalNoBoxes();
                gameObject.SetActive(false);
            }
        }
    }
}
