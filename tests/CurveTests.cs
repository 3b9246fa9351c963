/*
 * Builds curves from NCAD's 2D and 3D point buffers and checks their lengths, areas and
 * intersection points. The buffers keep their vertices until they are cleared, so a curve can pick
 * up points left by an earlier call, and each clear in these tests is placed on purpose. NURBS
 * data is staged in separate knot, weight and multiplicity lists between BeginNURBS and EndNURBS,
 * and after a curve is made it is read back with GetNURBS.
 */
using System;
using Xunit;

public class CurveTests
{
	[Fact]
	public void CurvesFromPoints()
	{
		var (cad, m) = Cad.Open();
		int square = Cad.Loop(cad, 0, 0, 4, 0, 4, 3, 0, 3);
		Assert.Equal(4, cad.GetPolyLineSegmentSize(square));
		cad.Clear2DPtBuf();
		Assert.Equal(4, cad.Put2DToBuffer(square));
		Assert.Equal([4.0, 3, 0], m.Pt2[2]);
		cad.Clear3DPtBuf();
		cad.AddOne3DVertex(0, 0, 0);
		cad.AddOne3DVertex(5, 0, 0);
		cad.AddOne3DVertex(9, 9, 9);
		Assert.True(cad.Remove3DPtBuf(2));
		Assert.True(cad.Set3DPtBuf(1, 4, 0, 0));
		// Removing (9,9,9) and moving index 1 to (4,0,0) leaves (0,0,0) and (4,0,0) in the buffer.
		Assert.Equal(2, cad.Get3DPtBufSize());
		cad.SetPolyLineClose(false);
		int line = cad.PolyLine3D(false);
		// The buffer is not cleared, so corner runs (0,0,0), (4,0,0), (4,4,0): length 8, with one
		// bend.
		cad.AddOne3DVertex(4, 4, 0);
		int corner = cad.PolyLine3D(false);
		cad.SetBSPlinePeriodic(false);
		cad.SetPointsToBSPlineDegree(2, 3);
		Assert.Equal(3, cad.GetEntType(cad.BSPline(false)));
		// 16 is the length of line's vertices followed by corner's: (0,0)→(4,0)→(0,0)→(4,0)→(4,4),
		// four legs of 4.
		Assert.Equal(16, cad.GetEntLength(cad.Join(line, corner)));
		int round = cad.Fillet3DPolyline(corner, 1);
		Assert.Equal(1, cad.GetCornerSize());
		// Cutting 1 back from the bend at (4,0,0) leaves legs of 3 and 3, joined by the √2 chord
		// from (3,0,0) to (4,1,0).
		Assert.Equal(6 + Math.Sqrt(2), cad.GetEntLength(round), 9);
		cad.Clear3DPtBuf();
		Assert.True(cad.DivideEnt(corner, 4));
		Assert.Equal(5, cad.Get3DPtBufSize());
		// Dividing length 8 into 4 parts gives points at 0, 2, 4, 6 and 8 along the curve, and the
		// third of them is the bend (4,0,0).
		Assert.Equal([4.0, 0, 0], m.Pt3[2]);
	}

	[Fact]
	public void NurbsCurves()
	{
		var (cad, m) = Cad.Open();
		cad.AddOne3DVertex(0, 0, 0);
		cad.AddOne3DVertex(1, 1, 0);
		cad.AddOne3DVertex(2, 0, 0);
		cad.BeginNURBS();
		cad.AddOneKnot(0);
		cad.AddOneKnot(1);
		cad.AddOneMultiplicity(3);
		cad.AddOneMultiplicity(3);
		cad.AddOneWeight(1);
		cad.AddOneWeight(2);
		cad.AddOneWeight(1);
		Assert.Equal((2, 3, 2), (cad.GetKnotsSize(), cad.GetWeightsSize(), cad.GetMultiplicitiesSize()));
		int curve = cad.NURBS(2, false);
		cad.EndNURBS();
		Assert.Equal(0, cad.GetKnotsSize());
		Assert.True(cad.GetNURBS(curve));
		Assert.Equal(2, cad.NURBSDegree());
		Assert.False(cad.NURBSIsPeriodic());
		// The weights 1, 2, 1 are not all equal, so the curve is rational.
		Assert.True(cad.NURBSIsRational());
		Assert.True(cad.SetNURBSWeight(1, 1));
		Assert.True(cad.SetNURBSKnot(1, 2));
		Assert.True(cad.SetNURBSMultiplicity(0, 2));
		Assert.True(cad.RemoveNURBSWeight(2));
		Assert.True(cad.RemoveNURBSKnot(0));
		Assert.True(cad.RemoveNURBSMultiplicity(1));
		// The edits leave weights [1, 1], knots [2] and multiplicities [2], and ResetNURBS stores
		// these with degree 3 and periodic set.
		Assert.True(cad.ResetNURBS(curve, 3, true));
		// The buffer still holds the first read-back, so it is cleared and the size check counts
		// only the second one.
		cad.Clear3DPtBuf();
		Assert.True(cad.GetNURBS(curve));
		Assert.Equal(3, cad.Get3DPtBufSize());
		Assert.Equal((3, true, false), (cad.NURBSDegree(), cad.NURBSIsPeriodic(), cad.NURBSIsRational()));
		Assert.Equal([2.0], m.Knots);
		Assert.Equal([1.0, 1], m.Weights);
		Assert.Equal([2.0], m.Multiplicities);
	}

	[Fact]
	public void Measure()
	{
		var (cad, m) = Cad.Open();
		int square = Cad.Loop(cad, 0, 0, 4, 0, 4, 3, 0, 3);
		Assert.Equal((14.0, 12.0, 0.0), (cad.GetEntLength(square), cad.GetEntArea(square), cad.GetEntVolume(square)));
		Assert.Equal(5, cad.PointDistance(0, 0, 0, 3, 4, 0));
		cad.AddOne3DVertex(2, -1, 0);
		cad.AddOne3DVertex(2, 1, 0);
		int line = cad.PolyLine3D(false);
		Assert.Equal(1, cad.GetEntIntersectPoints(square, line, false));
		Assert.Equal(2, cad.GetEntIntersectPoints(square, line, true));
		// Results come three values a point, so indices 0 and 1 are the first point's x and y, and
		// 3 and 4 are the second's. With true, the second point (2,3) is where x = 2 extended past
		// y = 1 meets the top edge.
		Assert.Equal((2.0, 0.0, 2.0, 3.0), (cad.GetResultValue(0), cad.GetResultValue(1), cad.GetResultValue(3), cad.GetResultValue(4)));
		cad.Clear3DPtBuf();
		cad.AddOne3DVertex(0, 0, 0);
		cad.AddOne3DVertex(4, 3, 0);
		Assert.Equal(2, cad.GetEntIntersectPoints(square, cad.PolyLine3D(false), false));
		// The diagonal from (0,0) to (4,3) meets the rectangle only at those two corners.
		Assert.Equal((0.0, 0.0, 4.0, 3.0), (cad.GetResultValue(0), cad.GetResultValue(1), cad.GetResultValue(3), cad.GetResultValue(4)));
	}
}
