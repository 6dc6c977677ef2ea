using UnityEngine;

public class audiostart : MonoBehaviour
{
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
        DontDestroyOnLoad(gameObject);
    }
}
