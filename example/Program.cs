using System;
using NewCAD.Platform;

// A caller's view of NCAD: open a viewer on a window, draw a 4 by 3 rectangle, measure it,
// set a background colour, close.
using var cad = new NCAD();
Console.WriteLine($"InitViewer: {cad.InitViewer(new IntPtr(0x1234))}");
cad.InitNewCAD();
cad.AddOne2DVertex(0, 0, 0);
cad.AddOne2DVertex(4, 0, 0);
cad.AddOne2DVertex(4, 3, 0);
cad.AddOne2DVertex(0, 3, 0);
int id = cad.PolyLine2D(true);
Console.WriteLine($"Polyline id: {id}");
Console.WriteLine($"Length: {cad.GetEntLength(id)}");
Console.WriteLine($"Area: {cad.GetEntArea(id)}");
cad.SetBackgroundColor(30, 60, 90);
Console.WriteLine($"Background: {cad.GetBGColR()}, {cad.GetBGColG()}, {cad.GetBGColB()}");
