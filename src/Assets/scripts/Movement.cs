/*
 * Reads keyboard input each frame to drive this object's 2D rigidbody: space adds an upward jump
 * force, A and D push sideways, and a vertical velocity of exactly zero restores onground and the
 * jump count. R reloads the current level and Escape loads the menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Movement : MonoBehaviour
{
    Rigidbody2D rb;
    private int speed = 5;
    public int jumpspeed = 1400;
    private bool onground;
    private int jumps = 2;
    public int force = 100;
    private int maxspeed = 100;
   
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown("space") && onground == true && jumps > 0)
        {
        
            rb.AddForce(Vector2.up * jumpspeed);
            onground = false;
            jumps = jumps -1;

        }
        if(Input.GetKey(KeyCode.A))
        {  
            // Compares against the squared speed, so with maxspeed 100 the sideways push stops
            // once speed reaches 10 units per second.
            if(rb.velocity.sqrMagnitude < maxspeed)
            {
            rb.AddForce(Vector2.left * force);
            }
        }
        if(Input.GetKey(KeyCode.D))
        {  
            if(rb.velocity.sqrMagnitude < maxspeed)
            {
            rb.AddForce(Vector2.right * force);
            }
        }
        if(rb.velocity.y == 0)
        {
            onground = true;
            jumps = 2;
        }
        if(Input.GetKeyDown(KeyCode.R))
        {
            Application.LoadLevel(Application.loadedLevel);
        }
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("menu");
        }
    }
}
