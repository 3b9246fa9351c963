// Stand-in for the native CAD engine (see README): entity properties, lists, selection,
// commands, screen overlay, blocks and exchange lists.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

internal static unsafe partial class Module
{
	/// <summary>Sets a property of a live entity; 0 for any other id.</summary>
	static int Prop(void* p, int id, Action<Ent> set)
	{
		Ent e = E(p, id);
		if (e == null)
			return 0;
		set(e);
		return 1;
	}

	public static int SetEntColor(void* p, int ent, short color) => Prop(p, ent, e => e.Color = color);
	public static short GetEntColor(void* p, int id) => E(p, id)?.Color ?? 0;
	public static int SetEntLineType(void* p, int id, short lineType) => Prop(p, id, e => e.LineType = lineType);
	public static short GetEntLineType(void* p, int id) => E(p, id)?.LineType ?? 0;
	public static int SetEntLineWidth(void* p, int id, double width) => Prop(p, id, e => e.Width = width);
	public static double GetEntWidth(void* p, int id) => E(p, id)?.Width ?? 0;
	public static int SetTransparency(void* p, int id, double transparency) => Prop(p, id, e => e.Transparency = transparency);
	public static double GetTransparency(void* p, int id) => E(p, id)?.Transparency ?? 0;
	public static short GetEntType(void* p, int id) => E(p, id)?.Type ?? 0;
	public static int SetEntityInvisible(void* p, int ent, int isInvisible) => Prop(p, ent, e => e.Invisible = isInvisible != 0);
	public static int SetEntDisplayMode(void* p, int ent, short mode) => Prop(p, ent, e => e.DisplayMode = mode);
	public static int RedisplayEntity(void* p, int ent) => Prop(p, ent, e => M(p).Redraws++);
	public static short GetLayerSize(void* p) => M(p).Layers;

	// Lists of entities.
	public static int Delete(void* p, int id) => Prop(p, id, e => { e.Alive = false; M(p).Selection.Remove(id); });
	public static void DeleteAll(void* p) => M(p).Live.ToList().ForEach(e => Delete(p, e.Id));
	public static void DeleteEntKind(void* p, short type) => M(p).Live.Where(e => e.Type == type).ToList().ForEach(e => Delete(p, e.Id));
	public static int GetEntSize(void* p) => M(p).Live.Count();
	public static int GetEntID(void* p, int index) => At(M(p).Live.Select(e => e.Id).ToList(), index);

	/// <summary>Replaces a polyline with its segments, or a unite entity with new copies of its parts.</summary>
	public static int Explode(void* p, int id)
	{
		Ent e = E(p, id);
		Model m = M(p);
		if (e == null || e.Type is > 2 and not 9)
			return 0;
		if (e.Type == 9)
			m.ExplodeIDs = e.From.Select(part => { Ent c = m.Ents[part - 1].Copy(); (c.Id, c.Alive) = (m.Ents.Count + 1, true); m.Ents.Add(c); return c.Id; }).ToList();
		else
			m.ExplodeIDs = Segments(e).Select(q => Make(p, e.Type, [], null, [q.From, q.To])).ToList();
		Delete(p, id);
		return 1;
	}

	public static int GetExplodeIDBufferSize(void* p) => M(p).ExplodeIDs.Count;
	public static int GetExplodeIDBuffer(void* p, int index) => At(M(p).ExplodeIDs, index);
	public static void AddEntToUnite(void* p, int ent) => M(p).Unite.Add(ent);

	/// <summary>One unite entity of the listed ones, which it takes out of the model; the list is used up.</summary>
	public static int MakeUniteEnity(void* p)
	{
		int id = M(p).Unite.Count == 0 ? 0 : Make(p, 9, M(p).Unite.ToArray(), IsAny);
		if (id != 0)
			M(p).Unite.ForEach(part => Delete(p, part));
		M(p).Unite.Clear();
		return id;
	}

