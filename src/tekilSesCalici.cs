/*
 * Cal plays this object's AudioSource only when it is not already playing, so repeated calls never
 * restart it.
 */
using UnityEngine;

public class tekilSesCalici : MonoBehaviour
{
    public void Cal()
    {
        if (!this.audio.isPlaying)
            this.audio.Play();
    }
}
