/*
 * Makes the player sink slowly inside this trigger: unless space is held, vertical velocity is set
 * to -1 each physics step, and holding W sets it to 2 to rise, winning because it runs second.
 */
using UnityEngine;

public class water : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
   private void OnTriggerStay2D(Collider2D other) 
    {  
       if(other.transform.gameObject.name == "MainObject")
        {    
            if(!Input.GetKey("space")){
                other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(other.gameObject.GetComponent<Rigidbody2D>().velocity.x,-1);
            }
            if(Input.GetKey(KeyCode.W))
            {
                other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(other.gameObject.GetComponent<Rigidbody2D>().velocity.x,2);
            }
        }
    }
}
