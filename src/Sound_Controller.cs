/*
 * Plays one of four music clips chosen by the shared static sound. The choice is loaded from
 * PlayerPrefs on start and saved back whenever Sound_Update runs.
 */
using UnityEngine;

public class Sound_Controller : MonoBehaviour
{
    public AudioClip audio_01;
    public AudioClip audio_02;
    public AudioClip audio_03;
    public AudioClip audio_04;

    public static int sound = 1;

    public virtual void Start()
    {
        sound = PlayerPrefs.GetInt("sound");

        // An unset key reads as 0, which maps to the first clip.
        if (sound == 0) sound = 1;

        Sound_Update();
    }

    /// <summary>
    /// Call this after changing sound to switch tracks. A value outside 1 to 4 keeps whatever clip
    /// was assigned before and saves that value.
    /// </summary>
    public virtual void Sound_Update()
    {
        GetComponent<AudioSource>().Stop();

        if (sound == 1) GetComponent<AudioSource>().clip = audio_01;

        if (sound == 2) GetComponent<AudioSource>().clip = audio_02;

        if (sound == 3) GetComponent<AudioSource>().clip = audio_03;

        if (sound == 4) GetComponent<AudioSource>().clip = audio_04;

        GetComponent<AudioSource>().Play();

        PlayerPrefs.SetInt("sound", sound);
    }
}
