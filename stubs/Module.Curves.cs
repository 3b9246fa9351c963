// Stand-in for the native CAD engine (see README): point buffers, curves, NURBS and measuring.
using System;
using System.Collections.Generic;
using System.Linq;

internal static unsafe partial class Module
{
	public static void AddOne2DVertex(void* p, double x, double y, double bulge) => M(p).Pt2.Add([x, y, bulge]);
	public static void AddOne3DVertex(void* p, double x, double y, double z) => M(p).Pt3.Add([x, y, z]);
	public static void Clear2DPtBuf(void* p) => M(p).Pt2.Clear();
	public static void Clear3DPtBuf(void* p) => M(p).Pt3.Clear();
	public static int Get3DPtBufSize(void* p) => M(p).Pt3.Count;
	public static int Set3DPtBuf(void* p, short index, double x, double y, double z) => SetAt(M(p).Pt3, index, [x, y, z]);
	public static int Remove3DPtBuf(void* p, short index) => RemoveAt(M(p).Pt3, index);

	/// <summary>A curve from copies of two points or more; a 2D point keeps its bulge as a fourth value.</summary>
	static int Curve(void* p, short type, IEnumerable<double[]> pts, int isClose)
	{
		List<double[]> copy = Copies(pts);
		return copy.Count < 2 ? 0 : Make(p, type, [], null, copy, isClose != 0);
	}

	public static int PolyLine2D(void* p, int isClose) => Curve(p, 1, M(p).Pt2.Select(q => new[] { q[0], q[1], 0, q[2] }), isClose);
	public static int PolyLine3D(void* p, int isClose) => Curve(p, 2, M(p).Pt3, isClose);
	public static int BSPline(void* p, int isClose) => Curve(p, 3, M(p).Pt3, isClose);
	public static void SetPolyLineClose(void* p, int isClose) => Keep(p, [isClose]);
	public static void SetBSPlinePeriodic(void* p, int isOn) => Keep(p, [isOn]);
	public static void SetPointsToBSPlineDegree(void* p, short degMin, short degMax) => Keep(p, [degMin, degMax]);

	public static int Put2DToBuffer(void* p, int ent)
	{
		Ent e = E(p, ent);
		if (e?.Type != 1)
			return 0;
		M(p).Pt2.AddRange(e.Pts.Select(q => new[] { q[0], q[1], q[3] }));
		return e.Pts.Count;
	}

	public static int GetPolyLineSegmentSize(void* p, int ent) => E(p, ent)?.Type <= 2 ? Path(E(p, ent)).Count - 1 : 0;

	public static int Join(void* p, int ent1, int ent2) => Pair(p, E(p, ent1)?.Type ?? 0, ent1, ent2, IsCurve, IsCurve);

	static double[] Toward(double[] a, double[] b, double distance)
	{
		double t = distance / Dist(a, b);
		return [a[0] + (b[0] - a[0]) * t, a[1] + (b[1] - a[1]) * t, a[2] + (b[2] - a[2]) * t];
	}

	/// <summary>Rounds each inner corner by cutting it at the fillet distance along both sides.</summary>
	public static int Fillet3DPolyline(void* p, int ent, double fillet)
	{
		Ent e = E(p, ent);
		if (e == null || e.Type > 2)
			return 0;
		var pts = new List<double[]> { e.Pts[0] };
		for (int i = 1; i < e.Pts.Count - 1; i++)
			pts.AddRange([Toward(e.Pts[i], e.Pts[i - 1], fillet), Toward(e.Pts[i], e.Pts[i + 1], fillet)]);
		pts.Add(e.Pts[^1]);
		M(p).Corners = e.Pts.Count - 2;
		return Make(p, 2, [ent], _ => true, pts, e.Closed);
	}

	public static int GetCornerSize(void* p) => M(p).Corners;

	/// <summary>Adds the divNum + 1 points that cut the curve into equal lengths, both ends included.</summary>
	public static int DivideEnt(void* p, int ent, int divNum)
	{
		Ent e = E(p, ent);
		if (e?.IsCurve != true)
			return 0;
		List<double[]> path = Path(e);
		double length = GetEntLength(p, ent);
		for (int k = 0; k <= divNum; k++)
		{
			double s = length * k / divNum;
			int i = 1;
			for (; i < path.Count - 1 && s > Dist(path[i - 1], path[i]); i++)
				s -= Dist(path[i - 1], path[i]);
			M(p).Pt3.Add(Toward(path[i - 1], path[i], s));
		}
		return 1;
	}

	// NURBS: knots, weights and multiplicities since BeginNURBS, with the 3D points.
	public static void BeginNURBS(void* p) => ClearNURBS(M(p));
	public static void EndNURBS(void* p) => ClearNURBS(M(p));

	static void ClearNURBS(Model m)
	{
		m.Knots.Clear();
		m.Weights.Clear();
		m.Multiplicities.Clear();
	}

	public static void AddOneWeight(void* p, double weight) => M(p).Weights.Add(weight);
	public static void AddOneKnot(void* p, double knot) => M(p).Knots.Add(knot);
	public static void AddOneMultiplicity(void* p, short multiplicity) => M(p).Multiplicities.Add(multiplicity);
	public static short GetKnotsSize(void* p) => (short)M(p).Knots.Count;
	public static short GetWeightsSize(void* p) => (short)M(p).Weights.Count;
	public static short GetMultiplicitiesSize(void* p) => (short)M(p).Multiplicities.Count;
	public static int SetNURBSWeight(void* p, short index, double weight) => SetAt(M(p).Weights, index, weight);
	public static int SetNURBSKnot(void* p, short index, double knot) => SetAt(M(p).Knots, index, knot);
	public static int SetNURBSMultiplicity(void* p, short index, short multiplicity) => SetAt(M(p).Multiplicities, index, multiplicity);
	public static int RemoveNURBSWeight(void* p, short index) => RemoveAt(M(p).Weights, index);
	public static int RemoveNURBSKnot(void* p, short index) => RemoveAt(M(p).Knots, index);
	public static int RemoveNURBSMultiplicity(void* p, short index) => RemoveAt(M(p).Multiplicities, index);

