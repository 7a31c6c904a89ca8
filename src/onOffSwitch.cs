/*
 * Hides every object in objs at start and shows them while the time since level load is between
 * timeOn and timeOff. It hides them again after timeOff.
 */
using UnityEngine;

public class onOffSwitch : MonoBehaviour
{
    public GameObject[] objs;
    public float timeOn;
    public float timeOff;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < objs.Length; i++)
        {
            objs[i].SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.timeSinceLevelLoad> timeOn && Time.timeSinceLevelLoad < timeOff)
        {
            for (int i = 0; i < objs.Length; i++)
            {
                objs[i].SetActive(true);
            }
        }

        // This runs on every frame after timeOff, so any of these objects turned on elsewhere are
        // switched off again.
        if (Time.timeSinceLevelLoad > timeOff)
        {
            for (int i = 0; i < objs.Length; i++)
            {
                objs[i].SetActive(false);
            }
        }
    }
}
