/*
 * Plays a random clip for a sound type. SoundTypes and AudioClips are parallel lists, so entry i
 * of one maps to entry i of the other. Several entries with the same type give variety, but at
 * least one must exist and Awake must have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class SoundManager : MonoBehaviour
{
    public AudioSource AudioSource;
    public List<SoundType> SoundTypes = new List<SoundType>();
    public List<AudioClip> AudioClips = new List<AudioClip>();

    static SoundManager instance;

    private void Awake()
    {
        instance = this;
    }

    public static void PlaySound(SoundType soundType)
    {
        var audioClips = new List<AudioClip>();

        for(int i = 0; i < instance.SoundTypes.Count; i++)
        {
            if(instance.SoundTypes[i] == soundType)
            {
                audioClips.Add(instance.AudioClips[i]);
            }
        }

        
        instance.AudioSource.PlayOneShot(audioClips[UnityEngine.Random.Range(0, audioClips.Count())]);
    }
}
