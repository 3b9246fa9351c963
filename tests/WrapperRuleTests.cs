/*
 * Xunit tests fix rules that NCAD wrapper methods share. They cover which calls give focus back to
 * Cad.Window, how the wheel delta is narrowed, the code each named view sends, and the order
 * Dispose releases objects in. They also check that unknown ids, indexes past the end and too few
 * points answer zero or false and leave the model unchanged.
 */
using System;
using NewCAD.Platform;
using Xunit;

public class WrapperRuleTests
{
	/// <summary>
	/// Module.Focus is reset to 0 before each call, so a call that sets no focus leaves 0 for the
	/// check after it.
	/// </summary>
	static void AssertFocus(int expected, params Action[] calls)
	{
		foreach (Action call in calls)
		{
			Module.Focus = 0;
			call();
			Assert.Equal(expected, Module.Focus);
		}
	}

	[Fact]
	public void SomeCallsGiveFocusBackAndOthersLeaveIt()
	{
		var (cad, m) = Cad.Open();
		AssertFocus(Cad.Window, () => cad.Zoom((short)0, (short)0, (short)0, (short)100), cad.Pan, () => cad.GetViewZSize(), cad.UpdateCurrentViewer, () => cad.SetTransparency(1, 0.5), () => cad.Delete(9));
		AssertFocus(0, () => cad.Zoom(0, 0, 0, 100), () => cad.Pan(1, 1), () => cad.SetTrimTolerance(0.1), () => cad.Scale(), () => cad.GetCurAction(), cad.RedrawView, () => cad.SetTransparency(5), () => cad.Select(0, 0, 1, 1), () => cad.MouseWheel(120, 0, 0), cad.OnSize);
		Assert.Equal(8f, cad.Scale());
	}

	[Fact]
	public void MouseWheelNarrowsItsDeltaToAShort()
	{
		var (cad, m) = Cad.Open();
		// Narrowed to a short, 120 + 65536 keeps only its low 16 bits, which is 120, so the zoom
		// matches a plain 120 and gives scale 2.
		cad.MouseWheel(120 + 65536, 0, 0);
		Assert.Equal(2f, cad.Scale());
	}

	[Fact]
	public void NamedViewsSendTheirCodes()
	{
		var (cad, m) = Cad.Open();
		foreach (var (view, code) in new (Action, int)[] { (cad.FrontView, 5), (cad.TopView, 1), (cad.LeftView, 3), (cad.BackView, 6), (cad.RightView, 4), (cad.BottomView, 2), (cad.AxoView, 8) })
		{
			view();
			Assert.Equal(code, m.ViewCode);
		}
	}

	[Fact]
	public void DisposeReleasesRendererThenModel()
	{
		var cad = new NCAD();
		Module.Released.Clear();
		cad.Dispose();
		// Released is cleared first, so the list holds only this Dispose: the four IVTk objects in
		// that order, then the model.
		Assert.Equal(["IVTk_GraphicDriver", "IVTk_AISContext", "IVTk_View", "IVTk_Viewer", "model"], Module.Released);
	}

	[Fact]
	public void UnknownIdAnswersZeroOrFalseAndChangesNothing()
	{
		var (cad, m) = Cad.Open();
		int a = Cad.Loop(cad, 0, 0, 1, 0, 1, 1);
		// The id a + 1 was never created.
		Assert.False(cad.SetEntColor(a + 1, 3));
		Assert.False(cad.Delete(a + 1));
		Assert.Equal((0.0, 0, 0), (cad.GetEntLength(a + 1), cad.Union(a, a + 1), cad.Join(a + 1, a)));
		Assert.False(cad.AddOrRemoveSelect(a + 1));
		Assert.False(cad.SetFlatTextPos(1, 0, 0));
		// GetNURBS answers false for a, the id of a Loop.
		Assert.False(cad.GetNURBS(a));
		Assert.Equal((1, 0), (cad.GetEntSize(), cad.GetSelectEntSize()));
	}

	[Fact]
	public void IndexPastTheEndAnswersZeroOrFalseAndChangesNothing()
	{
		var (cad, m) = Cad.Open();
		cad.AddOne3DVertex(1, 2, 3);
		cad.AddOneKnot(0.5);
		Assert.False(cad.Set3DPtBuf(1, 0, 0, 0));
		Assert.False(cad.Remove3DPtBuf(-1));
		Assert.False(cad.SetNURBSKnot(1, 9));
		Assert.False(cad.RemoveNURBSWeight(0));
		Assert.Equal((0, 0.0, 0), (cad.GetEntID(0), cad.GetResultValue(3), cad.GetIDBuffer(0)));
		// The point buffer still holds exactly its one point after the failed edits.
		Assert.Equal([1.0, 2, 3], Assert.Single(m.Pt3));
		Assert.Equal([0.5], m.Knots);
	}

	[Fact]
	public void TooFewPointsCreateNothing()
	{
		var (cad, m) = Cad.Open();
		Assert.Equal((0, 0, 0, 0), (cad.PolyLine2D(false), cad.PolyLine3D(false), cad.BSPline(false), cad.NURBS(2, false)));
		cad.AddOne2DVertex(1, 1, 0);
		cad.AddOne3DVertex(1, 1, 1);
		cad.AddOne3DVertex(2, 2, 2);
		// A single 2D vertex is too few even for a closed polyline, and two 3D points are too few
		// for a TIN mesh.
		Assert.Equal((0, 0), (cad.PolyLine2D(true), cad.MakeTINMesh()));
		Assert.Equal(0, cad.GetEntSize());
	}
}
