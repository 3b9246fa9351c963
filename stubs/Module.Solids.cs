// Stand-in for the native CAD engine (see README): surfaces, solids, booleans and solid edits.
// No geometry kernel: a result is a new entity of its type that records its operands in order
// and carries their points, so bounding boxes still follow what was put in.
using System;
using System.Collections.Generic;
using System.Linq;

internal static unsafe partial class Module
{
	static bool IsCurve(Ent e) => e.IsCurve;
	static bool IsSolid(Ent e) => e.IsSolid;
	static bool IsProfile(Ent e) => e.IsCurve && e.Closed;
	static bool IsFace(Ent e) => e.Type is 5 or 6;
	static bool IsAny(Ent e) => true;

	/// <summary>A result of two operands, each with its own check; 0 if either fails.</summary>
	static int Pair(void* p, short type, int a, int b, Func<Ent, bool> first, Func<Ent, bool> second) =>
		E(p, a) is Ent x && first(x) && E(p, b) is Ent y && second(y) ? Make(p, type, [a, b], IsAny) : 0;

	public static int Revol(void* p, int ent, int axis) => Pair(p, 7, ent, axis, IsProfile, IsAny);
	public static int RevolByAngle(void* p, int ent, int axis, double angle) => Pair(p, 7, ent, axis, IsProfile, IsAny);
	public static int Pipe(void* p, int spine, int profile) => Pair(p, 7, spine, profile, IsCurve, IsProfile);
	public static void SetPipeAlign(void* p, int isCenter) => Keep(p, [isCenter]);

	public static void AddSectionID(void* p, int ent) => M(p).Sections.Add(ent);
	public static int GetSectionIDBufferSize(void* p) => M(p).Sections.Count;
	public static int GetSectionIDBuffer(void* p, int index) => At(M(p).Sections, index);
	public static void ClearSectionIDBuffer(void* p) => M(p).Sections.Clear();
	public static int Loft(void* p, int isSolid, int ruled) => M(p).Sections.Count < 2 ? 0 : Make(p, (short)(isSolid != 0 ? 7 : 5), M(p).Sections.ToArray(), IsProfile);

	public static void SetSurfaceGrid(void* p, short row, short col) => Keep(p, [row, col]);

	/// <summary>A surface through the 3D points, which must fill the grid (2 by 2 unless set).</summary>
	public static int BSPlineSurface(void* p)
	{
		double[] grid = M(p).Settings.GetValueOrDefault("SetSurfaceGrid", [2, 2]);
		return M(p).Pt3.Count < grid[0] * grid[1] ? 0 : Make(p, 5, [], null, Copies(M(p).Pt3));
	}

	public static int Edge3Surface(void* p, int ent1, int ent2, int ent3) => Make(p, 5, [ent1, ent2, ent3], IsCurve);
	public static int Edge4Surface(void* p, int ent1, int ent2, int ent3, int ent4) => Make(p, 5, [ent1, ent2, ent3, ent4], IsCurve);
	public static void SetEdge2SurfaceMaxDegree(void* p, short maxDegree) => Keep(p, [maxDegree]);
	public static void SetEdge2SurfaceMaxSeg(void* p, short maxSegments) => Keep(p, [maxSegments]);

	public static void AddIDToBuffer(void* p, int ent) => M(p).IDs.Add(ent);
	public static int GetIDBufferSize(void* p) => M(p).IDs.Count;
	public static int GetIDBuffer(void* p, int index) => At(M(p).IDs, index);
	public static void ClearIDBuffer(void* p) => M(p).IDs.Clear();
	public static int NetworkSrf(void* p) => M(p).IDs.Count < 2 ? 0 : Make(p, 5, M(p).IDs.ToArray(), IsCurve);
	public static int MakeSolidFromFaces(void* p) => M(p).IDs.Count == 0 ? 0 : Make(p, 7, M(p).IDs.ToArray(), IsFace);

	public static int AddWiresToFace(void* p, int ent)
	{
		if (E(p, ent)?.IsCurve != true)
			return 0;
		M(p).Wires.Add(ent);
		return 1;
	}

