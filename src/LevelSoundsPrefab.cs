/*
 * Builds the LevelSounds prefab with one empty clip named after each M_AudioName member, in
 * declaration order, so clips[(int)audioName] picks the clip of that name.
 */
using System;
using System.Linq;
using UnityEngine;

// The LevelSounds object's prefab, with a blank placeholder clip for each sound.
public static class LevelSoundsPrefab
{
    public static GameObject Build()
    {
        return EngineLoop.Prefab(() =>
        {
            GameObject sounds = new GameObject("LevelSounds", typeof(AudioSource), typeof(LevelSounds));
            PrefabBuilder.Wire(sounds.GetComponent<LevelSounds>(), ("audioSource", sounds.GetComponent<AudioSource>()),
                ("clips", Enum.GetNames(typeof(M_Functions.M_AudioName)).Select(name => new AudioClip { name = name }).ToArray()));
            return sounds;
        });
    }
}
