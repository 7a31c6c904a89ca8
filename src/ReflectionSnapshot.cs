/*
 * Pairs an AudioMixerSnapshot with a fade time as one value.
 */
using UnityEngine;
using UnityEngine.Audio;
public struct ReflectionSnapshot
{

    public AudioMixerSnapshot mixerSnapshot;
    public float fadeTime;


}
