/*
 * Plays and stops MasterAudio sounds named by the sender of AceEvents calls, only while enabled;
 * looping and single-shot requests both play, and a non-string sender throws on the cast.
 */
using System;
using UnityEngine;
using DarkTonic.MasterAudio;

// Plays the sounds that AceEvents names.
public class AceSoundManager : MonoBehaviour
{
    void OnEnable()
    {
        AceEvents.playloopsounds += PlaySound;
        AceEvents.stoploopsounds += StopSound;
        AceEvents.playSingleshotsounds += PlaySound;
    }

    void OnDisable()
    {
        AceEvents.playloopsounds -= PlaySound;
        AceEvents.stoploopsounds -= StopSound;
        AceEvents.playSingleshotsounds -= PlaySound;
    }

    void PlaySound(object sound, EventArgs e)
    {
        MasterAudio.PlaySound((string)sound);
    }

    void StopSound(object sound, EventArgs e)
    {
        MasterAudio.StopAllOfSound((string)sound);
    }
}
