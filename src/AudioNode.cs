using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(RisingPitch))]
public class AudioNode : MonoBehaviour
{
    public AudioClip audioClip;
    
    private AudioSource audioSource;
    private RisingPitch pitchCom;

    void Awake()
    {
        // Cached in Awake, so Play works as soon as the node is added.
        audioSource = GetComponent<AudioSource>();
        pitchCom = GetComponent<RisingPitch>();
    }

    public void Play()
    {
        // Pitch is read from RisingPitch on every play, so each clip uses its current value.
        audioSource.pitch = pitchCom.newPitch;
        audioSource.PlayOneShot(audioClip);
    }

    public void Stop()
    {
        audioSource.Stop();
    }
}
