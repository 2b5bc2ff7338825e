/*
 * Shifts each listed obstacle by v3 every physics step, not scaled by time.
 */
using UnityEngine;

public class ObstacleMovement : MonoBehaviour
{
    public Transform[] obstacles;
    public Vector3 v3;
    void FixedUpdate()
    {
        for (int i = 0; i < obstacles.Length; i++)
        {
            obstacles[i].position += v3;
        }
    }
}
