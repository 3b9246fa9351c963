// Stand-in for the native CAD engine (see README): viewer, view, colours and display settings.
using System;
using System.Linq;

internal static unsafe partial class Module
{
	public static bool InitViewer(void* p, HWND__* hWnd)
	{
		*(int*)((byte*)p + 80) = (int)(long)hWnd;
		return hWnd != null;
	}

	/// <summary>An empty drawing with one layer.</summary>
	public static void InitNewCAD(void* p)
	{
		M(p).Ents.ForEach(e => e.Alive = false);
		M(p).Selection.Clear();
		M(p).Layers = 1;
	}

	public static void RedrawView(void* p) => M(p).Redraws++;
	public static void UpdateView(void* p) => M(p).Redraws++;
	public static void UpdateCurrentViewer(void* p) => M(p).Redraws++;
	public static void OnSize(void* p, uint type, int cx, int cy) => M(p).Redraws++;
	public static void SetDegenerateModeOn(void* p) => Keep(p, [1], "SetDegenerateMode");
	public static void SetDegenerateModeOff(void* p) => Keep(p, [0], "SetDegenerateMode");
	public static void LockScreen(void* p, int isLock) => Keep(p, [isLock]);
	public static void PrintView(void* p, int isShowPrintDlg, int isShowBackground) => Keep(p, [isShowPrintDlg, isShowBackground]);

	/// <summary>Takes every entity off the screen; the model keeps them.</summary>
	public static void EraseObjects(void* p) => M(p).Live.ToList().ForEach(e => e.Invisible = true);

	// Navigation: a vertical drag of 100 pixels doubles the scale (down) or halves it (up).
	public static void Zoom(void* p, int x1, int y1, int x2, int y2) => M(p).Scale *= Math.Pow(2, (y2 - y1) / 100.0);

	// A window of width w is fitted to a 1000-pixel view: the scale grows by 1000 / w.
	public static void ZoomWin(void* p, short minX, short minY, short maxX, short maxY) => M(p).Scale *= 1000.0 / (maxX - minX);

	// One wheel notch (120) forward doubles the scale, one back halves it.
	public static void MouseWheel(void* p, uint flags, short zDelta, int x, int y) => M(p).Scale *= Math.Pow(2, zDelta / 120.0);

	// Pan without a point starts the interactive pan; with one it moves the offset by (x, y).
	public static void Pan(void* p) => Start(p, 16);

	public static void Pan(void* p, int x, int y)
	{
		M(p).PanX += x;
		M(p).PanY += y;
	}

	public static void ViewPan(void* p, short dx, short dy) => Pan(p, dx, dy);

	// Rotation turns the view one degree a pixel that the mouse moved since the last point: x about Y, y about X.
	public static void StartRotation(void* p, int x, int y) => (M(p).AnchorX, M(p).AnchorY) = (x, y);

	public static void Rotation(void* p, int x, int y)
	{
		Model m = M(p);
		m.Rotation[1] += x - m.AnchorX;
		m.Rotation[0] += y - m.AnchorY;
		StartRotation(p, x, y);
	}

	public static void RightButtonOrbit(void* p, int wx, int wy) => Rotation(p, wx, wy);

	// ViewRotate turns the view by angle about axis 0 (X), 1 (Y) or 2 (Z).
	public static void ViewRotate(void* p, short axis, double angle, double x, double y, double z) => M(p).Rotation[axis] += angle;

	public static float Scale(void* p) => (float)M(p).Scale;

	static void Fit(void* p) => (M(p).Scale, M(p).PanX, M(p).PanY) = (1, 0, 0);
	public static void ZoomAllView(void* p) => Fit(p);
	public static void ZoomALL(void* p) => Fit(p);
	public static void WindowFitAll(void* p, int xMin, int yMin, int xMax, int yMax) => Fit(p);
	public static void Reset(void* p) => Fit(p);
	public static void ReSet(void* p) => Fit(p);

	public static double GetViewZSize(void* p)
	{
		var z = M(p).Live.SelectMany(e => e.Pts).Select(q => q[2]).DefaultIfEmpty().ToList();
		return z.Max() - z.Min();
	}

	public static void SetView(void* p, int code) => M(p).ViewCode = code;
	public static void SetViewProj(void* p, double vx, double vy, double vz) => Keep(p, [vx, vy, vz]);
	public static int SetPerspectiveMode(void* p, int isOn) { Keep(p, [isOn]); return 1; }
	public static void SetCameraAngle(void* p, double angle) => Keep(p, [angle]);
	public static void SetViewDisplayMode(void* p, short mode) => Keep(p, [mode]);
	public static void SetViewHideMode(void* p, int isHide) => Keep(p, [isHide]);

	// Colours: channels 0-255; an index packs 5 bits a channel, r << 10 | g << 5 | b.
	static int[] FromIndex(short index) => [(index >> 10 & 31) * 255 / 31, (index >> 5 & 31) * 255 / 31, (index & 31) * 255 / 31];

