using UnityEngine;
using UnityEngine.SceneManagement;
public class door : MonoBehaviour
{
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
             
            Scene scene8 = SceneManager.GetActiveScene();           
             if (scene8.name == "tutorial"){
                SceneManager.LoadScene("menu");
                }
            Scene scene = SceneManager.GetActiveScene();
            if (scene.name == "level1"){
                SceneManager.LoadScene("level2");
                }
            Scene scene2 = SceneManager.GetActiveScene();
            if (scene2.name == "level2"){
                SceneManager.LoadScene("level3");
                }
            Scene scene3 = SceneManager.GetActiveScene();
            if (scene3.name == "level3"){
                SceneManager.LoadScene("level4");
                }
            Scene scene4 = SceneManager.GetActiveScene();
            if (scene4.name == "level4"){
                SceneManager.LoadScene("level5");
                }
            Scene scene5 = SceneManager.GetActiveScene();
            if (scene5.name == "level5"){
                SceneManager.LoadScene("level6");
                }
            Scene scene6 = SceneManager.GetActiveScene();
            if (scene6.name == "level6"){
                SceneManager.LoadScene("level7");
                }
            Scene scene7 = SceneManager.GetActiveScene();
            if (scene7.name == "level7"){
                SceneManager.LoadScene("level8");
                }
            Scene scene9 = SceneManager.GetActiveScene();
            if (scene9.name == "level8"){
                SceneManager.LoadScene("level9");
            }
            Scene scene10 = SceneManager.GetActiveScene();
            if (scene10.name == "level9"){
                SceneManager.LoadScene("level10");
            }
            if(SceneManager.GetActiveScene().name == "level10"){
                SceneManager.LoadScene("menu");
            }
        }
    }
}
