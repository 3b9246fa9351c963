/*
 * Builds surfaces and solids from curves, combines and edits solids, and makes meshes, then checks
 * each result by GetEntType or by the From list of source ids that m keeps on a derived entity.
 * Here type 5 comes from the surface builders, 6 from faces and 7 from solids, and a build that
 * fails returns id 0. Cad.Solid makes a loop and then revolves it, so in these tests s - 1 is the
 * loop behind solid s. That loop is not a solid, and the tests pass it where a solid or face is
 * expected to show the call failing.
 */
using System;
using Xunit;

public class SolidTests
{
	[Fact]
	public void SurfacesAndSolidsFromCurves()
	{
		var (cad, m) = Cad.Open();
		int a = Cad.Loop(cad, 0, 0, 1, 0, 1, 1), b = Cad.Loop(cad, 0, 0, 2, 0, 2, 2);
		cad.AddOne3DVertex(0, 0, 0);
		cad.AddOne3DVertex(0, 0, 5);
		int axis = cad.PolyLine3D(false);
		Assert.Equal(7, cad.GetEntType(cad.Revol(a, axis)));
		Assert.Equal(7, cad.GetEntType(cad.RevolByAngle(b, axis, 90)));
		cad.SetPipeAlign(true);
		// Pipe records its sources in argument order.
		Assert.Equal([axis, a], m.Ents[cad.Pipe(axis, a) - 1].From);
		cad.AddSectionID(a);
		cad.AddSectionID(b);
		Assert.Equal((2, b), (cad.GetSectionIDBufferSize(), cad.GetSectionIDBuffer(1)));
		Assert.Equal(5, cad.GetEntType(cad.Loft(false, true)));
		cad.ClearSectionIDBuffer();
		Assert.Equal(0, cad.GetSectionIDBufferSize());
		cad.SetSurfaceGrid(2, 2);
		// The 3D buffer still holds only axis's two points, too few for the 2 by 2 grid, so no
		// surface is built.
		Assert.Equal(0, cad.BSPlineSurface());
		cad.AddOne3DVertex(1, 0, 0);
		cad.AddOne3DVertex(1, 0, 5);
		// The two new points complete the four the grid needs.
		Assert.Equal(5, cad.GetEntType(cad.BSPlineSurface()));
		cad.SetEdge2SurfaceMaxDegree(3);
		cad.SetEdge2SurfaceMaxSeg(9);
		Assert.Equal([a, b, axis], m.Ents[cad.Edge3Surface(a, b, axis) - 1].From);
		Assert.Equal(5, cad.GetEntType(cad.Edge4Surface(a, b, axis, a)));
		cad.AddIDToBuffer(a);
		cad.AddIDToBuffer(axis);
		Assert.Equal((2, axis), (cad.GetIDBufferSize(), cad.GetIDBuffer(1)));
		Assert.Equal(5, cad.GetEntType(cad.NetworkSrf()));
		Assert.True(cad.AddWiresToFace(a));
		int face = cad.MakeFaceFromWires(), face2 = cad.EntToFace(b, true);
		// EntToFace with true leaves b at type 0.
		Assert.Equal((6, 6, 0), (cad.GetEntType(face), cad.GetEntType(face2), cad.GetEntType(b)));
		// The ID buffer still holds a and axis, so it is emptied before the faces go in.
		cad.ClearIDBuffer();
		cad.AddIDToBuffer(face);
		cad.AddIDToBuffer(face2);
		Assert.Equal(7, cad.GetEntType(cad.MakeSolidFromFaces()));
		cad.AddEntToUnite(face);
		int unite = cad.MakeUniteEnity();
		cad.CompudToShape(unite);
		// The unite starts as type 9, and CompudToShape turns it into a solid.
		Assert.Equal(7, cad.GetEntType(unite));
	}

	[Fact]
	public void Booleans()
	{
		var (cad, m) = Cad.Open();
		// s1 spans x 0–1, s2 spans 0.5–1.5 and s3 spans 5–6, so s1 overlaps s2 and not s3.
		int s1 = Cad.Solid(cad, 0), s2 = Cad.Solid(cad, 0.5), s3 = Cad.Solid(cad, 5);
		Assert.True(cad.Is3DSolidCollision(s1, s2));
		Assert.False(cad.Is3DSolidIntersect(s1, s3));
		foreach (Func<int, int, int> op in new Func<int, int, int>[] { cad.Union, cad.Subtract, cad.Intersect, cad.XOr })
			Assert.Equal([s1, s2], m.Ents[op(s1, s2) - 1].From);
		// s3 - 1 is s3's square loop and not a solid, so Subtract returns 0.
		Assert.Equal(0, cad.Subtract(s1, s3 - 1));
		Assert.True(cad.SetBooleanOperationTolerance(0.01));
		cad.SetBooleanOperationTolMode(1);
		Assert.True(cad.SetTrimTolerance(0.1));
		Assert.Equal([0.1], m.Settings["SetTrimTolerance"]);
	}

