// Stand-in for the native CAD engine that NCAD wraps (see README): not the engine itself. It keeps
// a plain model in managed memory, behind an unmanaged block laid out as NCAD reads it, and
// answers from what earlier calls put in. No geometry kernel and no renderer.
// Entity type codes of this stand-in: 1 2D polyline, 2 3D polyline, 3 B-spline, 4 NURBS,
// 5 surface, 6 face, 7 solid, 8 mesh, 9 unite.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>The native window type.</summary>
internal struct HWND__
{
}

/// <summary>Renderer handles: each only notes its release, so the order can be seen.</summary>
internal class RendererHandle : IDisposable
{
	public void Dispose() => Module.Released.Add(GetType().Name);
}

internal class IVTk_Viewer : RendererHandle
{
}

internal class IVTk_View : RendererHandle
{
}

internal class IVTk_AISContext : RendererHandle
{
}

internal class IVTk_GraphicDriver : RendererHandle
{
}

/// <summary>One entity. Mesh vertices are x, y, z, r, g, b, u, v; triangles n1, n2, n3, nx, ny, nz.</summary>
internal class Ent
{
	public int Id;
	public short Type, Color, LineType, DisplayMode, Degree;
	public bool Alive = true, Closed, Invisible, Periodic;
	public double Width, Transparency;
	public List<double[]> Pts = new(), Tris;
	public List<int> From = new();
	public List<double> Knots, Weights, Multiplicities;
	public bool IsCurve => Type <= 4;
	public bool IsSolid => Type == 7;
	public Ent Copy() => (Ent)MemberwiseClone();
}

/// <summary>The model behind one native block.</summary>
internal class Model
{
	public bool Deleted;
	public short Layers;
	public int Redraws, ViewCode, DisplayMode, Action, FlatIds;
	public int[] Background = new int[3], ObjectColor = { 255, 255, 255 };
	public bool SingleSelect;
	public double Scale = 1, PanX, PanY, AnchorX, AnchorY;
	public double[] Rotation = new double[3];
	public List<Ent> Ents = new();
	public Dictionary<string, double[]> Settings = new();
	public Dictionary<int, (string Text, Dictionary<string, double[]> Props)> Flats = new();
	public List<double[]> Pt2 = new(), Pt3 = new(), MeshPts = new(), MeshTris = new(), UVNodes = new(), IndexTriangles = new(), Triangles = new();
	public List<double> Knots = new(), Weights = new(), Multiplicities = new(), Results = new();
	public List<int> Sections = new(), IDs = new(), ExplodeIDs = new(), Block = new(), Exports = new(), Imports = new(), Unite = new(), Wires = new(), CopyFaces = new(), Selection = new(), DefinedBlocks = new();
	public List<string> Fonts = new();
	public Ent Nurbs;
	public int Corners;
	public IEnumerable<Ent> Live => Ents.Where(e => e.Alive);
}

internal static unsafe partial class Module
{
	/// <summary>The window that last got focus: one value for the whole process.</summary>
	public static int Focus;

	/// <summary>The model made last, and the renderer handles and models released, in order.</summary>
	public static Model Last;
	public static List<string> Released = new();

	/// <summary>Stands in for the window system's SetFocus.</summary>
	public static void SetFocus(int hWnd) => Focus = hWnd;

	/// <summary>The native block: GCHandle of the model at 0, prompt at 28, flags after it, window at 80.</summary>
	public static void* CreateModel()
	{
		byte* block = (byte*)NativeMemory.AllocZeroed(96);
		*(IntPtr*)block = GCHandle.ToIntPtr(GCHandle.Alloc(Last = new Model()));
		return block;
	}

	public static void DeleteModel(void* p)
	{
		Command(p, 0, null, -1);
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)p);
		((Model)handle.Target).Deleted = true;
		handle.Free();
		NativeMemory.Free(p);
		Released.Add("model");
	}

	static Model M(void* p) => (Model)GCHandle.FromIntPtr(*(IntPtr*)p).Target;

	/// <summary>A live entity, or null.</summary>
	static Ent E(void* p, int id) => id > 0 && id <= M(p).Ents.Count && M(p).Ents[id - 1].Alive ? M(p).Ents[id - 1] : null;

	static int B(bool b) => b ? 1 : 0;

	/// <summary>Stores a setter's value, which no getter reads, under the setter's name.</summary>
	static void Keep(void* p, double[] value, [CallerMemberName] string name = null) => M(p).Settings[name] = value;

	/// <summary>Starts a command (code 0 ends it): prompt at byte 28, flag bytes point, angle, value, entity after it.</summary>
	static int Command(void* p, int code, string prompt, int flag)
	{
		byte* block = (byte*)p;
		Marshal.FreeHGlobal((IntPtr)(*(char**)(block + 28)));
		*(char**)(block + 28) = prompt == null ? null : (char*)Marshal.StringToHGlobalUni(prompt);
		for (int i = 0; i < 4; i++)
			block[28 + sizeof(char*) + 1 + i] = (byte)B(i == flag);
		return M(p).Action = code;
	}

	/// <summary>Adds an entity made from live operands that pass the check, with their points unless given; 0 if any fails.</summary>
	static int Make(void* p, short type, int[] from, Func<Ent, bool> check, List<double[]> pts = null, bool closed = false)
	{
		Ent[] operands = from.Select(id => E(p, id)).ToArray();
		if (operands.Any(e => e == null || !check(e)))
			return 0;
		Model m = M(p);
		m.Ents.Add(new Ent { Id = m.Ents.Count + 1, Type = type, Closed = closed, From = from.ToList(), Pts = pts ?? operands.SelectMany(e => e.Pts).ToList() });
		return m.Ents.Count;
	}

	static T At<T>(List<T> list, int index) => index >= 0 && index < list.Count ? list[index] : default;

	static int SetAt<T>(List<T> list, int index, T value)
	{
		if (index < 0 || index >= list.Count)
			return 0;
		list[index] = value;
		return 1;
	}

	static int RemoveAt<T>(List<T> list, int index)
	{
		if (index < 0 || index >= list.Count)
			return 0;
		list.RemoveAt(index);
		return 1;
	}

	static double Dist(double[] a, double[] b) => Math.Sqrt((a[0] - b[0]) * (a[0] - b[0]) + (a[1] - b[1]) * (a[1] - b[1]) + (a[2] - b[2]) * (a[2] - b[2]));

	/// <summary>Copies of the points, so later edits of the source do not reach them.</summary>
	static List<double[]> Copies(IEnumerable<double[]> pts) => pts.Select(q => (double[])q.Clone()).ToList();

	/// <summary>A curve's points with the first repeated at the end when it is closed.</summary>
	static List<double[]> Path(Ent e) => e.Closed ? e.Pts.Append(e.Pts[0]).ToList() : e.Pts;

	/// <summary>A curve's segments as pairs of consecutive points, the closing one included.</summary>
	static IEnumerable<(double[] From, double[] To)> Segments(Ent e) => Path(e).Zip(Path(e).Skip(1));
}
