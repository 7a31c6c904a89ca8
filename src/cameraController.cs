/*
 * Rotates the object in place with the arrow keys at 200 degrees per second around its own up and
 * right axes. It clears roll every frame. Pressing R resets the rotation to resetRotation's angles
 * when anim is set, or to zero otherwise.
 */
using UnityEngine;

public class cameraController : MonoBehaviour
{
    float speed = 200.0f; 
    public bool anim; 
    public GameObject resetRotation;
   
    // Update is called once per frame
    void Update()
    {
        // Zeroing z every frame stops combined pitch and yaw turns from building up roll.
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0.0f);

        if (Input.GetKey(KeyCode.RightArrow)) { 
            Debug.Log("right arrow");
            // Turning around its own position changes only its rotation, not its place.
            transform.RotateAround(transform.position, transform.up, speed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.LeftArrow)) {
            Debug.Log("left arrow");
            transform.RotateAround(transform.position, -transform.up, speed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.DownArrow)) {
            Debug.Log("down arrow");
            transform.RotateAround(transform.position, transform.right, speed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.UpArrow)) {
            Debug.Log("up arrow");
            transform.RotateAround(transform.position, -transform.right, speed * Time.deltaTime);
        }

        if (Input.GetKey(KeyCode.R))
        {
            if (anim) {
                // Copies only resetRotation's Euler angles, not its position.
                transform.eulerAngles = new Vector3(resetRotation.transform.eulerAngles.x, resetRotation.transform.eulerAngles.y, 
                    resetRotation.transform.eulerAngles.z);
            }
            else {
                transform.eulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
            }
        }
    }
}