	public static void SetBackgroundColor(void* p, int r, int g, int b) => M(p).Background = [r, g, b];

	public static int SetBackGroundColor(void* p, short index)
	{
		M(p).Background = FromIndex(index);
		return 1;
	}

	public static int GetBGColR(void* p) => M(p).Background[0];
	public static int GetBGColG(void* p) => M(p).Background[1];
	public static int GetBGColB(void* p) => M(p).Background[2];
	public static void SetColor(void* p, int r, int g, int b) => M(p).ObjectColor = [r, g, b];
	public static int GetObjColR(void* p) => M(p).ObjectColor[0];
	public static int GetObjColG(void* p) => M(p).ObjectColor[1];
	public static int GetObjColB(void* p) => M(p).ObjectColor[2];
	public static void BackgroundColor(void* p, int* r, int* g, int* b) => (*r, *g, *b) = (M(p).Background[0], M(p).Background[1], M(p).Background[2]);
	public static void ObjectColor(void* p, int* r, int* g, int* b) => (*r, *g, *b) = (M(p).ObjectColor[0], M(p).ObjectColor[1], M(p).ObjectColor[2]);
	public static short RGBToIndex(void* p, double r, double g, double b) => (short)((int)Math.Round(r * 31) << 10 | (int)Math.Round(g * 31) << 5 | (int)Math.Round(b * 31));
	public static int SetHilightColor(void* p, short color) { Keep(p, [color]); return 1; }
	public static int SetSelectionColor(void* p, short color) { Keep(p, [color]); return 1; }

	// Display settings.
	public static void SetDisplayMode(void* p, int mode) => M(p).DisplayMode = mode;
	public static int DisplayMode(void* p) => M(p).DisplayMode;
	public static void SetMaterial(void* p, int material) => Keep(p, [material]);
	public static void SetTransparency(void* p, int trans) => Keep(p, [trans]);
	public static void DisplayTrihedron(void* p, int isDisplay) => Keep(p, [isDisplay]);
	public static void SetGridOn(void* p, int isOn) => Keep(p, [isOn]);
	public static void SetGridValue(void* p, double xvalue, double yvalue, double xlength, double ylength, short type) => Keep(p, [xvalue, yvalue, xlength, ylength, type]);
	public static void EnableAntialiasing(void* p, int isEnable) => Keep(p, [isEnable]);
	public static void SetShapeSmooth(void* p, short level) => Keep(p, [level]);
	public static void SetDeviationCoefficient(void* p, double coefficient) => Keep(p, [coefficient]);
	public static int EnableRayTrace(void* p, int isOn) { Keep(p, [isOn]); return 1; }
	public static int SetRayTraceDepth(void* p, int depth) { Keep(p, [depth]); return 1; }
	public static void EnableWireOfShape(void* p, int isOn) => Keep(p, [isOn]);
	public static void SetWireOfShape(void* p, int color, int width) => Keep(p, [color, width]);
	public static void ForceLineColorOnFace(void* p, short color) => Keep(p, [color]);
	public static void SetTextureAngle(void* p, double angle) => Keep(p, [angle]);
	public static void SetKeepTex(void* p, short type) => Keep(p, [type]);
	public static void SetPointStyle(void* p, short type, short color, double scale) => Keep(p, [type, color, scale]);
	public static int SetPointType(void* p, short color, short marker, double scale) { Keep(p, [color, marker, scale]); return 1; }
	public static void SetAnimationMode(void* p, int isOn) => Keep(p, [isOn]);
	public static void AbsoluteAnimation(void* p, int isEnable) => Keep(p, [isEnable]);
	public static void SetAnimationImmediate(void* p, int isOn) => Keep(p, [isOn]);
	public static void SetExpCoefficient(void* p, double coefficient) => Keep(p, [coefficient]);
	public static void DisableRightMenu(void* p, int isDisable) => Keep(p, [isDisable]);
	public static void SetProcInvisible(void* p, int isInvisible) => Keep(p, [isInvisible]);
	public static void LockDelKey(void* p, int isLock) => Keep(p, [isLock]);
	public static void EnableDrag(void* p, int isEnable) => Keep(p, [isEnable]);

	// Dimension style.
	public static void SetDimExe(void* p, double value) => Keep(p, [value]);
	public static void SetDimExo(void* p, double value) => Keep(p, [value]);
	public static void SetDimAsz(void* p, double value) => Keep(p, [value]);
	public static void SetDimTxt(void* p, double value) => Keep(p, [value]);
	public static void SetDimGap(void* p, double value) => Keep(p, [value]);
	public static void SetDimDec(void* p, short value) => Keep(p, [value]);
	public static void SetDimClr(void* p, int r, int g, int b) => Keep(p, [r, g, b]);
	public static void SetDimTAD(void* p, double value) => Keep(p, [value]);
	public static void SetDimLwd(void* p, double value) => Keep(p, [value]);
	public static void SetDimAZIN(void* p, int type) => Keep(p, [type]);
}
