using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MeshTests {
    [Fact]
    public void PolygonMeshTriangulatesAConcavePathAtItsDepth() {
        var polygon = new GameObject("Polygon");
        polygon.AddComponent<PolygonMesh2D>().zPosition = 2;
        var path = new[] { new Vector2(0, 0), new Vector2(2, 0), new Vector2(2, 1), new Vector2(1, 1), new Vector2(1, 2), new Vector2(0, 2) };
        polygon.GetComponent<PolygonCollider2D>().SetPath(0, path);
        polygon.SendMessage("Start");
        polygon.SendMessage("Update");

        var mesh = polygon.GetComponent<MeshFilter>().mesh;
        Assert.Equal(path.Select(point => new Vector3(point.x, point.y, 2)), mesh.vertices);
        Assert.Equal(12, mesh.triangles.Length);
        float area = 0;
        for (int i = 0; i < 12; i += 3) {
            Vector2 a = path[mesh.triangles[i]], b = path[mesh.triangles[i + 1]], c = path[mesh.triangles[i + 2]];
            area += Math.Abs((b.x - a.x) * (c.y - a.y) - (b.y - a.y) * (c.x - a.x)) / 2;
        }
        Assert.Equal(3, area, 4);
    }
}
