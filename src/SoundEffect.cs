/*
 * Plays SoundClip as a one-shot on the play-area AudioSource taken from Extra_Sounds in Start, so
 * Sound_Start only works after Start.
 */
using UnityEngine;
public class SoundEffect : MonoBehaviour
{
    private AudioSource RunningPlayArea_Audio;
    public AudioClip SoundClip;

    void Start()
    {
        RunningPlayArea_Audio = Extra_Sounds.Instance.FromRunning_PlayArea;
    }
    void Update()
    {

    }
    public void Sound_Start()
    {
        RunningPlayArea_Audio.PlayOneShot(SoundClip);
    }
}
