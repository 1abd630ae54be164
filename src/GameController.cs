using UnityEngine;

public class GameController : Singleton<GameController>
{
    /// <summary>
    /// The level the player chose, 1 to 20.
    /// </summary>
    public int SelectedLevel;
}