	// Selection: window coordinates are taken as model X and Y.
	static List<int> InRect(void* p, int x1, int y1, int x2, int y2) => M(p).Live
		.Where(e => e.Pts.Count > 0 && e.Pts.All(q => q[0] >= Math.Min(x1, x2) && q[0] <= Math.Max(x1, x2) && q[1] >= Math.Min(y1, y2) && q[1] <= Math.Max(y1, y2)))
		.Select(e => e.Id).ToList();

	public static void Select(void* p) => M(p).Selection.Clear();
	public static void Select(void* p, int x1, int y1, int x2, int y2) => M(p).Selection = InRect(p, x1, y1, x2, y2);
	public static void ShiftSelect(void* p) { }
	public static void ShiftSelect(void* p, int x1, int y1, int x2, int y2) => M(p).Selection = M(p).Selection.Union(InRect(p, x1, y1, x2, y2)).ToList();
	public static bool IsObjectSelected(void* p) => M(p).Selection.Count > 0;
	public static int GetSelectEntSize(void* p) => M(p).Selection.Count;
	public static int GetSelectEnt(void* p, int index) => At(M(p).Selection, index);
	public static int IsSelected(void* p, int ent) => B(M(p).Selection.Contains(ent));
	public static void ClearSelected(void* p) => M(p).Selection.Clear();
	public static void SetSingleSelect(void* p, int isSingle) => M(p).SingleSelect = isSingle != 0;
	public static void SetSelectMode(void* p, short mode) => Keep(p, [mode]);
	public static int GetEntSel(void* p) => At(M(p).Selection, 0);
	public static int RecomputeSelection(void* p, int ent) => B(E(p, ent) != null);

	/// <summary>Toggles one entity; in single-select mode it replaces the selection.</summary>
	public static int AddOrRemoveSelect(void* p, int ent)
	{
		List<int> selection = M(p).Selection;
		return Prop(p, ent, e =>
		{
			if (selection.Remove(ent))
				return;
			if (M(p).SingleSelect)
				selection.Clear();
			selection.Add(ent);
		});
	}

	// Commands: each asks for its first point (ToDrawDelete for entities) until it ends.
	static int Start(void* p, int code, int flag = 0, [CallerMemberName] string name = null) =>
		Command(p, code, name.Replace("ToDraw", "") + (flag == 3 ? ": select entities" : ": first point"), flag);

	public static int ToDrawLine(void* p) => Start(p, 1);
	public static int ToDrawPolyLine(void* p) => Start(p, 2);
	public static int ToDrawCircle(void* p) => Start(p, 3);
	public static int ToDrawBSPLine(void* p) => Start(p, 4);
	public static int ToDrawArc(void* p) => Start(p, 5);
	public static int ToDrawPoint(void* p) => Start(p, 6);
	public static int ToDrawBox(void* p) => Start(p, 7);
	public static int ToDrawCylinder(void* p) => Start(p, 8);
	public static int ToDrawSphere(void* p) => Start(p, 9);
	public static int ToDrawCone(void* p) => Start(p, 10);
	public static int ToDrawTorus(void* p) => Start(p, 11);
	public static void ToDrawDelete(void* p) => Start(p, 12, 3);
	public static void Orbit(void* p) => Start(p, 13);
	public static void WindowZoom(void* p) => Start(p, 14);
	public static void DynamicZoom(void* p) => Start(p, 15);
	public static int GetCurAction(void* p) => M(p).Action;
	public static int IsEndCommand(void* p) => B(M(p).Action == 0);
	public static void CancelCommand(void* p) => Command(p, 0, null, -1);
	public static int SetOSNAPMode(void* p, short mode) { Keep(p, [mode]); return 1; }
	public static void SetORTHO(void* p, int isOn) => Keep(p, [isOn]);
	public static void SetORTHOAngle(void* p, double angle) => Keep(p, [angle]);
	public static void ForcePointToPlan(void* p, int isForce) => Keep(p, [isForce]);
	public static void ForcePointDimToWCS(void* p, int isForce) => Keep(p, [isForce]);

