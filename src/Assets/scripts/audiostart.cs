using UnityEngine;

public class audiostart : MonoBehaviour
{
    static audiostart playing;
    AudioSource audiodata;
    // Start is called before the first frame update
    void Start()
    {
        audiodata = GetComponent<AudioSource>();
        audiodata.Play(0);
        Debug.Log("started");
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void Awake()
    {
        // Awake runs before Start, so a duplicate from a reloaded scene is destroyed before it
        // plays.
        if (playing != null) { Destroy(gameObject); return; }
        playing = this;
        // The first copy survives scene loads, so the music keeps playing.
        DontDestroyOnLoad(gameObject);
    }
}
