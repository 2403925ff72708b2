/*
 * Keeps one background-music object alive across scene loads at half volume and removes any later
 * copies.
 */
using UnityEngine;

public class DontDestroyBGM : MonoBehaviour {
    static DontDestroyBGM instance;
     void Start()
    {
        // A copy from a reloaded scene finds instance already set and removes itself.
        if (instance) { DestroyObject(gameObject); return; }
        instance = this;
        AudioSource bgm = GetComponent<AudioSource>();
        bgm.volume = 0.5f;
        // Keeps music across scene loads.
        DontDestroyOnLoad(gameObject);
    }
}
