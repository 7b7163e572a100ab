/*
 * Loops nothing itself. It starts the background clip on the music source at startup and plays
 * effects on a separate sfx source.
 */
using UnityEngine;

public class gameAudio : MonoBehaviour
{
    [SerializeField] private AudioSource music;
    [SerializeField] private AudioSource sfx;
    public AudioClip bakcground;
    public AudioClip collide;
    public AudioClip death;

    private void Start()
    {
        music.clip = bakcground;
        music.Play();
    }
    /// <summary>
    /// PlayOneShot lets effects overlap without cutting off the music.
    /// </summary>
    public void PlaySFX(AudioClip clip) 
    {
        sfx.PlayOneShot(clip);
    }
}
