/*
 * Sets the camera's field of view from a fixed timeline measured from startup. Starting at 60, it
 * narrows by 0.5 each frame between 3 and 10 seconds. It widens back toward 60 between 14 and 20
 * seconds.
 */
using UnityEngine;

public class camera_zoom : MonoBehaviour
{
    float FOV;
    public Camera cam;

    // Start is called before the first frame update
    void Start()
    {
        FOV= 60.0f;
        cam.fieldOfView = FOV;
        
    }

    // Update is called once per frame
    void Update()
    {
        cam.fieldOfView = Zoom();
    }

    float Zoom()
    {
        if(Time.realtimeSinceStartup>3.0f && Time.realtimeSinceStartup < 10)
        {
            Debug.Log("time = " + Time.realtimeSinceStartup);
            Debug.Log("FOV = " + FOV);

            // Steps happen per frame, not per second: 120 frames take 60 down to 0, and this check
            // then stops it.
            if (FOV > 0.1)
            {
                FOV -= 0.5f;
                return FOV;
            }
        }

        if(Time.realtimeSinceStartup > 14f && Time.realtimeSinceStartup < 20)
        {
            Debug.Log("time = " + Time.realtimeSinceStartup);
            Debug.Log("FOV = " + FOV);

            if (FOV < 60)
            {
                FOV += 0.5f;
                return FOV;
            }
        }
        return FOV;
        
    }
}
