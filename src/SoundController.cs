/*
 * Plays music and sound effects through the object's AudioSource across scene loads: music calls
 * swap the clip and play it when Constants reports music on, and effect calls fire one-shots at
 * full volume when sound is on.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

    public AudioClip menu_music_clip, ingame_music_clip, btn_sound_clip,
        ShortTime, level_complete, game_over, rocks_falling;

    /// <summary>
    /// Static, so it outlives scenes: the first instance keeps itself across loads and any later
    /// copy, such as one in a reloaded scene, destroys itself.
    /// </summary>
    static bool objCreated = false;
    void Awake()
    {
        if (!objCreated)
        {
            DontDestroyOnLoad(gameObject);
            objCreated = true;
        }
        else
        {
            Destroy(gameObject);
        }
    }
    public void MenuMusicPlay()
    {
        if (Constants.isMusicOn())
        {
            gameObject.GetComponent<AudioSource>().clip = menu_music_clip;
            audio.Play();
            print("menu music");
        }
    }
    public void IngameMusicPlay()
    {
        if (Constants.isMusicOn())
        {
            gameObject.GetComponent<AudioSource>().clip = ingame_music_clip;
            audio.Play();
        }
    }
    /// <summary>
    /// Restarts menu music when music is on, otherwise stops whatever the AudioSource is playing.
    /// </summary>
    public void StopMusicCheck()
    {
        if (Constants.isMusicOn())
        {
            MenuMusicPlay();
        }
        else
        {
            audio.Stop();
        }
    }

    public void ButtonSoundPlay()
    {
        if (Constants.isSoundOn())
        {
            audio.PlayOneShot(btn_sound_clip, 1);
        }
    }
    public void ShortTimeBeep()
    {
        if (Constants.isSoundOn())
        {
            audio.PlayOneShot(ShortTime, 1);
        }
    }
    public void LevelCompleteSound()
    {
        if (Constants.isSoundOn())
        {
            audio.PlayOneShot(level_complete, 1);
        }
    }
    public void GameOverSound()
    {
        if (Constants.isSoundOn())
        {
            audio.PlayOneShot(game_over, 1);
        }
    }
    public void RocksFallingSound()
    {
        if (Constants.isSoundOn())
        {
            audio.PlayOneShot(rocks_falling, 1);
        }
    }
}