	/// <summary>A face bounded by the closed wires added since the last face; the list is used up.</summary>
	public static int MakeFaceFromWires(void* p)
	{
		int id = M(p).Wires.Count == 0 ? 0 : Make(p, 6, M(p).Wires.ToArray(), IsProfile);
		M(p).Wires.Clear();
		return id;
	}

	public static int EntToFace(void* p, int ent, int isDel)
	{
		int id = Make(p, 6, [ent], IsProfile);
		if (id != 0 && isDel != 0)
			Delete(p, ent);
		return id;
	}

	/// <summary>Makes a unite (compound) entity one solid shape.</summary>
	public static void CompudToShape(void* p, int ent)
	{
		if (E(p, ent)?.Type == 9)
			E(p, ent).Type = 7;
	}

	public static int Union(void* p, int ent1, int ent2) => Pair(p, 7, ent1, ent2, IsSolid, IsSolid);
	public static int Subtract(void* p, int ent1, int ent2) => Pair(p, 7, ent1, ent2, IsSolid, IsSolid);
	public static int Intersect(void* p, int ent1, int ent2) => Pair(p, 7, ent1, ent2, IsSolid, IsSolid);
	public static int XOr(void* p, int ent1, int ent2) => Pair(p, 7, ent1, ent2, IsSolid, IsSolid);

	/// <summary>Whether two solids' bounding boxes overlap.</summary>
	static int BoxesOverlap(void* p, int ent1, int ent2)
	{
		Ent a = E(p, ent1), b = E(p, ent2);
		if (a?.IsSolid != true || b?.IsSolid != true)
			return 0;
		return B(Enumerable.Range(0, 3).All(k => a.Pts.Min(q => q[k]) <= b.Pts.Max(q => q[k]) && b.Pts.Min(q => q[k]) <= a.Pts.Max(q => q[k])));
	}

	public static int Is3DSolidCollision(void* p, int ent1, int ent2) => BoxesOverlap(p, ent1, ent2);
	public static int Is3DSolidIntersect(void* p, int ent1, int ent2) => BoxesOverlap(p, ent1, ent2);
	public static int SetBooleanOperationTolerance(void* p, double tol) { Keep(p, [tol]); return 1; }
	public static void SetBooleanOperationTolMode(void* p, short mode) => Keep(p, [mode]);
	public static int SetTrimTolerance(void* p, double tol) { Keep(p, [tol]); return 1; }

	// Edits of solids.
	public static int Fillet3DSolid(void* p, int id, double fillet, short joinType) => B(E(p, id)?.IsSolid == true);
	public static int Chamfer3DSolid(void* p, int id, double dist) => B(E(p, id)?.IsSolid == true);
	public static int Offset3DSolid(void* p, int id, double offset, short joinType) => Make(p, 7, [id], IsSolid);
	public static int Split3DSolidBySolid(void* p, int ent1, int ent2) => Pair(p, 7, ent1, ent2, IsSolid, IsSolid);
	public static int Split3DSolidBySurface(void* p, int ent, int surface) => Pair(p, 7, ent, surface, IsSolid, IsFace);
	public static int Impress(void* p, int ent, int face, double offset) => Pair(p, 7, ent, face, IsSolid, IsFace);
	public static int IntersectShapeWire(void* p, int shape, int wire) => Pair(p, 2, shape, wire, IsSolid, IsCurve);

	/// <summary>Copies a face from each solid in the ID buffer; the new ids go to the copy-face buffer.</summary>
	public static int CopyFacesFrom3DSolid(void* p)
	{
		M(p).CopyFaces = M(p).IDs.Select(id => Make(p, 6, [id], IsSolid)).Where(id => id != 0).ToList();
		return M(p).CopyFaces.Count;
	}

	public static int GetCopyFaceIDBuffer(void* p, int index) => At(M(p).CopyFaces, index);
	public static int DeleteFacesFrom3DSolid(void* p) => B(E(p, At(M(p).IDs, 0))?.IsSolid == true);
	public static int ExtrudeFacesFrom3DSolid(void* p, int ent, double height, double angle) => B(E(p, ent)?.IsSolid == true);
	public static int ExtrudeFacesByPathFrom3DSolid(void* p, int ent, int spine) => B(E(p, ent)?.IsSolid == true);
}