	[Fact]
	public void EditSolids()
	{
		var (cad, m) = Cad.Open();
		int s1 = Cad.Solid(cad, 0), s2 = Cad.Solid(cad, 2), curve = s1 - 1;
		Assert.True(cad.Fillet3DSolid(s1, 0.1, 0));
		Assert.False(cad.Chamfer3DSolid(curve, 0.1));
		Assert.Equal(7, cad.GetEntType(cad.Offset3DSolid(s1, 0.2, 0)));
		Assert.Equal([s1, s2], m.Ents[cad.Split3DSolidBySolid(s1, s2) - 1].From);
		int face = cad.EntToFace(Cad.Loop(cad, 0, 0, 1, 0, 1, 1), false);
		Assert.Equal(7, cad.GetEntType(cad.Split3DSolidBySurface(s1, face)));
		// Impress with a curve fails with 0, while impressing the face gives a solid.
		Assert.Equal(0, cad.Impress(s1, curve, 0));
		Assert.Equal(7, cad.GetEntType(cad.Impress(s1, face, 0)));
		Assert.Equal(2, cad.GetEntType(cad.IntersectShapeWire(s1, curve)));
		cad.AddIDToBuffer(s1);
		cad.AddIDToBuffer(s2);
		// The ID buffer holds s1 and s2, two copies come back, and copy 1 is taken from s2.
		Assert.Equal(2, cad.CopyFacesFrom3DSolid());
		Assert.Equal([s2], m.Ents[cad.GetCopyFaceIDBuffer(1) - 1].From);
		Assert.True(cad.DeleteFacesFrom3DSolid());
		Assert.True(cad.ExtrudeFacesFrom3DSolid(s1, 1, 0));
		// With the curve passed first, the test expects the path extrude to fail.
		Assert.False(cad.ExtrudeFacesByPathFrom3DSolid(curve, s1));
	}

	[Fact]
	public void Meshes()
	{
		var (cad, m) = Cad.Open();
		cad.BeginMesh();
		cad.MeshUVMode(false);
		cad.MeshColorMode(true);
		foreach (var v in new[] { (0, 0, 0), (1, 0, 0), (0, 1, 0), (0, 0, 1) })
			cad.MeshAddOnlyNewVertex(v.Item1, v.Item2, v.Item3, 0, 0, 0, 0, 0);
		// (1,0,0) is already present, so its existing index 1 comes back and no fifth vertex is
		// added.
		Assert.Equal(1, cad.MeshAddOnlyNewVertex(1, 0, 0, 0, 0, 0, 0, 0));
		foreach (var t in new[] { (0, 2, 1), (0, 1, 3), (0, 3, 2), (1, 2, 3) })
			cad.MeshAddIndexTriangle(t.Item1, t.Item2, t.Item3, 0, 0, 0);
		cad.EndMesh();
		// The mesh is the only entity, so its id sits at index 0.
		int mesh = cad.GetEntID(0);
		Assert.Equal((4, 4), (cad.GetMeshVertexSize(mesh), cad.GetMeshTriangleSize(mesh)));
		int solid = cad.ConvertMeshToSolid(mesh);
		// The tetrahedron with corners at the origin and the three unit points has volume 1 / 6.
		Assert.Equal(1 / 6.0, cad.GetEntVolume(solid), 9);
		Assert.True(cad.InitTriangulation(solid));
		Assert.Equal(4, cad.GetTriangleNum());
		cad.ClearTriangleBuffer();
		Assert.Equal(0, cad.GetTriangleNum());
		// Indices start at 0, so the fifth vertex and the fifth triangle are both index 4.
		Assert.Equal(4, cad.AddMeshVertex(mesh, 1, 1, 1, 0, 0, 0, 0, 0));
		Assert.Equal(4, cad.AddMeshTriangle(mesh, 1, 2, 4, 0, 0, 0));
		Assert.True(cad.SetMeshVertex(mesh, 4, 2, 2, 2, 9, 9, 9, 0, 0));
		Assert.True(cad.SetMeshTriangle(mesh, 4, 1, 4, 2, 0, 0, 1));
		Assert.True(cad.DeleteMeshTriangle(mesh, 4));
		// Triangle 4 is deleted but its vertex stays, which leaves 5 vertices and 4 triangles.
		Assert.Equal((5, 4), (cad.GetMeshVertexSize(mesh), cad.GetMeshTriangleSize(mesh)));
		cad.EnableMeshUVMode(mesh, true);
		cad.EnableMeshColorMode(mesh, true);
		Assert.True(cad.SetMeshTextureParameter(mesh, 0, 1, 1, 0, 0, 1, 1));
		Assert.True(cad.SetMeshHeightColor(mesh, 1, 2));
		cad.AddUVNodes(0, 0);
		cad.AddUVNodes(2, 0);
		cad.AddUVNodes(0, 1);
		cad.AddIndexTriangles(0, 1, 2);
		// The nodes (0,0), (2,0) and (0,1) span a triangle of area 2 * 1 / 2 = 1.
		Assert.Equal(1, cad.GetEntArea(cad.MakeMesh()));
		foreach (var (x, y) in new[] { (0, 0), (1, 0), (1, 1), (0, 1), (0.5, 0.4) })
			cad.AddOne3DVertex(x, y, x + y);
		// Five points with four on the hull triangulate into 2 * 5 - 4 - 2 = 4 triangles, and z =
		// x + y keeps all of them on one plane.
		Assert.Equal(4, cad.GetMeshTriangleSize(cad.MakeTINMesh()));
	}
}