	// Screen overlay: flat texts and lines with ids of their own; each property is kept under its setter's name.
	static int NewFlat(void* p, string text, Dictionary<string, double[]> props)
	{
		M(p).Flats[++M(p).FlatIds] = (text, props);
		return M(p).FlatIds;
	}

	static int Flat(void* p, int id, bool isText, double[] value, [CallerMemberName] string name = null)
	{
		if (!M(p).Flats.TryGetValue(id, out var flat) || (flat.Text != null) != isText)
			return 0;
		if (value == null)
			M(p).Flats.Remove(id);
		else
			flat.Props[name] = value;
		return 1;
	}

	public static int CreateFlatText(void* p, char* text, int wx, int wy) => NewFlat(p, new string(text), new() { ["SetFlatTextPos"] = [wx, wy] });
	public static int SetFlatTextPos(void* p, int id, int wx, int wy) => Flat(p, id, true, [wx, wy]);
	public static int SetFlatTextWH(void* p, int id, int width, int height) => Flat(p, id, true, [width, height]);
	public static int SetFlatTextColor(void* p, int id, int tR, int tG, int tB, int bR, int bG, int bB, int eR, int eG, int eB) => Flat(p, id, true, [tR, tG, tB, bR, bG, bB, eR, eG, eB]);
	public static int SetFlatTextBndSpace(void* p, int id, int top, int left, int bottom, int right) => Flat(p, id, true, [top, left, bottom, right]);
	public static int SetFlatTextBndThickness(void* p, int id, int thickness) => Flat(p, id, true, [thickness]);
	public static int DeleteFlatText(void* p, int id) => Flat(p, id, true, null);

	public static int CreateFlatLine(void* p, int wsx, int wsy, int wex, int wey, double width, int r, int g, int b) =>
		NewFlat(p, null, new() { ["SetFlatLinePos"] = [wsx, wsy, wex, wey], ["SetFlatLineWidth"] = [width], ["SetFlatLineColor"] = [r, g, b] });

	public static int SetFlatLinePos(void* p, int id, int wsx, int wsy, int wex, int wey) => Flat(p, id, false, [wsx, wsy, wex, wey]);
	public static int SetFlatLineColor(void* p, int id, int r, int g, int b) => Flat(p, id, false, [r, g, b]);
	public static int SetFlatLineWidth(void* p, int id, int width) => Flat(p, id, false, [width]);
	public static int SetFlatLineType(void* p, int id, int type) => Flat(p, id, false, [type]);
	public static int DeleteFlatLine(void* p, int id) => Flat(p, id, false, null);
	public static void SetUpdateFlatImmediate(void* p, int isImmediate) => Keep(p, [isImmediate]);

	/// <summary>Loads the engine's fonts: the stand-in has one built in.</summary>
	public static void InitFonts(void* p) => M(p).Fonts = ["stand-in"];
	public static int GetFontSize(void* p) => M(p).Fonts.Count;

	// Blocks and exchange lists; the import list and defined blocks are filled by the engine's own menus.
	static int AddLive(void* p, List<int> list, int id) => Prop(p, id, e => list.Add(id));
	public static int AddEntToBlockBuffer(void* p, int ent) => AddLive(p, M(p).Block, ent);
	public static void ClearBlockBuffer(void* p) => M(p).Block.Clear();
	public static int GetBlockEntSize(void* p) => M(p).Block.Count;
	public static int GetBlockEntID(void* p, int index) => At(M(p).Block, index);
	public static int GetDefineBlockSize(void* p) => M(p).DefinedBlocks.Count;
	public static void SetAfterMakeBlock(void* p, short mode) => Keep(p, [mode]);
	public static int AddEntToExp(void* p, int id) => AddLive(p, M(p).Exports, id);
	public static void ClearExportID(void* p) => M(p).Exports.Clear();
	public static int GetImpEntSize(void* p) => M(p).Imports.Count;
	public static int GetImpEntID(void* p, int index) => At(M(p).Imports, index);
}
