using UnityEngine;

public class wheelrotation : MonoBehaviour
{   
    public int rotatespeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The rotation is in degrees per second around the Z axis; for example, 90 gives a quarter
        // turn each second.
        transform.Rotate(Vector3.forward * Time.deltaTime * rotatespeed);
    }
}
