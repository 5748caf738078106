/*
 * Plays clips as one-shots on one shared AudioSource, which ComponentInit adds to the singleton's
 * game object and Play then returns to the caller.
 */
using UnityEngine;

public class Audio : MonoSingleton<Audio>
{
    [HideInInspector] public AudioSource source;

    public static AudioSource Play(AudioClip _clip)
    {
        instance.source.PlayOneShot(_clip);
        return instance.source;
    }

    public override void ComponentInit()
    {
        instance.source = instance.gameObject.AddComponent<AudioSource>();
    }
}
