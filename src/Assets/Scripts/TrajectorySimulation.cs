/*
 * Predicts a thrown arc and draws it into a LineRenderer, stopping at the first collider in mask;
 * segmentCount must be at least 1.
 */
using UnityEngine;

public class TrajectorySimulation : MonoBehaviour {

    public static void PhysicsCast(Vector2 pos, Vector2 dir, float velocity, LineRenderer sightLine, int segmentCount, LayerMask mask, float mass = 1f, float segmentScale = 1f) {

        Vector2[] segments = new Vector2[segmentCount];
        segments[0] = pos;

        //initial dir
        Vector2 segVelocity = dir * velocity / mass * Time.deltaTime;

        //moves each segment
        for (int i = 1; i < segmentCount; i++) {
            // Each step lasts as long as travelling segmentScale takes at the current speed: speed
            // 5 and scale 1 give 0.2. Zero speed gives 0, so every point stays at pos.
            float timeDelta = segVelocity.sqrMagnitude == 0 ? 0 : segmentScale/segVelocity.magnitude;

            segVelocity += Physics2D.gravity * mass * timeDelta;

            // A hit within one segment length ends the path, and the line keeps only the points
            // before it.
            if (Physics2D.Raycast(segments[i-1], segVelocity, segmentScale, mask).collider == null) {
                segments[i] = segments[i - 1] + segVelocity * timeDelta;
            } else {
                segmentCount = i;
                break;
            }
        }

        sightLine.positionCount = segmentCount;
        for (int j = 0; j < segmentCount; j++)
            sightLine.SetPosition(j, segments[j]);
    }
}
