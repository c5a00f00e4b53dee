/*
 * Tests the visual helper components one at a time: polygon meshing, grid snapping, line fading, a
 * UI element following a target, texture tiling and animator speed. Each test builds its objects
 * and sets public fields, then sends Start, Update, LateUpdate or FixedUpdate by hand. Values that
 * a running game would reach over several frames are checked after single calls or after
 * coroutines that run through at once.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class VisualTests {
    [Fact]
    public void PolygonMeshTriangulatesAConcavePathAtItsDepth() {
        var polygon = new GameObject("Polygon");
        polygon.AddComponent<PolygonMesh2D>().zPosition = 2;
        // An L shape, a 2 by 2 square missing its 1 by 1 corner, with area 3 and a reflex corner
        // at (1, 1).
        var path = new[] { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 1), new Vector2(1, 1), new Vector2(1, 2), new Vector2(0, 2) };
        polygon.GetComponent<PolygonCollider2D>().SetPath(0, path);
        polygon.SendMessage("Start");
        polygon.SendMessage("Update");
        var mesh = polygon.GetComponent<MeshFilter>().mesh;
        polygon.SendMessage("Update");
        // A second Update must reuse the same Mesh object instead of making a new one.
        Assert.Same(mesh, polygon.GetComponent<MeshFilter>().mesh);
        Assert.Equal(path.Select(point => new Vector3(point.x, point.y, 2)), mesh.vertices);
        // Twelve indices are four triangles, which is six vertices minus two.
        Assert.Equal(12, mesh.triangles.Length);
        float area = 0;
        for (int i = 0; i < 12; i += 3) {
            Vector2 a = path[mesh.triangles[i]], b = path[mesh.triangles[i + 1]], c = path[mesh.triangles[i + 2]];
            // Half the absolute cross product is the triangle's area; the four areas must add up
            // to the L's area of 3.
            area += System.Math.Abs((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) / 2;
        }
        Assert.Equal(3, area, 4);
    }

    [Fact]
    public void GridSnappingRoundsToTheStepPlusTheOffset() {
        var snap = new GameObject("Crate").AddComponent<RoundPos>();
        snap.amount = new Vector3(0.5f, 0.25f, 1);
        snap.offset = new Vector3(0, 0, 0.6f);
        snap.transform.position = new Vector3(1.3f, -0.8f, 0.3f);
        snap.gameObject.SendMessage("LateUpdate");
        // The second call checks that snapping an already snapped position leaves it in place.
        snap.gameObject.SendMessage("LateUpdate");
        // x: 1.3 / 0.5 = 2.6, which rounds to 3, giving 1.5; y: -0.8 / 0.25 = -3.2, which rounds
        // to -3, giving -0.75.
        Assert.Equal(new Vector3(1.5f, -0.75f, 0.6f), snap.transform.position);
    }

    [Fact]
    public void ALineFadesInWithItsSizeThenOutAndIsDeleted() {
        var line = new GameObject("Trail").AddComponent<LineRenderer>();
        line.startWidth = 2;
        var fader = line.gameObject.AddComponent<TrailFader>();
        fader.smoothing = 0.3f;
        fader.fadeIn = fader.changeSize = true;
        line.gameObject.SendMessage("Start");
        Assert.Equal(0.9f, line.endColor.a, 4);
        // The end width of 1.8 is 0.9 of the start width 2, the same fraction as the end alpha.
        Assert.Equal(1.8f, line.endWidth, 4);
        Assert.True(line != null);

        fader.fadeOut = fader.deleteOnFinish = true;
        fader.StartCoroutine(fader.FadeIn());
        Assert.Equal(0.1f, line.startColor.a, 4);
        // deleteOnFinish is expected to destroy the line once the fade ends, so it now equals
        // null.
        Assert.True(line == null);
    }

    [Fact]
    public void AUIElementSitsAtItsTargetsScreenPointOrItsOwnPosition() {
        var camera = new GameObject("Main Camera").AddComponent<Camera>();
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(1, 0, -10);
        var ui = new GameObject("Health Bar");
        var rect = ui.AddComponent<RectTransform>();
        var follower = ui.AddComponent<UIFollowObject>();
        follower.target = new GameObject("Player").transform;
        follower.target.position = new Vector3(2, 1, 0);
        follower.multiplier = 0.5f;
        follower.follow = true;
        ui.SendMessage("FixedUpdate");
        // The camera sits at (1, 0, -10) and 1080 / 10 = 108 pixels per unit, so the target maps
        // to (960 + 108, 540 + 108, 10) = (1068, 648, 10), which halves to (534, 324, 5).
        Assert.Equal(new Vector3(534, 324, 5), rect.localPosition);

        follower.follow = false;
        follower.pos = new Vector3(10, 20, 0);
        ui.SendMessage("FixedUpdate");
        // Without following, the element uses its own pos, halved: (10, 20, 0) becomes (5, 10, 0).
        Assert.Equal(new Vector3(5, 10, 0), rect.localPosition);
        // The static camera list keeps every camera, so this one is destroyed to keep Camera.main
        // from finding it in later tests.
        Object.Destroy(camera.gameObject);
    }

    [Fact]
    public void TextureTilingStepsThroughItsFramesAtItsRate() {
        var water = new GameObject("Water");
        var renderer = water.AddComponent<MeshRenderer>();
        var tiling = water.AddComponent<TextureScaleChange>();
        tiling.x = 3;
        tiling.y = 2;
        tiling.framesPerSecond = 4;
        float start = Time.time;
        water.SendMessage("Start");
        Assert.Equal(new Vector2(6, 4), renderer.material.GetTextureScale("_MainTex"));
        // At 4 frames per second a frame lasts 0.25 s, so 0.75 s of waits is three frame steps.
        Assert.Equal(0.75f, Time.time - start, 4);
    }

    [Fact]
    public void AnimatorSpeedIsARandomValueInItsRange() {
        var bird = new GameObject("Bird");
        var animator = bird.AddComponent<Animator>();
        var variator = bird.AddComponent<SpeedVariator>();
        variator.min = 0.5f;
        variator.max = 1.5f;
        variator.parameter = "Speed";
        bird.SendMessage("Start");
        // The upper bound is just below 1.5 because Range never returns its max here.
        Assert.InRange(animator.GetFloat("Speed"), 0.5f, 1.4999f);
    }
}
