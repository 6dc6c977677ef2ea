using UnityEngine;
using UnityEngine.UI;
public class Score : MonoBehaviour
{
    public Text ScoreText;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This shows, for example, "3 / 5"; it needs objects named "Managment" and "door" in the
        // scene.
        ScoreText.text = "" + GameObject.Find("Managment").GetComponent<Managment>().score + " / " + GameObject.Find("door").GetComponent<door>().maxcoins;
    }
}