	/// <summary>Gives the NURBS entity the buffers' points, knots, weights and multiplicities.</summary>
	static void SetNURBSData(Model m, Ent e, short degree, int periodic)
	{
		e.Pts = Copies(m.Pt3);
		(e.Knots, e.Weights, e.Multiplicities) = (m.Knots.ToList(), m.Weights.ToList(), m.Multiplicities.ToList());
		(e.Degree, e.Periodic) = (degree, periodic != 0);
	}

	public static int NURBS(void* p, short degree, int periodic)
	{
		int id = Curve(p, 4, M(p).Pt3, 0);
		if (id != 0)
			SetNURBSData(M(p), E(p, id), degree, periodic);
		return id;
	}

	public static int GetNURBS(void* p, int ent)
	{
		Ent e = E(p, ent);
		Model m = M(p);
		if (e?.Type != 4)
			return 0;
		m.Nurbs = e;
		m.Pt3.Clear();
		m.Pt3.AddRange(Copies(e.Pts));
		(m.Knots, m.Weights, m.Multiplicities) = (e.Knots.ToList(), e.Weights.ToList(), e.Multiplicities.ToList());
		return 1;
	}

	public static short NURBSDegree(void* p) => M(p).Nurbs?.Degree ?? 0;
	public static int NURBSIsPeriodic(void* p) => B(M(p).Nurbs?.Periodic == true);
	public static int NURBSIsRational(void* p) => B(M(p).Nurbs?.Weights.Any(w => w != 1) == true);

	public static int ResetNURBS(void* p, int ent, short degree, int periodic)
	{
		if (E(p, ent)?.Type != 4)
			return 0;
		SetNURBSData(M(p), E(p, ent), degree, periodic);
		return 1;
	}

	// Measuring.
	static double[] Sub(double[] a, double[] b) => [a[0] - b[0], a[1] - b[1], a[2] - b[2]];
	static double[] Cross(double[] a, double[] b) => [a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0]];
	static double Norm(double[] a) => Dist(a, [0, 0, 0]);

	public static double GetEntLength(void* p, int id)
	{
		Ent e = E(p, id);
		return e?.IsCurve == true ? Segments(e).Sum(q => Dist(q.From, q.To)) : 0;
	}

	/// <summary>A mesh's triangle area, or a closed loop's area by Newell's formula.</summary>
	public static double GetEntArea(void* p, int id)
	{
		Ent e = E(p, id);
		if (e?.Tris != null)
			return e.Tris.Sum(t => Norm(Cross(Sub(e.Pts[(int)t[1]], e.Pts[(int)t[0]]), Sub(e.Pts[(int)t[2]], e.Pts[(int)t[0]]))) / 2);
		if (e?.IsCurve != true || !e.Closed)
			return 0;
		double[] n = [0, 0, 0];
		foreach (var (a, b) in Segments(e))
			n = Sub(n, Cross(b, a)); // adds a x b
		return Norm(n) / 2;
	}

	/// <summary>The volume that a mesh-made solid encloses; 0 for any other entity.</summary>
	public static double GetEntVolume(void* p, int id)
	{
		Ent e = E(p, id);
		if (e?.IsSolid != true || e.Tris == null)
			return 0;
		double v = e.Tris.Sum(t => e.Pts[(int)t[0]].Zip(Cross(e.Pts[(int)t[1]], e.Pts[(int)t[2]]), (a, b) => a * b).Sum());
		return Math.Abs(v) / 6;
	}

	public static double PointDistance(void* p, double spX, double spY, double spZ, double epX, double epY, double epZ) => Dist([spX, spY, spZ], [epX, epY, epZ]);

	/// <summary>Crossings of two curves' segments in XY, as x, y, z result values; a two-point line is infinite with isInfinit.</summary>
	public static short GetEntIntersectPoints(void* p, int ent1, int ent2, int isInfinit)
	{
		Ent e1 = E(p, ent1), e2 = E(p, ent2);
		if (e1?.IsCurve != true || e2?.IsCurve != true)
			return 0;
		List<double[]> a = Path(e1), b = Path(e2), results = new();
		bool inf1 = isInfinit != 0 && e1.Pts.Count == 2, inf2 = isInfinit != 0 && e2.Pts.Count == 2;
		for (int i = 1; i < a.Count; i++)
			for (int j = 1; j < b.Count; j++)
			{
				double[] r = Sub(a[i], a[i - 1]), s = Sub(b[j], b[j - 1]), q = Sub(b[j - 1], a[i - 1]);
				double d = r[0] * s[1] - r[1] * s[0], t = (q[0] * s[1] - q[1] * s[0]) / d, u = (q[0] * r[1] - q[1] * r[0]) / d;
				double[] x = [a[i - 1][0] + t * r[0], a[i - 1][1] + t * r[1], a[i - 1][2] + t * r[2]];
				if (d != 0 && (inf1 || t >= 0 && t <= 1) && (inf2 || u >= 0 && u <= 1) && !results.Any(y => Dist(x, y) < 1e-9))
					results.Add(x);
			}
		M(p).Results = results.SelectMany(x => x).ToList();
		return (short)results.Count;
	}

	public static double GetResultValue(void* p, int index) => At(M(p).Results, index);
}
