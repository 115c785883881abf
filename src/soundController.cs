/*
 * Flips the mute state of the AudioSource on this GameObject each time Kapatceneni runs.
 */
using UnityEngine.UI;
using UnityEngine;

public class soundController : MonoBehaviour {

    public Toggle sound;
    private AudioSource audioSource;

    void Start () {

        audioSource = GetComponent<AudioSource> ();
    }

    public void Kapatceneni(){
        
        // Both branches invert mute, so each call flips it whatever sound.isOn shows.
        if (sound.isOn) {

            audioSource.mute = !audioSource.mute;

        }

        if (!sound.isOn) {

            audioSource.mute = !audioSource.mute;
        }


    }
}
