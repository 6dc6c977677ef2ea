using UnityEngine;

public class uplifter : MonoBehaviour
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
            // While inside, the vertical speed is held at 3 every physics step and horizontal
            // speed is kept.
            other.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(other.gameObject.GetComponent<Rigidbody2D>().velocity.x,3);

        }
    }
}
