/*
 * Moves the object through the waypoints in pointList at speed units per second, aiming each time
 * at the waypoint plus a small random offset. It can restart the whole path or repeat the
 * startPoint to endPoint stretch a set number of rounds.
 */
using UnityEngine;

public class BloodTravel : MonoBehaviour
{
    public Vector3[] pointList;
    Vector3 targetPt;
    Vector3 randomness;
    int currPt;
    float randomMin = -0.1f;
    float randomMax = 0.1f;
    public bool loopAll;
    public bool loopPart;

    public int rounds;
    int countRounds;

    public int startPoint;
    public int endPoint;
    public float speed = 4f;
    // Start is called before the first frame update
    void Start()
    {
        targetPt = pointList[currPt];

    }

    // Update is called once per frame
    void Update()
    {
        if (currPt < pointList.Length)
        {
            walk();
            
        }
        

    }

    void walk()
    {
        transform.position = Vector3.MoveTowards(transform.position, targetPt + randomness, speed * Time.deltaTime);
        // Subtracting the current offset compares the position against the bare waypoint.
        if(transform.position - randomness == targetPt)
        {
            currPt++;
            if (currPt < pointList.Length)
            {
                targetPt = pointList[currPt];
            }
            randomness = new Vector3(Random.Range(randomMin, randomMax), Random.Range(randomMin, randomMax),
             Random.Range(randomMin, randomMax));
        }
        if (loopAll && currPt == pointList.Length - 1)
        {
            // Setting currPt to -1 means the next arrival advances to index 0, so the path
            // restarts at the first point.
            currPt = -1;
            walk();
        }
        if (loopPart && currPt == endPoint && countRounds < rounds)
        {
            // For example, with startPoint 2, endPoint 5 and rounds 3, the object goes from point
            // 5 back to point 2 three times, then carries on past 5.
            currPt = startPoint - 1;
            countRounds++;
            walk();
        }




    }
}
