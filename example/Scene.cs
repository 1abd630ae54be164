/*
 * Rebuilds the scene for one level. Objects not kept across loads are destroyed, and the managers,
 * spots, boxes, car and sound player are made with their fields filled. Then each new object gets
 * Awake and, once all of those are done, Start. Touch repeats a collision message so that a box's
 * contact handling can be driven step by step.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

// Builds a level's scene on the engine's stand-in, with the objects and fields the scripts use, then
// sends Awake and then Start to each new object, as the engine does when the level loads.
public static class Scene
{
    public static void Build(int level, int customers)
    {
        GameObject.LoadScene();
        // Objects that survive the load are remembered here, so that only the new ones get Awake
        // and Start below.
        GameObject[] kept = GameObject.scene.ToArray();
        // This is set before any Awake or Start runs, so the scripts read this level.
        Singleton<GameController>.Instance.SelectedLevel = level;
        Add<GameManager>().totalCustomers = customers;
        Add<UIManager>();
        Add<VehicleSelection>();
        PositionManager positions = Add<PositionManager>();
        positions.Customer_PositionList = Objects("Customer spot", 10, true).Select(o => o.transform).ToArray();
        positions.Car_PositionList = Objects("Car spot", 3, true).Select(o => o.transform).ToArray();
        // Destinations and buildings start hidden; the tests expect level 5 to show pair 0, level
        // 6 pair 1, level 15 pair 2 and level 16 pair 3.
        positions.CustomerDestination_PositionList = Objects("Destination", 4, false).Select(o => o.transform).ToArray();
        positions.CustomerDestination_Building_List = Objects("Building", 4, false);
        BoxesController boxes = Add<BoxesController>();
        GameObject truck = new GameObject("Truck");
        truck.transform.parent = boxes.transform;
        boxes.ListOfAssets = Objects("Asset panel", 2, false);
        boxes.totalAssetList = Objects("Box", 10, false);
        foreach (GameObject box in boxes.totalAssetList)
        {
            box.transform.parent = truck.transform;
            box.AddComponent<Renderer>();
            box.AddComponent<Box>();
        }
        boxes.boxMaterial = new[] { "Red", "Blue", "Green" }.Select(n => new Material { name = n }).ToArray();
        Add<CarControllerV2>();
        SoundController sound = Add<SoundController>();
        sound.gameObject.AddComponent<AudioSource>();
        // Each public AudioClip field gets a clip named after that field, so the field
        // menu_music_clip prints as menu_music_clip.
        foreach (FieldInfo clip in typeof(SoundController).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            clip.SetValue(sound, new AudioClip { name = clip.Name });
        }
        foreach (string message in new[] { "Awake", "Start" })
        {
            // The list is copied because Awake can add objects, such as a new Ref_Controller made
            // by Singleton.Instance, or remove them through Destroy while it runs.
            foreach (GameObject o in GameObject.scene.Except(kept).ToArray())
            {
                o.SendMessage(message);
            }
        }
    }

    // Delivers that many contact steps with an object of that tag, as the engine does while they touch.
    public static void Touch(GameObject box, string tag, int steps)
    {
        Collision contact = new Collision { gameObject = new GameObject(tag) { tag = tag } };
        for (int i = 0; i < steps; i++)
        {
            box.SendMessage("OnCollisionStay", contact);
        }
    }

    static T Add<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    static GameObject[] Objects(string name, int count, bool active) => Enumerable.Range(0, count).Select(i =>
    {
        GameObject o = new GameObject(name + " " + i);
        o.SetActive(active);
        return o;
    }).ToArray();
}
