using UnityEngine;
using UnityEngine.SceneManagement;
public class Coin : MonoBehaviour
{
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
       // Only the object named exactly "MainObject" collects coins, so renaming the player breaks
       // pickup.
       if(other.transform.gameObject.name == "MainObject")
        {   
            // Each pickup adds exactly 1 to the shared counter found by name.
            GameObject.Find("Managment").GetComponent<Managment>().score = GameObject.Find("Managment").GetComponent<Managment>().score + 1; 
            // Removing the coin keeps it from being counted on a later touch.
            Destroy(this.gameObject);
        }
    }

}
