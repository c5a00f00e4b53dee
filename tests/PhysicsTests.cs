/*
 * Tests the trajectory preview and the 2D explosion force on plain game objects, with no physics
 * world behind them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PhysicsTests {
    [Fact]
    public void TheTrajectoryPreviewFallsUnderGravity() {
        var line = new GameObject("Sight Line").AddComponent<LineRenderer>();
        // Raycast hits nothing here, so the path is never cut short and all five requested points
        // are expected.
        TrajectorySimulation.PhysicsCast(new Vector2(1, 1), new Vector2(1, 0), 500, line, 5, new LayerMask());
        Assert.Equal(5, line.positionCount);
        Assert.Equal(new Vector3(1, 1, 0), line.GetPosition(0));
        Vector3 step = new Vector3();
        for (int i = 1; i < 5; i++) {
            Vector3 next = line.GetPosition(i) - line.GetPosition(i - 1);
            // step starts at zero, so every segment must move right and drop further than the one
            // before, which is the shape gravity gives.
            Assert.True(next.x > 0 && next.y < step.y);
            step = next;
        }
    }

    static Rigidbody2D Body(float x) {
        var body = new GameObject("Body").AddComponent<Rigidbody2D>();
        body.transform.position = new Vector3(x, 0, 0);
        return body;
    }

    [Fact]
    public void AnExplosionPushesBodiesAwayLessTheFurtherTheyAreAndUpWithUplift() {
        Rigidbody2D near = Body(1), far = Body(-2), lifted = Body(1);
        near.AddExplosionForce(100, new Vector3(), 4);
        far.AddExplosionForce(100, new Vector3(), 4);
        lifted.AddExplosionForce(100, new Vector3(), 4, 2);
        // With AddForce adding force / mass * 0.02 and mass 1, velocities of 1.5 and -1 mean
        // pushes of 75 and 50, which equal 100 × (1 − 1/4) and 100 × (1 − 2/4); lifted gets the
        // same sideways push as near plus an upward 50.
        Assert.Equal(new[] { 1.5f, 0, -1, 0, 1.5f, 1 }, new[] {
            near.velocity.x, near.velocity.y, far.velocity.x, far.velocity.y, lifted.velocity.x, lifted.velocity.y }.Select(v => (float)System.Math.Round(v, 4)));
    }
}
