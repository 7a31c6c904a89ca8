using UnityEngine;

public class spin : MonoBehaviour
{
    public float rotateSpeed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins in place about the local up axis at rotateSpeed degrees per second.
        transform.RotateAround(transform.position, transform.up, rotateSpeed* Time.deltaTime);
    }
}
