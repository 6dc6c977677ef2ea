using UnityEngine;
using UnityEngine.SceneManagement;
public class playbutton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// These public methods are meant for UI button click events.
    /// </summary>
    public void clicktutorial ()
    {
        SceneManager.LoadScene("tutorial");

    }
    public void clickplay ()
    {
        SceneManager.LoadScene("level1");

    }
    public void clickexit ()
    {
        // This quits only in a built player and does nothing in the editor.
        Application.Quit();

    }
}
