/*
 * Xunit tests drive an NCAD viewer through its lifecycle, refresh, mouse navigation and view
 * settings, then read the results back from the Model it works on. The tests check the Model's
 * redraw count, pan, rotation, view code and Settings dictionary. Three tests obtain a connected
 * cad and model pair from Cad.Open; the first builds one by hand from Module.Last.
 */
using System;
using NewCAD.Platform;
using Xunit;

public class ViewerTests
{
	[Fact]
	public void OpenAndCloseAViewer()
	{
		var cad = new NCAD();
		// Module.Last is read right after the constructor, and the later m.Deleted check is what
		// ties this model to cad's Dispose.
		Model m = Module.Last;
		// The handle 77 is the value Module.Focus must hold after FrontView.
		Assert.True(cad.InitViewer(new IntPtr(77)));
		cad.InitNewCAD();
		cad.OnSize();
		Assert.Equal(1, cad.GetLayerSize());
		Assert.Equal(1, m.Redraws);
		Assert.Equal(3.6f, cad.GetVersion());
		cad.FrontView();
		Assert.Equal(77, Module.Focus);
		cad.Dispose();
		Assert.True(m.Deleted);
		using var other = new NCAD();
		// A zero window handle makes InitViewer answer false.
		Assert.False(other.InitViewer(IntPtr.Zero));
	}

	[Fact]
	public void RefreshTheView()
	{
		var (cad, m) = Cad.Open();
		int a = Cad.Loop(cad, 0, 0, 1, 0, 1, 1), b = Cad.Loop(cad, 2, 0, 3, 0, 3, 1);
		cad.RedrawView();
		cad.UpdateView();
		cad.UpdateCurrentViewer();
		// Each of the three refresh calls counts as one redraw.
		Assert.Equal(3, m.Redraws);
		cad.SetDegenerateModeOn();
		// Settings keys a call name to the numbers it sent, with a boolean sent as 1.0 or 0.0.
		Assert.Equal([1.0], m.Settings["SetDegenerateMode"]);
		cad.SetDegenerateModeOff();
		Assert.Equal([0.0], m.Settings["SetDegenerateMode"]);
		cad.LockScreen(true);
		cad.PrintView(false, true);
		Assert.Equal([1.0], m.Settings["LockScreen"]);
		Assert.Equal([0.0, 1], m.Settings["PrintView"]);
		cad.EraseObjects();
		Assert.True(m.Ents[a - 1].Invisible && m.Ents[b - 1].Invisible);
		Assert.Equal(2, cad.GetEntSize());
	}

	[Fact]
	public void NavigateWithTheMouse()
	{
		var (cad, m) = Cad.Open();
		cad.Zoom(0, 0, 0, 100);
		Assert.Equal(2f, cad.Scale());
		cad.Zoom((short)0, (short)100, (short)0, (short)0);
		cad.MouseWheel(120, 5, 5);
		cad.ZoomWin(0, 0, 500, 400);
		Assert.Equal(4f, cad.Scale());
		cad.Pan(10, 20);
		cad.ViewPan(5, -5);
		// Pan(10, 20) and ViewPan(5, -5) add up to (15, 15).
		Assert.Equal((15.0, 15.0), (m.PanX, m.PanY));
		cad.StartRotation(0, 0);
		cad.Rotation(30, 10);
		cad.RightButtonOrbit(40, 10);
		cad.ViewRotate(2, 90, 0, 0, 0);
		Assert.Equal([10.0, 40, 90], m.Rotation);
		cad.AddOne3DVertex(0, 0, 1);
		cad.AddOne3DVertex(0, 0, 4);
		cad.PolyLine3D(false);
		Assert.Equal(3, cad.GetViewZSize());
	}

	[Fact]
	public void StandardViewsAndFitting()
	{
		var (cad, m) = Cad.Open();
		cad.SetViewCondition(7);
		Assert.Equal(7, m.ViewCode);
		// Every fit or reset action undoes the wheel zoom and pan before it, bringing the view
		// back to scale 1 and zero pan.
		foreach (Action fit in new Action[] { cad.ZoomAllView, cad.ZoomALL, () => cad.WindowFitAll(0, 0, 9, 9), cad.Reset, cad.ReSet })
		{
			cad.MouseWheel(120, 0, 0);
			cad.Pan(3, 4);
			fit();
			Assert.Equal((1f, 0.0, 0.0), (cad.Scale(), m.PanX, m.PanY));
		}
		cad.SetViewProj(0, 0, 1);
		Assert.True(cad.SetPerspectiveMode(true));
		cad.SetCameraAngle(45);
		cad.SetViewDisplayMode(2);
		cad.SetViewHideMode(true);
		Assert.Equal([0.0, 0, 1], m.Settings["SetViewProj"]);
		// Exactly five Settings entries remain after all the view and fit calls above.
		Assert.Equal(5, m.Settings.Count);
	}
}
