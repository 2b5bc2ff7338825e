/*
 * Moves any obstacle past z -70 to a randomly chosen spawner's position.
 */
using UnityEngine;

public class Spawning : MonoBehaviour
{
    public Transform[] spawners;
    public Transform[] obstacles;
    
    void FixedUpdate()
    {
        for (int i = 0; i < obstacles.Length; i++)
        {
            if(obstacles[i].position.z <= -70f)
            {
                // The upper bound is exclusive, so 3 spawners give a choice of 0, 1 or 2.
                int choice = Random.Range(0, spawners.Length);
                obstacles[i].position = spawners[choice].position;
            }
        }
    }
}
