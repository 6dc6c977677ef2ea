using UnityEngine;

public class Camera : MonoBehaviour
{   
    public GameObject ball;
    Vector3 offset;
    // Start is called before the first frame update
    void Start()
    {
        // The offset is taken once at start, so the camera keeps this same distance from the ball
        // and never rotates with it.
        offset = transform.position - ball.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        // Only the position follows; the ball and this object must both exist for every frame.
        transform.position = ball.transform.position + offset;
    }
}
