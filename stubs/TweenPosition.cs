// Stand-in for NGUI's TweenPosition, which cannot be had here: PlayReverse prints that it plays.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public void PlayReverse()
    {
        print(gameObject.name + " tween plays in reverse");
    }
}
