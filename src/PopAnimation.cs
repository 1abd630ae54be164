using UnityEngine;
using System.Collections;

public class PopAnimation : MonoBehaviour
{
    IEnumerator Start()
    {
        // After 4 real seconds the tween reverses and time resumes. The object is destroyed 2 seconds
        // after that.
        yield return new WaitForSecondsRealtime(4);
        PlaySecondAnimation();
    }

    public void PlaySecondAnimation()
    {
        gameObject.GetComponent<TweenPosition>().PlayReverse();
        Time.timeScale = 1;
        print("time.timescale ===== " + Time.timeScale);
        Invoke("Destroy", 2);
        Time.timeScale = 1;
    }
    void Destroy()
    {
        Time.timeScale = 1;
        print("time.timescale ===== " + Time.timeScale );
        Destroy(gameObject);
        Time.timeScale = 1;
    }
}
