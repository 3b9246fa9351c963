using System;
using NewCAD.Platform;

// Focus is one value for the whole process, so no two tests run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Cad
{
	public const int Window = 4242;

	/// <summary>A new NCAD on a window with an empty drawing, and the stand-in's model behind it.</summary>
	public static (NCAD cad, Model m) Open()
	{
		var cad = new NCAD();
		Model m = Module.Last;
		cad.InitViewer(new IntPtr(Window));
		cad.InitNewCAD();
		return (cad, m);
	}

	/// <summary>A closed 2D polyline through the given x, y pairs.</summary>
	public static int Loop(NCAD cad, params double[] xy)
	{
		cad.Clear2DPtBuf();
		for (int i = 0; i < xy.Length; i += 2)
			cad.AddOne2DVertex(xy[i], xy[i + 1], 0);
		return cad.PolyLine2D(true);
	}

	/// <summary>A solid revolved from a unit square at x, which spans x to x + 1 and 0 to 1.</summary>
	public static int Solid(NCAD cad, double x)
	{
		int square = Loop(cad, x, 0, x + 1, 0, x + 1, 1, x, 1);
		return cad.Revol(square, square);
	}
}
