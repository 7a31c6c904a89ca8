using UnityEngine;
using UnityEngine.SceneManagement;

public class Manager : MonoBehaviour
{
    int scene;
    // Start is called before the first frame update
    void Start()
    {
        // Survives scene loads so timeSinceLevelLoad restarts per scene and scene keeps counting
        // through the sequence.
        DontDestroyOnLoad(this.gameObject);

    }

    // Update is called once per frame
    void Update()
    {
        // Checked before the scene 0 test so one frame cannot trigger both loads.
        if (scene == 1 && Time.timeSinceLevelLoad > 467)
        {
            scene = 2;
            SceneManager.LoadScene("03_end");
        }

        if (scene == 0 && Time.timeSinceLevelLoad > 246)
        {
            scene = 1;
            SceneManager.LoadScene("02_anim");
        }
    }
}
