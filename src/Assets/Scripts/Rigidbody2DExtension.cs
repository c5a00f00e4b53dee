/*
 * Applies a 2D explosion push that points from the explosion toward the body and scales linearly
 * with closeness; one overload also adds a fixed upward push.
 */
using UnityEngine;

public static class Rigidbody2DExtension 
{
    public static void AddExplosionForce(this Rigidbody2D body, float explosionForce, Vector3 explosionPosition, float explosionRadius) {
        var dir = body.transform.position - explosionPosition;
        // The factor is 1 at the centre and 0 at the radius; radius 10 at distance 4 gives 0.6.
        float distance = 1 - dir.magnitude / explosionRadius;
        body.AddForce(dir.normalized * explosionForce * distance);
    }

    public static void AddExplosionForce(this Rigidbody2D body, float explosionForce, Vector3 explosionPosition, float explosionRadius, float upliftModifier) {
        var dir = body.transform.position - explosionPosition;
        float distance = 1 - dir.magnitude / explosionRadius;
        Vector3 baseForce = dir.normalized * explosionForce * distance;

        body.AddForce(baseForce);

        // Uplift ignores the body's distance: modifier 2 with radius 10 always adds 0.8 of
        // explosionForce straight up.
        float upliftDistance = 1 - upliftModifier / explosionRadius;
        var upliftForce = Vector2.up * explosionForce * upliftDistance;
        body.AddForce(upliftForce);
    }
}
