using UnityEngine;

public class DontDestroyBGM : MonoBehaviour {
     void Start()
    {
        AudioSource bgm = GetComponent<AudioSource>();
        bgm.volume = 0.5f;
        // Keeps music across scene loads; each load of a scene holding this adds another copy.
        DontDestroyOnLoad(gameObject);
    }
}
