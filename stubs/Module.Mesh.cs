// Stand-in for the native CAD engine (see README): meshes and triangulation.
using System.Collections.Generic;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate;

internal static unsafe partial class Module
{
	/// <summary>A mesh entity (or a solid of that type) from copies of its vertices and triangles; 0 without a triangle.</summary>
	static int NewMesh(void* p, short type, IEnumerable<double[]> vertices, IEnumerable<double[]> triangles, int[] from)
	{
		List<double[]> tris = Copies(triangles);
		int id = tris.Count == 0 ? 0 : Make(p, type, from, IsAny, Copies(vertices));
		if (id != 0)
			E(p, id).Tris = tris;
		return id;
	}

	static Ent MeshOf(void* p, int id) => E(p, id)?.Type == 8 ? E(p, id) : null;

	public static void BeginMesh(void* p)
	{
		M(p).MeshPts.Clear();
		M(p).MeshTris.Clear();
	}

	public static int MeshAddOnlyNewVertex(void* p, double x, double y, double z, int r, int g, int b, double u, double v)
	{
		List<double[]> pts = M(p).MeshPts;
		int index = pts.FindIndex(q => q[0] == x && q[1] == y && q[2] == z);
		if (index >= 0)
			return index;
		pts.Add([x, y, z, r, g, b, u, v]);
		return pts.Count - 1;
	}

	public static int MeshAddIndexTriangle(void* p, int v1, int v2, int v3, double nx, double ny, double nz)
	{
		M(p).MeshTris.Add([v1, v2, v3, nx, ny, nz]);
		return M(p).MeshTris.Count - 1;
	}

	public static void EndMesh(void* p) => NewMesh(p, 8, M(p).MeshPts, M(p).MeshTris, []);
	public static void MeshUVMode(void* p, int isUVMode) => Keep(p, [isUVMode]);
	public static void MeshColorMode(void* p, int isColorMode) => Keep(p, [isColorMode]);
	public static void AddUVNodes(void* p, double u, double v) => M(p).UVNodes.Add([u, v, 0]);
	public static void AddIndexTriangles(void* p, int n1, int n2, int n3) => M(p).IndexTriangles.Add([n1, n2, n3]);
	public static int MakeMesh(void* p) => NewMesh(p, 8, M(p).UVNodes, M(p).IndexTriangles, []);

	/// <summary>A Delaunay mesh of the 3D points in XY, by NetTopologySuite; each triangle names the points' indices.</summary>
	public static int MakeTINMesh(void* p)
	{
		List<double[]> pts = M(p).Pt3;
		var builder = new DelaunayTriangulationBuilder();
		builder.SetSites(pts.Select(q => new Coordinate(q[0], q[1])).ToArray());
		var triangles = builder.GetTriangles(new GeometryFactory()).Geometries
			.Select(t => t.Coordinates.Take(3).Select(c => (double)pts.FindIndex(q => q[0] == c.X && q[1] == c.Y)).ToArray());
		return NewMesh(p, 8, pts, triangles, []);
	}

	public static int AddMeshVertex(void* p, int meshID, double x, double y, double z, int r, int g, int b, double u, double v)
	{
		Ent e = MeshOf(p, meshID);
		e?.Pts.Add([x, y, z, r, g, b, u, v]);
		return e == null ? 0 : e.Pts.Count - 1;
	}

	public static int AddMeshTriangle(void* p, int meshID, int n1, int n2, int n3, double nx, double ny, double nz)
	{
		Ent e = MeshOf(p, meshID);
		e?.Tris.Add([n1, n2, n3, nx, ny, nz]);
		return e == null ? 0 : e.Tris.Count - 1;
	}

	public static int SetMeshVertex(void* p, int meshID, int index, double x, double y, double z, int r, int g, int b, double u, double v) =>
		MeshOf(p, meshID) is Ent e ? SetAt(e.Pts, index, [x, y, z, r, g, b, u, v]) : 0;

	public static int SetMeshTriangle(void* p, int meshID, int index, int n1, int n2, int n3, double nx, double ny, double nz) =>
		MeshOf(p, meshID) is Ent e ? SetAt(e.Tris, index, [n1, n2, n3, nx, ny, nz]) : 0;

	public static int DeleteMeshTriangle(void* p, int meshID, int index) => MeshOf(p, meshID) is Ent e ? RemoveAt(e.Tris, index) : 0;
	public static int GetMeshVertexSize(void* p, int meshID) => MeshOf(p, meshID)?.Pts.Count ?? 0;
	public static int GetMeshTriangleSize(void* p, int meshID) => MeshOf(p, meshID)?.Tris.Count ?? 0;
	public static void EnableMeshUVMode(void* p, int meshID, int isUVMode) => Keep(p, [meshID, isUVMode]);
	public static void EnableMeshColorMode(void* p, int meshID, int isColorMode) => Keep(p, [meshID, isColorMode]);

	public static int SetMeshTextureParameter(void* p, int meshID, short mode, double urepeat, double vrepeat, double uorigin, double vorigin, double uscale, double vscale)
	{
		if (MeshOf(p, meshID) == null)
			return 0;
		Keep(p, [meshID, mode, urepeat, vrepeat, uorigin, vorigin, uscale, vscale]);
		return 1;
	}

	public static int SetMeshHeightColor(void* p, int ent, short fromColor, short toColor)
	{
		if (MeshOf(p, ent) == null)
			return 0;
		Keep(p, [ent, fromColor, toColor]);
		return 1;
	}

	public static int ConvertMeshToSolid(void* p, int meshID) => MeshOf(p, meshID) is Ent e ? NewMesh(p, 7, e.Pts, e.Tris, [meshID]) : 0;

	/// <summary>Fills the triangle buffer from a mesh or a mesh-made solid.</summary>
	public static int InitTriangulation(void* p, int id)
	{
		if (E(p, id)?.Tris == null)
			return 0;
		M(p).Triangles = E(p, id).Tris.ToList();
		return 1;
	}

	public static int GetTriangleNum(void* p) => M(p).Triangles.Count;
	public static void ClearTriangleBuffer(void* p) => M(p).Triangles.Clear();
}
