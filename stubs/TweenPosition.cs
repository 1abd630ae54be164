// Stand-in for NGUI's TweenPosition, which cannot be had here: only PlayReverse, which prints that the
// tween now plays in reverse.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public void PlayReverse()
    {
        print(gameObject.name + " tween plays in reverse");
    }
}
