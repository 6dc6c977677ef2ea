/*
 * Acts as a level exit: when the object named MainObject enters this trigger and the score on the
 * object named Managment equals maxcoins, the active scene's name picks the next scene to load.
 * Score also reads maxcoins to show the coin target.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class door : MonoBehaviour
{
    /// <summary>
    /// Coins needed to open this exit, compared for exact equality with the score; it is public, so
    /// each level's door holds its own count.
    /// </summary>
    public int maxcoins;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other) 
    {
        if(other.transform.gameObject.name == "MainObject" && GameObject.Find("Managment").GetComponent<Managment>().score == maxcoins)
        {
             
             // Each scene name matches at most one of these checks: tutorial and level10 return to
             // menu, and level1 through level9 each load the next numbered level.
             if (SceneManager.GetActiveScene().name == "tutorial"){
                SceneManager.LoadScene("menu");
                }
            if (SceneManager.GetActiveScene().name == "level1"){
                SceneManager.LoadScene("level2");
                }
            if (SceneManager.GetActiveScene().name == "level2"){
                SceneManager.LoadScene("level3");
                }
            if (SceneManager.GetActiveScene().name == "level3"){
                SceneManager.LoadScene("level4");
                }
            if (SceneManager.GetActiveScene().name == "level4"){
                SceneManager.LoadScene("level5");
                }
            if (SceneManager.GetActiveScene().name == "level5"){
                SceneManager.LoadScene("level6");
                }
            if (SceneManager.GetActiveScene().name == "level6"){
                SceneManager.LoadScene("level7");
                }
            if (SceneManager.GetActiveScene().name == "level7"){
                SceneManager.LoadScene("level8");
                }
            if (SceneManager.GetActiveScene().name == "level8"){
                SceneManager.LoadScene("level9");
            }
            if (SceneManager.GetActiveScene().name == "level9"){
                SceneManager.LoadScene("level10");
            }
            if(SceneManager.GetActiveScene().name == "level10"){
                SceneManager.LoadScene("menu");
            }
        }
    }
}
