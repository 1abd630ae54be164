using UnityEngine;

public class PopAnimation : MonoBehaviour
{
    void Start()
    {
        // After 4 seconds the tween reverses and time resumes. The object is destroyed 2 seconds
        // after that.
        Invoke("PlaySecondAnimation", 4);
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
