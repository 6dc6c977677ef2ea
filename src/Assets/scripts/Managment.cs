using UnityEngine;

public class Managment : MonoBehaviour
{
    /// <summary>
    /// Coin adds 1 per pickup, door compares this with maxcoins, and Score shows it.
    /// </summary>
    public int score;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
