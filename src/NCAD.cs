/*
 * Wraps a native CAD modelling and viewing engine in one disposable .NET class. Nearly every
 * public method fetches the native model with ncad.op_FunctionCall() and forwards its arguments to
 * a Module function of the same name. Bool arguments go across as 1 or 0, and nonzero native int
 * results come back as true. Most wrappers then read the int at byte offset 80 of the native
 * object and pass it to Module.SetFocus. Many calls carry only the model pointer and a scalar, so
 * points, knots, IDs and selections gathered by Add, Clear and size/index getter pairs live in the
 * native model between calls. Dispose releases the owned viewer objects and the model in a fixed
 * nested order.
 */
using System;
using System.Runtime.InteropServices;

namespace NewCAD.Platform
{
	/// <summary>
	/// Holds one native model plus four viewer helper objects, all created with the instance and
	/// released together by Dispose. The class has no locking, so calls from several threads reach
	/// the same native model unserialised.
	/// </summary>
	public class NCAD : IDisposable
	{
		/// <summary>
		/// Single native model behind all calls on this instance. The raw reads at offset 28, at the
		/// four flag bytes after that pointer and at 80 index into the object this returns, so they
		/// stay correct only while the native memory layout is unchanged. Two NCAD instances each
		/// own a separate model and do not share state through this field.
		/// </summary>
		private readonly NcadModel ncad = new NcadModel();

		/// <summary>
		/// Created with the instance and used only by Dispose. No wrapper in this class passes it
		/// to Module.
		/// </summary>
		private readonly IVTk_Viewer myViewer = new IVTk_Viewer();

		/// <summary>
		/// Like the viewer field, it is built at construction and only disposed later. No Module
		/// call here receives it.
		/// </summary>
		private readonly IVTk_View myView = new IVTk_View();

		/// <summary>
		/// Constructed eagerly and released in Dispose. Despite its name, SetAISContext never
		/// touches it.
		/// </summary>
		private readonly IVTk_AISContext myAISContext = new IVTk_AISContext();

		/// <summary>
		/// Disposed first among the owned objects, right after Destroy, so it goes before the
		/// context, view, viewer and model.
		/// </summary>
		private readonly IVTk_GraphicDriver myGraphicDriver = new IVTk_GraphicDriver();

		/// <summary>
		/// Stays null until InitViewer runs. It is written there and read nowhere else in this
		/// class.
		/// </summary>
		private unsafe HWND__* hwnd;

		/// <summary>
		/// U1 marshalling makes the bool cross to unmanaged callers as a single byte rather than
		/// the four-byte Win32 BOOL.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool InitViewer(IntPtr theWnd)
		{
			// The stored field and the native call see the same address.
			hwnd = (HWND__*)theWnd.ToPointer();
			// Returns the native answer directly. Unlike most wrappers, it does not call SetFocus
			// afterwards. An IntPtr.Zero window reaches the native side as a null pointer, since
			// nothing here checks it.
			return Module.InitViewer(ncad.op_FunctionCall(), hwnd);
		}

		/// <summary>
		/// RedrawView, UpdateView and the two degenerate-mode switches are bare forwards with no
		/// SetFocus step. Callers relying on focus being restored must trigger it through another
		/// wrapper.
		/// </summary>
		public unsafe void RedrawView()
		{
			Module.RedrawView(ncad.op_FunctionCall());
		}

		public unsafe void UpdateView()
		{
			Module.UpdateView(ncad.op_FunctionCall());
		}

		public unsafe void SetDegenerateModeOn()
		{
			// On and Off are separate native entry points rather than one call with a flag, so the
			// two methods cannot be merged without changing the Module side.
			Module.SetDegenerateModeOn(ncad.op_FunctionCall());
		}

		public unsafe void SetDegenerateModeOff()
		{
			Module.SetDegenerateModeOff(ncad.op_FunctionCall());
		}

		/// <summary>
		/// The four pixel values go through unchanged. Nothing checks that the minimum lies below
		/// the maximum, so a reversed rectangle reaches the native code as given.
		/// </summary>
		public unsafe void WindowFitAll(int theXmin, int theYmin, int theXmax, int theYmax)
		{
			Module.WindowFitAll(ncad.op_FunctionCall(), theXmin, theYmin, theXmax, theYmax);
		}

		/// <summary>
		/// Overload resolution decides which Zoom runs. Zoom(1, 2, 3, 4) with int literals binds to
		/// the int overload, which skips SetFocus. Only arguments already typed short pick this
		/// overload and its focus step.
		/// </summary>
		public unsafe void Zoom(short X1, short Y1, short X2, short Y2)
		{
			Module.Zoom(ncad.op_FunctionCall(), X1, Y1, X2, Y2);
			// Fetches the model pointer again, moves 80 bytes in and reads a four-byte int. That
			// int is what SetFocus receives, so the read depends on the native layout named in the
			// field comment.
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Same native Zoom name as the short overload but with int coordinates, and no SetFocus
		/// afterwards.
		/// </summary>
		public unsafe void Zoom(int theX1, int theY1, int theX2, int theY2)
		{
			Module.Zoom(ncad.op_FunctionCall(), theX1, theY1, theX2, theY2);
		}

		/// <summary>
		/// The parameterless Pan calls SetFocus after the native Pan. Pan(int, int) below does not,
		/// so the two overloads differ in side effects as well as arguments.
		/// </summary>
		public unsafe void Pan()
		{
			Module.Pan(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void Pan(int theX, int theY)
		{
			Module.Pan(ncad.op_FunctionCall(), theX, theY);
		}

		/// <summary>
		/// Rotation and StartRotation forward screen coordinates only. Whatever pairing exists
		/// between the start call and later rotation calls is kept in the native model, not here.
		/// </summary>
		public unsafe void Rotation(int theX, int theY)
		{
			Module.Rotation(ncad.op_FunctionCall(), theX, theY);
		}

		public unsafe void StartRotation(int theX, int theY)
		{
			Module.StartRotation(ncad.op_FunctionCall(), theX, theY);
		}

		/// <summary>
		/// Select and ShiftSelect each have a no-argument form and a rectangle form. None of the
		/// four calls SetFocus, and none returns a result; the selection is read back later through
		/// GetSelectEntSize and GetSelectEnt.
		/// </summary>
		public unsafe void Select()
		{
			Module.Select(ncad.op_FunctionCall());
		}

		public unsafe void Select(int theX1, int theY1, int theX2, int theY2)
		{
			Module.Select(ncad.op_FunctionCall(), theX1, theY1, theX2, theY2);
		}

		/// <summary>
		/// The cast keeps only the low 16 bits of zDelta. A delta of 120 passes unchanged, while
		/// 40000 arrives as 40000 − 65536 = −25536. The native call also receives a fixed 0u as its
		/// first argument.
		/// </summary>
		public unsafe void MouseWheel(int zDelta, int theX, int theY)
		{
			Module.MouseWheel(ncad.op_FunctionCall(), 0u, (short)zDelta, theX, theY);
		}

		public unsafe void ShiftSelect()
		{
			Module.ShiftSelect(ncad.op_FunctionCall());
		}

		public unsafe void ShiftSelect(int theX1, int theY1, int theX2, int theY2)
		{
			Module.ShiftSelect(ncad.op_FunctionCall(), theX1, theY1, theX2, theY2);
		}

		/// <summary>
		/// The three pointers are forwarded unchanged, with no null check and no pinning here. A
		/// caller taking the address of a managed int must fix it for the whole call.
		/// </summary>
		public unsafe void BackgroundColor(int* theRed, int* theGreen, int* theBlue)
		{
			Module.BackgroundColor(ncad.op_FunctionCall(), theRed, theGreen, theBlue);
		}

		/// <summary>
		/// Each colour channel needs its own native call, so reading R, G and B takes three
		/// separate round trips. A change in between would mix values from two states.
		/// </summary>
		public unsafe int GetBGColR()
		{
			return Module.GetBGColR(ncad.op_FunctionCall());
		}

		public unsafe int GetBGColG()
		{
			return Module.GetBGColG(ncad.op_FunctionCall());
		}

		public unsafe int GetBGColB()
		{
			return Module.GetBGColB(ncad.op_FunctionCall());
		}

		/// <summary>
		/// The native update runs first, and only then is the int at offset 80 read for SetFocus.
		/// The read therefore sees any value the update has just changed.
		/// </summary>
		public unsafe void UpdateCurrentViewer()
		{
			Module.UpdateCurrentViewer(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The view selectors differ only in the code passed to SetView: front 5, top 1, bottom 2,
		/// left 3, right 4, back 6 and axonometric 8. SetViewCondition forwards any short to the
		/// same SetView, so FrontView behaves like SetViewCondition(5).
		/// </summary>
		public unsafe void FrontView()
		{
			Module.SetView(ncad.op_FunctionCall(), 5);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void TopView()
		{
			Module.SetView(ncad.op_FunctionCall(), 1);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void LeftView()
		{
			Module.SetView(ncad.op_FunctionCall(), 3);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void BackView()
		{
			Module.SetView(ncad.op_FunctionCall(), 6);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void RightView()
		{
			Module.SetView(ncad.op_FunctionCall(), 4);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void BottomView()
		{
			Module.SetView(ncad.op_FunctionCall(), 2);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void AxoView()
		{
			Module.SetView(ncad.op_FunctionCall(), 8);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Returns the native float as is and, like the other plain getters near here, does not
		/// call SetFocus.
		/// </summary>
		public unsafe float Scale()
		{
			return Module.Scale(ncad.op_FunctionCall());
		}

		public unsafe void ZoomAllView()
		{
			Module.ZoomAllView(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Reset and ReSet further down call two different Module functions whose names differ only
		/// in letter case. Renaming one can silently bind it to the other.
		/// </summary>
		public unsafe void Reset()
		{
			Module.Reset(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDisplayMode(int theMode)
		{
			Module.SetDisplayMode(ncad.op_FunctionCall(), theMode);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// SetColor takes three ints, while ObjectColor below takes three pointers. The getters
		/// read the channels back one at a time.
		/// </summary>
		public unsafe void SetColor(int theR, int theG, int theB)
		{
			Module.SetColor(ncad.op_FunctionCall(), theR, theG, theB);
		}

		public unsafe int GetObjColR()
		{
			return Module.GetObjColR(ncad.op_FunctionCall());
		}

		public unsafe int GetObjColG()
		{
			return Module.GetObjColG(ncad.op_FunctionCall());
		}

		public unsafe void ObjectColor(int* theRed, int* theGreen, int* theBlue)
		{
			Module.ObjectColor(ncad.op_FunctionCall(), theRed, theGreen, theBlue);
		}

		public unsafe int GetObjColB()
		{
			return Module.GetObjColB(ncad.op_FunctionCall());
		}

		/// <summary>
		/// Not the same as SetBackGroundColor(short) further down. This form sends three channels
		/// to a different native function and skips SetFocus, while the short form sends a single
		/// index and then calls SetFocus.
		/// </summary>
		public unsafe void SetBackgroundColor(int theRed, int theGreen, int theBlue)
		{
			Module.SetBackgroundColor(ncad.op_FunctionCall(), theRed, theGreen, theBlue);
		}

		public unsafe void EraseObjects()
		{
			Module.EraseObjects(ncad.op_FunctionCall());
		}

		/// <summary>
		/// Returns a fixed literal with no native call, so the number stays the same whatever
		/// native library is actually loaded.
		/// </summary>
		public float GetVersion()
		{
			return 3.6f;
		}

		public unsafe void SetMaterial(int theMaterial)
		{
			Module.SetMaterial(ncad.op_FunctionCall(), theMaterial);
		}

		/// <summary>
		/// Shows the bool-returning pattern used throughout this class: the native int is mapped to
		/// 1 or 0, then compared with zero. A native result of 5 or −1 gives true, and 0 gives
		/// false.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetTransparency(int ID, double transparency)
		{
			int result;
			if (Module.SetTransparency(ncad.op_FunctionCall(), ID, transparency) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			// The bool is fixed before SetFocus runs, so the focus call cannot affect what the
			// caller receives.
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// The int overload sends only a level, returns nothing and does not call SetFocus, unlike
		/// the per-entity overload above.
		/// </summary>
		public unsafe void SetTransparency(int theTrans)
		{
			Module.SetTransparency(ncad.op_FunctionCall(), theTrans);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsObjectSelected()
		{
			return Module.IsObjectSelected(ncad.op_FunctionCall());
		}

		public unsafe int DisplayMode()
		{
			return Module.DisplayMode(ncad.op_FunctionCall());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool SetAISContext(NCAD theViewer)
		{
			return true;
		}

		/// <summary>
		/// A plain forward with no SetFocus. Any native setup it performs is not checked by the
		/// wrapper.
		/// </summary>
		public unsafe void InitNewCAD()
		{
			Module.InitNewCAD(ncad.op_FunctionCall());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool testvar()
		{
			return true;
		}

		/// <summary>
		/// Orbit, WindowZoom, ReSet, DynamicZoom and ZoomALL each forward a single native command
		/// and then restore focus through the offset-80 read.
		/// </summary>
		public unsafe void Orbit()
		{
			Module.Orbit(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void WindowZoom()
		{
			Module.WindowZoom(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void ReSet()
		{
			Module.ReSet(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void DynamicZoom()
		{
			Module.DynamicZoom(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void ZoomALL()
		{
			Module.ZoomALL(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// isDel becomes 1 or 0 because the native function takes an int. The entity result is
		/// stored before SetFocus so the focus call cannot disturb it.
		/// </summary>
		public unsafe int EntToFace(int ent, [MarshalAs(UnmanagedType.U1)] bool isDel)
		{
			int result = Module.EntToFace(ncad.op_FunctionCall(), ent, isDel ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Delete(int ID)
		{
			int result;
			if (Module.Delete(ncad.op_FunctionCall(), ID) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// AddSectionID and the two vertex adders only push values into the native model, with no
		/// SetFocus. The builders that use those values restore focus afterwards.
		/// </summary>
		public unsafe void AddSectionID(int ent)
		{
			Module.AddSectionID(ncad.op_FunctionCall(), ent);
		}

		/// <summary>
		/// A 2D vertex carries a bulge value alongside x and y. The 3D adder below takes z in that
		/// position instead.
		/// </summary>
		public unsafe void AddOne2DVertex(double x, double y, double bulge)
		{
			Module.AddOne2DVertex(ncad.op_FunctionCall(), x, y, bulge);
		}

		public unsafe void AddOne3DVertex(double x, double y, double z)
		{
			Module.AddOne3DVertex(ncad.op_FunctionCall(), x, y, z);
		}

		/// <summary>
		/// Takes no point list, so whatever PolyLine2D builds can come only from state already held
		/// natively, for example vertices added through AddOne2DVertex. isClose goes across as 1 or
		/// 0.
		/// </summary>
		public unsafe int PolyLine2D([MarshalAs(UnmanagedType.U1)] bool isClose)
		{
			int result = Module.PolyLine2D(ncad.op_FunctionCall(), isClose ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The 3D counterpart works the same way, using native state plus the closed flag, and
		/// returns the native int unchanged.
		/// </summary>
		public unsafe int PolyLine3D([MarshalAs(UnmanagedType.U1)] bool isClose)
		{
			int result = Module.PolyLine3D(ncad.op_FunctionCall(), isClose ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetPointType(short color, short marker, double scale)
		{
			int result;
			if (Module.SetPointType(ncad.op_FunctionCall(), color, marker, scale) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// ent and axis are passed in that order. RevolByAngle later adds an angle after them and
		/// forwards to a separate native function.
		/// </summary>
		public unsafe int Revol(int ent, int axis)
		{
			int result = Module.Revol(ncad.op_FunctionCall(), ent, axis);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Clearing the 2D and 3D point buffers are separate native calls. Clearing one leaves the
		/// other as it was.
		/// </summary>
		public unsafe void Clear2DPtBuf()
		{
			Module.Clear2DPtBuf(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void Clear3DPtBuf()
		{
			Module.Clear3DPtBuf(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Union, Subtract, Intersect and XOr all take two entity IDs in the order given. Subtract
		/// passes ent1 before ent2, so swapping them changes which operand comes first on the
		/// native side.
		/// </summary>
		public unsafe int Union(int ent1, int ent2)
		{
			int result = Module.Union(ncad.op_FunctionCall(), ent1, ent2);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int Subtract(int ent1, int ent2)
		{
			int result = Module.Subtract(ncad.op_FunctionCall(), ent1, ent2);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int Intersect(int ent1, int ent2)
		{
			int result = Module.Intersect(ncad.op_FunctionCall(), ent1, ent2);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Clears all entities natively in one call, then restores focus. Entity IDs held by the
		/// caller are not invalidated by anything in this class.
		/// </summary>
		public unsafe void DeleteAll()
		{
			Module.DeleteAll(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Sets a closed flag for later builds rather than building anything, and isClose reaches
		/// the native side as 1 or 0.
		/// </summary>
		public unsafe void SetPolyLineClose([MarshalAs(UnmanagedType.U1)] bool isClose)
		{
			Module.SetPolyLineClose(ncad.op_FunctionCall(), isClose ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void ClearSelected()
		{
			Module.ClearSelected(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// isSingle becomes 1 or 0. The selection itself is still driven by the Select and
		/// ShiftSelect wrappers.
		/// </summary>
		public unsafe void SetSingleSelect([MarshalAs(UnmanagedType.U1)] bool isSingle)
		{
			Module.SetSingleSelect(ncad.op_FunctionCall(), isSingle ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetGridOn([MarshalAs(UnmanagedType.U1)] bool isOn)
		{
			Module.SetGridOn(ncad.op_FunctionCall(), isOn ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Four doubles and a short grid type are forwarded in declaration order with no range
		/// checks.
		/// </summary>
		public unsafe void SetGridValue(double xvalue, double yvalue, double xlength, double ylength, short iGridType)
		{
			Module.SetGridValue(ncad.op_FunctionCall(), xvalue, yvalue, xlength, ylength, iGridType);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// spine comes before profile in the native argument list, so swapping the two arguments
		/// changes which entity plays which role.
		/// </summary>
		public unsafe int Pipe(int spine, int profile)
		{
			int result = Module.Pipe(ncad.op_FunctionCall(), spine, profile);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The two flags are converted independently, so Loft(true, false) sends 1 and 0. The
		/// surface is built from native state alone, because no profiles are passed here.
		/// </summary>
		public unsafe int Loft([MarshalAs(UnmanagedType.U1)] bool isSolid, [MarshalAs(UnmanagedType.U1)] bool Ruled)
		{
			int result = Module.Loft(ncad.op_FunctionCall(), isSolid ? 1 : 0, Ruled ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The colour is a short index, not RGB. The mapping from index to colour lives in the
		/// native code, and RGBToIndex converts doubles into that index space.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetEntColor(int ent, short color)
		{
			int result;
			if (Module.SetEntColor(ncad.op_FunctionCall(), ent, color) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// Like the polylines, the spline takes its points from the native model. isClose is the
		/// only shape input given here.
		/// </summary>
		public unsafe int BSPline([MarshalAs(UnmanagedType.U1)] bool isClose)
		{
			int result = Module.BSPline(ncad.op_FunctionCall(), isClose ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Row and column counts are shorts. BSPlineSurface then builds from native state with no
		/// arguments of its own.
		/// </summary>
		public unsafe void SetSurfaceGrid(short row, short col)
		{
			Module.SetSurfaceGrid(ncad.op_FunctionCall(), row, col);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe int BSPlineSurface()
		{
			int result = Module.BSPlineSurface(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Pairs with GetImpEntID to walk a list held in the native model. Reading ten IDs takes
		/// one size call and ten index calls, each followed by SetFocus, so 22 native calls in all.
		/// </summary>
		public unsafe int GetImpEntSize()
		{
			int result = Module.GetImpEntSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The index is forwarded without a bounds check against GetImpEntSize, so out-of-range
		/// handling is left to the native code.
		/// </summary>
		public unsafe int GetImpEntID(int index)
		{
			int result = Module.GetImpEntID(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Adding to and clearing the export list are separate calls, so IDs build up natively
		/// until ClearExportID runs.
		/// </summary>
		public unsafe int AddEntToExp(int ID)
		{
			int result = Module.AddEntToExp(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void ClearExportID()
		{
			Module.ClearExportID(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Both flags go over as 1 or 0. The dialog and background choices are made natively.
		/// </summary>
		public unsafe void PrintView([MarshalAs(UnmanagedType.U1)] bool isShowPrintDlg, [MarshalAs(UnmanagedType.U1)] bool isShowBackground)
		{
			Module.PrintView(ncad.op_FunctionCall(), isShowPrintDlg ? 1 : 0, isShowBackground ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetEntLineType(int ID, short linetype)
		{
			int result;
			if (Module.SetEntLineType(ncad.op_FunctionCall(), ID, linetype) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetEntLineWidth(int ID, double width)
		{
			int result;
			if (Module.SetEntLineWidth(ncad.op_FunctionCall(), ID, width) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// isDisplay becomes 1 or 0. Only visibility changes here, not geometry.
		/// </summary>
		public unsafe void DisplayTrihedron([MarshalAs(UnmanagedType.U1)] bool isDisplay)
		{
			Module.DisplayTrihedron(ncad.op_FunctionCall(), isDisplay ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The length, area and volume getters return the native double unchanged. Any sentinel for
		/// an unsuitable entity comes straight from the native side.
		/// </summary>
		public unsafe double GetEntLength(int ID)
		{
			double result = Module.GetEntLength(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe double GetEntArea(int ID)
		{
			double result = Module.GetEntArea(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe double GetEntVolume(int ID)
		{
			double result = Module.GetEntVolume(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Takes a colour index and reports success as a bool, unlike the three-channel
		/// SetBackgroundColor further up.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetBackGroundColor(short iColor)
		{
			int result;
			if (Module.SetBackGroundColor(ncad.op_FunctionCall(), iColor) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Fillet3DSolid(int ID, double fillet, short jointype)
		{
			int result;
			if (Module.Fillet3DSolid(ncad.op_FunctionCall(), ID, fillet, jointype) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe int Offset3DSolid(int ID, double offset, short jointype)
		{
			int result = Module.Offset3DSolid(ncad.op_FunctionCall(), ID, offset, jointype);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Reports the size of the 3D point buffer that AddOne3DVertex, Set3DPtBuf and
		/// Remove3DPtBuf change.
		/// </summary>
		public unsafe int Get3DPtBufSize()
		{
			int result = Module.Get3DPtBufSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Chamfer3DSolid(int ID, double dist)
		{
			int result;
			if (Module.Chamfer3DSolid(ncad.op_FunctionCall(), ID, dist) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// The colour getter returns a short index, matching the short that SetEntColor accepts.
		/// </summary>
		public unsafe short GetEntColor(int ID)
		{
			short result = Module.GetEntColor(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe double GetEntWidth(int ID)
		{
			double result = Module.GetEntWidth(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe short GetEntLineType(int ID)
		{
			short result = Module.GetEntLineType(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe short GetLayerSize()
		{
			short result = Module.GetLayerSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Returns the per-entity transparency as a double, matching the double taken by the
		/// two-argument SetTransparency.
		/// </summary>
		public unsafe double GetTransparency(int ID)
		{
			double result = Module.GetTransparency(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void SetViewDisplayMode(short mode)
		{
			Module.SetViewDisplayMode(ncad.op_FunctionCall(), mode);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// ViewPan and ZoomWin take shorts. An int wider than 16 bits has to be cast by the caller,
		/// and the cast keeps only the low bits.
		/// </summary>
		public unsafe void ViewPan(short Dx, short Dy)
		{
			Module.ViewPan(ncad.op_FunctionCall(), Dx, Dy);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void ZoomWin(short minX, short minY, short maxX, short maxY)
		{
			Module.ZoomWin(ncad.op_FunctionCall(), minX, minY, maxX, maxY);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// axis is a short selector followed by an angle and a point. All five values are forwarded
		/// unchanged.
		/// </summary>
		public unsafe void ViewRotate(short axis, double angle, double X, double Y, double Z)
		{
			Module.ViewRotate(ncad.op_FunctionCall(), axis, angle, X, Y, Z);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The selection count and GetSelectEnt form a size/index pair over the native selection.
		/// Selecting between the two calls can change what an index refers to.
		/// </summary>
		public unsafe int GetSelectEntSize()
		{
			int result = Module.GetSelectEntSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetSelectEnt(int index)
		{
			int result = Module.GetSelectEnt(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// isLock becomes 1 or 0. While locked, the lock holds only inside the native model.
		/// </summary>
		public unsafe void LockScreen([MarshalAs(UnmanagedType.U1)] bool isLock)
		{
			Module.LockScreen(ncad.op_FunctionCall(), isLock ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Three doubles go in and a short colour index comes out, which callers can pass to the
		/// short colour setters.
		/// </summary>
		public unsafe short RGBToIndex(double red, double green, double blue)
		{
			short result = Module.RGBToIndex(ncad.op_FunctionCall(), red, green, blue);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void SetPointStyle(short pointtype, short color, double scale)
		{
			Module.SetPointStyle(ncad.op_FunctionCall(), pointtype, color, scale);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The type code is a short from native. DeleteEntKind takes the same kind of short code to
		/// remove every entity of one type.
		/// </summary>
		public unsafe short GetEntType(int ID)
		{
			short result = Module.GetEntType(ncad.op_FunctionCall(), ID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// GetEntSize and GetEntID walk all entities in the same size/index way as the other
		/// buffers.
		/// </summary>
		public unsafe int GetEntSize()
		{
			int result = Module.GetEntSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetEntID(int index)
		{
			int result = Module.GetEntID(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void DeleteEntKind(short enttype)
		{
			Module.DeleteEntKind(ncad.op_FunctionCall(), enttype);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetHilightColor(short color)
		{
			int result;
			if (Module.SetHilightColor(ncad.op_FunctionCall(), color) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetSelectionColor(short color)
		{
			int result;
			if (Module.SetSelectionColor(ncad.op_FunctionCall(), color) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool InitTriangulation(int ID)
		{
			int result;
			if (Module.InitTriangulation(ncad.op_FunctionCall(), ID) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe int GetTriangleNum()
		{
			int result = Module.GetTriangleNum(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void ClearTriangleBuffer()
		{
			Module.ClearTriangleBuffer(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Explode(int ID)
		{
			int result;
			if (Module.Explode(ncad.op_FunctionCall(), ID) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// The fillet radius is a double. The int returned is passed through, and GetCornerSize
		/// reads native state with no entity argument.
		/// </summary>
		public unsafe int Fillet3DPolyline(int ent, double fillet)
		{
			int result = Module.Fillet3DPolyline(ncad.op_FunctionCall(), ent, fillet);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetCornerSize()
		{
			int result = Module.GetCornerSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AddEntToBlockBuffer(int ent)
		{
			int result;
			if (Module.AddEntToBlockBuffer(ncad.op_FunctionCall(), ent) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe void ClearBlockBuffer()
		{
			Module.ClearBlockBuffer(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe int GetBlockEntSize()
		{
			int result = Module.GetBlockEntSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetBlockEntID(int index)
		{
			int result = Module.GetBlockEntID(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetDefineBlockSize()
		{
			int result = Module.GetDefineBlockSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Snap mode is a short code, and its success flag is the usual nonzero-is-true conversion.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetOSNAPMode(short mode)
		{
			int result;
			if (Module.SetOSNAPMode(ncad.op_FunctionCall(), mode) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// isOn becomes 1 or 0. SetORTHOAngle further down sets the angle as a separate native
		/// value.
		/// </summary>
		public unsafe void SetORTHO([MarshalAs(UnmanagedType.U1)] bool isOn)
		{
			Module.SetORTHO(ncad.op_FunctionCall(), isOn ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Takes no arguments and returns the native int, so whatever the native side holds as the
		/// current pick decides the value.
		/// </summary>
		public unsafe int GetEntSel()
		{
			int result = Module.GetEntSel(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetPolyLineSegmentSize(int ent)
		{
			int result = Module.GetPolyLineSegmentSize(ncad.op_FunctionCall(), ent);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Although it is pure coordinates in and distance out, it still goes through the native
		/// model and triggers SetFocus.
		/// </summary>
		public unsafe double PointDistance(double spX, double spY, double spZ, double epX, double epY, double epZ)
		{
			double result = Module.PointDistance(ncad.op_FunctionCall(), spX, spY, spZ, epX, epY, epZ);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void SetViewProj(double vx, double vy, double vz)
		{
			Module.SetViewProj(ncad.op_FunctionCall(), vx, vy, vz);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AddOrRemoveSelect(int ent)
		{
			int result;
			if (Module.AddOrRemoveSelect(ncad.op_FunctionCall(), ent) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsSelected(int ent)
		{
			int result;
			if (Module.IsSelected(ncad.op_FunctionCall(), ent) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// isInfinit becomes 1 or 0, and the count comes back as a short. The intersection points
		/// themselves are held natively.
		/// </summary>
		public unsafe short GetEntIntersectPoints(int ent1, int ent2, [MarshalAs(UnmanagedType.U1)] bool isInfinit)
		{
			short result = Module.GetEntIntersectPoints(ncad.op_FunctionCall(), ent1, ent2, isInfinit ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The explode buffer filled by Explode is read as a size then by index, each read followed
		/// by SetFocus.
		/// </summary>
		public unsafe int GetExplodeIDBufferSize()
		{
			int result = Module.GetExplodeIDBufferSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetExplodeIDBuffer(int index)
		{
			int result = Module.GetExplodeIDBuffer(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void SetViewHideMode([MarshalAs(UnmanagedType.U1)] bool isHide)
		{
			Module.SetViewHideMode(ncad.op_FunctionCall(), isHide ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The section buffer is filled by AddSectionID, read by these two getters and emptied by
		/// ClearSectionIDBuffer.
		/// </summary>
		public unsafe int GetSectionIDBufferSize()
		{
			int result = Module.GetSectionIDBufferSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetSectionIDBuffer(int index)
		{
			int result = Module.GetSectionIDBuffer(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void ForcePointToPlan([MarshalAs(UnmanagedType.U1)] bool isForce)
		{
			Module.ForcePointToPlan(ncad.op_FunctionCall(), isForce ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Entities are queued one at a time. MakeUniteEnity then builds from that native queue and
		/// returns the new ID.
		/// </summary>
		public unsafe void AddEntToUnite(int Ent)
		{
			Module.AddEntToUnite(ncad.op_FunctionCall(), Ent);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe int MakeUniteEnity()
		{
			int result = Module.MakeUniteEnity(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RedisplayEntity(int Ent)
		{
			int result;
			if (Module.RedisplayEntity(ncad.op_FunctionCall(), Ent) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetEntDisplayMode(int Ent, short mode)
		{
			int result;
			if (Module.SetEntDisplayMode(ncad.op_FunctionCall(), Ent, mode) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetMeshHeightColor(int Ent, short fromColor, short toColor)
		{
			int result;
			if (Module.SetMeshHeightColor(ncad.op_FunctionCall(), Ent, fromColor, toColor) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe void ClearSectionIDBuffer()
		{
			Module.ClearSectionIDBuffer(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Shape ID first, wire ID second, and the native int returned unchanged.
		/// </summary>
		public unsafe int IntersectShapeWire(int EntShape, int EntWire)
		{
			int result = Module.IntersectShapeWire(ncad.op_FunctionCall(), EntShape, EntWire);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void SetAnimationMode([MarshalAs(UnmanagedType.U1)] bool isOn)
		{
			Module.SetAnimationMode(ncad.op_FunctionCall(), isOn ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetPerspectiveMode([MarshalAs(UnmanagedType.U1)] bool isOn)
		{
			int result;
			if (Module.SetPerspectiveMode(ncad.op_FunctionCall(), isOn ? 1 : 0) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// The camera angle and deviation coefficient are forwarded as raw doubles without range
		/// checks.
		/// </summary>
		public unsafe void SetCameraAngle(double angle)
		{
			Module.SetCameraAngle(ncad.op_FunctionCall(), angle);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDeviationCoefficient(double coefficient)
		{
			Module.SetDeviationCoefficient(ncad.op_FunctionCall(), coefficient);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe int RevolByAngle(int ent, int axis, double angle)
		{
			int result = Module.RevolByAngle(ncad.op_FunctionCall(), ent, axis, angle);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int Join(int ent1, int ent2)
		{
			int result = Module.Join(ncad.op_FunctionCall(), ent1, ent2);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Edge3Surface and Edge4Surface pass three or four edge IDs in argument order to separate
		/// native functions.
		/// </summary>
		public unsafe int Edge3Surface(int ent1, int ent2, int ent3)
		{
			int result = Module.Edge3Surface(ncad.op_FunctionCall(), ent1, ent2, ent3);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int Edge4Surface(int ent1, int ent2, int ent3, int ent4)
		{
			int result = Module.Edge4Surface(ncad.op_FunctionCall(), ent1, ent2, ent3, ent4);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Returns the int from the native split, and Split3DSolidBySolid further down does the
		/// same for a solid cutter.
		/// </summary>
		public unsafe int Split3DSolidBySurface(int Ent, int surface)
		{
			int result = Module.Split3DSolidBySurface(ncad.op_FunctionCall(), Ent, surface);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// face is an int following the entity ID, and offset is the only double.
		/// </summary>
		public unsafe int Impress(int Ent, int face, double offset)
		{
			int result = Module.Impress(ncad.op_FunctionCall(), Ent, face, offset);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The general ID buffer has the full set: size, indexed read, add through AddIDToBuffer
		/// and clear through ClearIDBuffer.
		/// </summary>
		public unsafe int GetIDBufferSize()
		{
			int result = Module.GetIDBufferSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetIDBuffer(int index)
		{
			int result = Module.GetIDBuffer(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void ClearIDBuffer()
		{
			Module.ClearIDBuffer(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The minimum and maximum degrees are shorts forwarded in that order. Nothing here checks
		/// that the minimum does not exceed the maximum.
		/// </summary>
		public unsafe void SetPointsToBSPlineDegree(short DegMin, short DegMax)
		{
			Module.SetPointsToBSPlineDegree(ncad.op_FunctionCall(), DegMin, DegMax);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void EnableDrag([MarshalAs(UnmanagedType.U1)] bool isEnable)
		{
			Module.EnableDrag(ncad.op_FunctionCall(), isEnable ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Is3DSolidCollision(int ent1, int ent2)
		{
			int result;
			if (Module.Is3DSolidCollision(ncad.op_FunctionCall(), ent1, ent2) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe void EnableAntialiasing([MarshalAs(UnmanagedType.U1)] bool isEnable)
		{
			Module.EnableAntialiasing(ncad.op_FunctionCall(), isEnable ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The smoothing level is a short, and SetDeviationCoefficient sets a separate double.
		/// </summary>
		public unsafe void SetShapeSmooth(short level)
		{
			Module.SetShapeSmooth(ncad.op_FunctionCall(), level);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DivideEnt(int Ent, int divNum)
		{
			int result;
			if (Module.DivideEnt(ncad.op_FunctionCall(), Ent, divNum) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe void AbsoluteAnimation([MarshalAs(UnmanagedType.U1)] bool isEnable)
		{
			Module.AbsoluteAnimation(ncad.op_FunctionCall(), isEnable ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// BeginMesh and EndMesh are separate calls that bracket mesh building. The class does not
		/// track whether they are paired.
		/// </summary>
		public unsafe void BeginMesh()
		{
			Module.BeginMesh(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void EndMesh()
		{
			Module.EndMesh(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Vertex and triangle counts are read per mesh ID, unlike most buffer sizes, which take no
		/// ID.
		/// </summary>
		public unsafe int GetMeshVertexSize(int MeshID)
		{
			int result = Module.GetMeshVertexSize(ncad.op_FunctionCall(), MeshID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetMeshTriangleSize(int MeshID)
		{
			int result = Module.GetMeshTriangleSize(ncad.op_FunctionCall(), MeshID);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetMeshVertex(int MeshID, int index, double x, double y, double z, int cRed, int cGreen, int cBlue, double u, double v)
		{
			int result;
			if (Module.SetMeshVertex(ncad.op_FunctionCall(), MeshID, index, x, y, z, cRed, cGreen, cBlue, u, v) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetMeshTriangle(int MeshID, int index, int n1, int n2, int n3, double nx, double ny, double nz)
		{
			int result;
			if (Module.SetMeshTriangle(ncad.op_FunctionCall(), MeshID, index, n1, n2, n3, nx, ny, nz) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteMeshTriangle(int MeshID, int index)
		{
			int result;
			if (Module.DeleteMeshTriangle(ncad.op_FunctionCall(), MeshID, index) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// Returns the int from native, while SetMeshVertex overwrites an index and returns only
		/// success.
		/// </summary>
		public unsafe int AddMeshVertex(int MeshID, double x, double y, double z, int cRed, int cGreen, int cBlue, double u, double v)
		{
			int result = Module.AddMeshVertex(ncad.op_FunctionCall(), MeshID, x, y, z, cRed, cGreen, cBlue, u, v);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The global UV and colour modes take a bool only. EnableMeshUVMode and
		/// EnableMeshColorMode also take a mesh ID.
		/// </summary>
		public unsafe void MeshUVMode([MarshalAs(UnmanagedType.U1)] bool isUVMode)
		{
			Module.MeshUVMode(ncad.op_FunctionCall(), isUVMode ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void EnableMeshUVMode(int MeshID, [MarshalAs(UnmanagedType.U1)] bool isUVMode)
		{
			Module.EnableMeshUVMode(ncad.op_FunctionCall(), MeshID, isUVMode ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void EnableMeshColorMode(int MeshID, [MarshalAs(UnmanagedType.U1)] bool isColorMode)
		{
			Module.EnableMeshColorMode(ncad.op_FunctionCall(), MeshID, isColorMode ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Builds from native state with no arguments. MeshAddOnlyNewVertex and
		/// MeshAddIndexTriangle feed the vertices and triangles.
		/// </summary>
		public unsafe int MakeTINMesh()
		{
			int result = Module.MakeTINMesh(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// tU and tV are the last two doubles. Its return value is passed back as the native int.
		/// </summary>
		public unsafe int MeshAddOnlyNewVertex(double x, double y, double z, int cRed, int cGreen, int cBlue, double tU, double tV)
		{
			int result = Module.MeshAddOnlyNewVertex(ncad.op_FunctionCall(), x, y, z, cRed, cGreen, cBlue, tU, tV);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Triangle vertex indices come first, then the normal.
		/// </summary>
		public unsafe int MeshAddIndexTriangle(int v1, int v2, int v3, double nx, double ny, double nz)
		{
			int result = Module.MeshAddIndexTriangle(ncad.op_FunctionCall(), v1, v2, v3, nx, ny, nz);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void MeshColorMode([MarshalAs(UnmanagedType.U1)] bool isColorMode)
		{
			Module.MeshColorMode(ncad.op_FunctionCall(), isColorMode ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe int XOr(int ent1, int ent2)
		{
			int result = Module.XOr(ncad.op_FunctionCall(), ent1, ent2);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void ForcePointDimToWCS([MarshalAs(UnmanagedType.U1)] bool isForce)
		{
			Module.ForcePointDimToWCS(ncad.op_FunctionCall(), isForce ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetTrimTolerance(double tol)
		{
			int result;
			if (Module.SetTrimTolerance(ncad.op_FunctionCall(), tol) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			return result2;
		}

		/// <summary>
		/// Enabling shape wires and setting their colour and width are separate calls, and the
		/// width here is an int.
		/// </summary>
		public unsafe void EnableWireOfShape([MarshalAs(UnmanagedType.U1)] bool isOn)
		{
			Module.EnableWireOfShape(ncad.op_FunctionCall(), isOn ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetWireOfShape(int iColor, int iWidth)
		{
			Module.SetWireOfShape(ncad.op_FunctionCall(), iColor, iWidth);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetSelectMode(short mode)
		{
			Module.SetSelectMode(ncad.op_FunctionCall(), mode);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The dimension setters each send one value straight to its own native function, and each
		/// then calls SetFocus.
		/// </summary>
		public unsafe void SetDimExe(double value)
		{
			Module.SetDimExe(ncad.op_FunctionCall(), value);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimExo(double value)
		{
			Module.SetDimExo(ncad.op_FunctionCall(), value);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimAsz(double value)
		{
			Module.SetDimAsz(ncad.op_FunctionCall(), value);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimTxt(double value)
		{
			Module.SetDimTxt(ncad.op_FunctionCall(), value);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimGap(double value)
		{
			Module.SetDimGap(ncad.op_FunctionCall(), value);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimDec(short value)
		{
			Module.SetDimDec(ncad.op_FunctionCall(), value);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The dimension colour is three int channels rather than the short index used by the
		/// entity colour setters.
		/// </summary>
		public unsafe void SetDimClr(int cR, int cG, int cB)
		{
			Module.SetDimClr(ncad.op_FunctionCall(), cR, cG, cB);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Weights, knots and multiplicities are each pushed one at a time. The three Get...Size
		/// methods below read the counts back as shorts.
		/// </summary>
		public unsafe void AddOneWeight(double weight)
		{
			Module.AddOneWeight(ncad.op_FunctionCall(), weight);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void AddOneKnot(double knot)
		{
			Module.AddOneKnot(ncad.op_FunctionCall(), knot);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void AddOneMultiplicity(short multiplicity)
		{
			Module.AddOneMultiplicity(ncad.op_FunctionCall(), multiplicity);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe short GetKnotsSize()
		{
			short result = Module.GetKnotsSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe short GetWeightsSize()
		{
			short result = Module.GetWeightsSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe short GetMultiplicitiesSize()
		{
			short result = Module.GetMultiplicitiesSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Degree is a short, and Periodic becomes 1 or 0. The control data comes from the native
		/// buffers filled beforehand.
		/// </summary>
		public unsafe int NURBS(short Degree, [MarshalAs(UnmanagedType.U1)] bool Periodic)
		{
			int result = Module.NURBS(ncad.op_FunctionCall(), Degree, Periodic ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// BeginNURBS and EndNURBS are plain forwards with a SetFocus step. The class does not
		/// check that they are nested correctly.
		/// </summary>
		public unsafe void BeginNURBS()
		{
			Module.BeginNURBS(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void EndNURBS()
		{
			Module.EndNURBS(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetNURBS(int ent)
		{
			int result;
			if (Module.GetNURBS(ncad.op_FunctionCall(), ent) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe short NURBSDegree()
		{
			short result = Module.NURBSDegree(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool NURBSIsPeriodic()
		{
			int result;
			if (Module.NURBSIsPeriodic(ncad.op_FunctionCall()) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool NURBSIsRational()
		{
			int result;
			if (Module.NURBSIsRational(ncad.op_FunctionCall()) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Set3DPtBuf(short index, double x, double y, double z)
		{
			int result;
			if (Module.Set3DPtBuf(ncad.op_FunctionCall(), index, x, y, z) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Remove3DPtBuf(short index)
		{
			int result;
			if (Module.Remove3DPtBuf(ncad.op_FunctionCall(), index) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetNURBSWeight(short index, double weight)
		{
			int result;
			if (Module.SetNURBSWeight(ncad.op_FunctionCall(), index, weight) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveNURBSWeight(short index)
		{
			int result;
			if (Module.RemoveNURBSWeight(ncad.op_FunctionCall(), index) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetNURBSKnot(short index, double knot)
		{
			int result;
			if (Module.SetNURBSKnot(ncad.op_FunctionCall(), index, knot) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveNURBSKnot(short index)
		{
			int result;
			if (Module.RemoveNURBSKnot(ncad.op_FunctionCall(), index) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetNURBSMultiplicity(short index, short multiplicity)
		{
			int result;
			if (Module.SetNURBSMultiplicity(ncad.op_FunctionCall(), index, multiplicity) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RemoveNURBSMultiplicity(short index)
		{
			int result;
			if (Module.RemoveNURBSMultiplicity(ncad.op_FunctionCall(), index) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ResetNURBS(int Ent, short Degree, [MarshalAs(UnmanagedType.U1)] bool IsPeriodic)
		{
			int result;
			if (Module.ResetNURBS(ncad.op_FunctionCall(), Ent, Degree, IsPeriodic ? 1 : 0) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// UV nodes and index triangles are collected natively. MakeMesh then builds from them and
		/// returns the native int.
		/// </summary>
		public unsafe void AddUVNodes(double Uvalue, double Vvalue)
		{
			Module.AddUVNodes(ncad.op_FunctionCall(), Uvalue, Vvalue);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void AddIndexTriangles(int n1, int n2, int n3)
		{
			Module.AddIndexTriangles(ncad.op_FunctionCall(), n1, n2, n3);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe int MakeMesh()
		{
			int result = Module.MakeMesh(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// isDisable becomes 1 or 0 before the native call.
		/// </summary>
		public unsafe void DisableRightMenu([MarshalAs(UnmanagedType.U1)] bool isDisable)
		{
			Module.DisableRightMenu(ncad.op_FunctionCall(), isDisable ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Copies one entity into a native buffer and returns the native int unchanged.
		/// </summary>
		public unsafe int Put2DToBuffer(int Ent)
		{
			int result = Module.Put2DToBuffer(ncad.op_FunctionCall(), Ent);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetEntityInvisible(int Ent, [MarshalAs(UnmanagedType.U1)] bool isInvisible)
		{
			int result;
			if (Module.SetEntityInvisible(ncad.op_FunctionCall(), Ent, isInvisible ? 1 : 0) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool AddWiresToFace(int Ent)
		{
			int result;
			if (Module.AddWiresToFace(ncad.op_FunctionCall(), Ent) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe int MakeFaceFromWires()
		{
			int result = Module.MakeFaceFromWires(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void SetORTHOAngle(double angle)
		{
			Module.SetORTHOAngle(ncad.op_FunctionCall(), angle);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Returns nothing, so any result has to be read from native state afterwards.
		/// </summary>
		public unsafe void CompudToShape(int Ent)
		{
			Module.CompudToShape(ncad.op_FunctionCall(), Ent);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Copies faces using native state alone and returns an int. GetCopyFaceIDBuffer reads IDs
		/// from the copy buffer by index.
		/// </summary>
		public unsafe int CopyFacesFrom3DSolid()
		{
			int result = Module.CopyFacesFrom3DSolid(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int GetCopyFaceIDBuffer(int index)
		{
			int result = Module.GetCopyFaceIDBuffer(ncad.op_FunctionCall(), index);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteFacesFrom3DSolid()
		{
			int result;
			if (Module.DeleteFacesFrom3DSolid(ncad.op_FunctionCall()) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ExtrudeFacesFrom3DSolid(int Ent, double height, double angle)
		{
			int result;
			if (Module.ExtrudeFacesFrom3DSolid(ncad.op_FunctionCall(), Ent, height, angle) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool ExtrudeFacesByPathFrom3DSolid(int Ent, int spine)
		{
			int result;
			if (Module.ExtrudeFacesByPathFrom3DSolid(ncad.op_FunctionCall(), Ent, spine) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool Is3DSolidIntersect(int ent1, int ent2)
		{
			int result;
			if (Module.Is3DSolidIntersect(ncad.op_FunctionCall(), ent1, ent2) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// isInvisible becomes 1 or 0 before the native call.
		/// </summary>
		public unsafe void SetProcInvisible([MarshalAs(UnmanagedType.U1)] bool isInvisible)
		{
			Module.SetProcInvisible(ncad.op_FunctionCall(), isInvisible ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetBooleanOperationTolerance(double tol)
		{
			int result;
			if (Module.SetBooleanOperationTolerance(ncad.op_FunctionCall(), tol) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// Builds a solid from native state and returns the native int unchanged.
		/// </summary>
		public unsafe int MakeSolidFromFaces()
		{
			int result = Module.MakeSolidFromFaces(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Takes a mesh ID and returns the int the native conversion produces.
		/// </summary>
		public unsafe int ConvertMeshToSolid(int meshid)
		{
			int result = Module.ConvertMeshToSolid(ncad.op_FunctionCall(), meshid);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Builds from native state with no arguments and returns the native int.
		/// </summary>
		public unsafe int NetworkSrf()
		{
			int result = Module.NetworkSrf(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void AddIDToBuffer(int Ent)
		{
			Module.AddIDToBuffer(ncad.op_FunctionCall(), Ent);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Both edge-to-surface limits are shorts. The second setter's parameter is named iMaxDeg
		/// even though it sets the segment limit.
		/// </summary>
		public unsafe void SetEdge2SurfaceMaxDegree(short iMaxDeg)
		{
			Module.SetEdge2SurfaceMaxDegree(ncad.op_FunctionCall(), iMaxDeg);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetEdge2SurfaceMaxSeg(short iMaxDeg)
		{
			Module.SetEdge2SurfaceMaxSeg(ncad.op_FunctionCall(), iMaxDeg);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetBooleanOperationTolMode(short mode)
		{
			Module.SetBooleanOperationTolMode(ncad.op_FunctionCall(), mode);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Adds a triangle to a given mesh by vertex indices and normal, and returns the native
		/// int.
		/// </summary>
		public unsafe int AddMeshTriangle(int MeshID, int n1, int n2, int n3, double nx, double ny, double nz)
		{
			int result = Module.AddMeshTriangle(ncad.op_FunctionCall(), MeshID, n1, n2, n3, nx, ny, nz);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetMeshTextureParameter(int MeshID, short mode, double urepeat, double vrepeat, double uorigin, double vorigin, double uscale, double vscale)
		{
			int result;
			if (Module.SetMeshTextureParameter(ncad.op_FunctionCall(), MeshID, mode, urepeat, vrepeat, uorigin, vorigin, uscale, vscale) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// The immediate-animation and periodic-spline toggles both convert their bool to 1 or 0.
		/// </summary>
		public unsafe void SetAnimationImmediate([MarshalAs(UnmanagedType.U1)] bool IsOn)
		{
			Module.SetAnimationImmediate(ncad.op_FunctionCall(), IsOn ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetBSPlinePeriodic([MarshalAs(UnmanagedType.U1)] bool isOn)
		{
			Module.SetBSPlinePeriodic(ncad.op_FunctionCall(), isOn ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Forwards the cancel and then calls SetFocus. IsEndCommand below reports completion
		/// through the nonzero mapping.
		/// </summary>
		public unsafe void CancelCommand()
		{
			Module.CancelCommand(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetExpCoefficient(double coe)
		{
			Module.SetExpCoefficient(ncad.op_FunctionCall(), coe);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool RecomputeSelection(int Ent)
		{
			int result;
			if (Module.RecomputeSelection(ncad.op_FunctionCall(), Ent) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsEndCommand()
		{
			int result;
			if (Module.IsEndCommand(ncad.op_FunctionCall()) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatTextPos(int tID, int wx, int wy)
		{
			int result;
			if (Module.SetFlatTextPos(ncad.op_FunctionCall(), tID, wx, wy) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatTextWH(int tID, int width, int height)
		{
			int result;
			if (Module.SetFlatTextWH(ncad.op_FunctionCall(), tID, width, height) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatTextColor(int tID, int tR, int tG, int tB, int bR, int bG, int bB, int eR, int eG, int eB)
		{
			int result;
			if (Module.SetFlatTextColor(ncad.op_FunctionCall(), tID, tR, tG, tB, bR, bG, bB, eR, eG, eB) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatTextBndSpace(int tID, int topspace, int leftspace, int bottomspace, int rightspace)
		{
			int result;
			if (Module.SetFlatTextBndSpace(ncad.op_FunctionCall(), tID, topspace, leftspace, bottomspace, rightspace) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatTextBndThickness(int tID, int thickness)
		{
			int result;
			if (Module.SetFlatTextBndThickness(ncad.op_FunctionCall(), tID, thickness) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteFlatText(int tID)
		{
			int result;
			if (Module.DeleteFlatText(ncad.op_FunctionCall(), tID) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// The text is copied to native memory for the call and freed right after it.
		/// </summary>
		public unsafe int CreateFlatText(string text, int wx, int wy)
		{
			// StringToHGlobalUni writes a null-terminated UTF-16 copy. A null string yields a null
			// pointer, and FreeHGlobal does nothing with a zero handle.
			char* pText = SysString2TCHAR(text);
			int result = Module.CreateFlatText(ncad.op_FunctionCall(), pText, wx, wy);
			Marshal.FreeHGlobal((IntPtr)pText);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Screen start and end points, a double width and RGB channels are forwarded, and the new
		/// line ID is returned.
		/// </summary>
		public unsafe int CreateFlatLine(int wsx, int wsy, int wex, int wey, double width, int cR, int cG, int cB)
		{
			int result = Module.CreateFlatLine(ncad.op_FunctionCall(), wsx, wsy, wex, wey, width, cR, cG, cB);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatLinePos(int tID, int wsx, int wsy, int wex, int wey)
		{
			int result;
			if (Module.SetFlatLinePos(ncad.op_FunctionCall(), tID, wsx, wsy, wex, wey) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatLineColor(int tID, int cR, int cG, int cB)
		{
			int result;
			if (Module.SetFlatLineColor(ncad.op_FunctionCall(), tID, cR, cG, cB) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatLineWidth(int tID, int width)
		{
			int result;
			if (Module.SetFlatLineWidth(ncad.op_FunctionCall(), tID, width) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteFlatLine(int tID)
		{
			int result;
			if (Module.DeleteFlatLine(ncad.op_FunctionCall(), tID) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// isImmediate becomes 1 or 0 before the native call.
		/// </summary>
		public unsafe void SetUpdateFlatImmediate([MarshalAs(UnmanagedType.U1)] bool isImmediate)
		{
			Module.SetUpdateFlatImmediate(ncad.op_FunctionCall(), isImmediate ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimTAD(double tad)
		{
			Module.SetDimTAD(ncad.op_FunctionCall(), tad);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimLwd(double lwd)
		{
			Module.SetDimLwd(ncad.op_FunctionCall(), lwd);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetFlatLineType(int tID, int ltype)
		{
			int result;
			if (Module.SetFlatLineType(ncad.op_FunctionCall(), tID, ltype) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		/// <summary>
		/// Returns a double from the native view and then calls SetFocus.
		/// </summary>
		public unsafe double GetViewZSize()
		{
			double result = Module.GetViewZSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// vIndex selects which stored result is returned, and the double comes straight from
		/// native.
		/// </summary>
		public unsafe double GetResultValue(int vIndex)
		{
			double result = Module.GetResultValue(ncad.op_FunctionCall(), vIndex);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// isCenter becomes 1 or 0. The alignment is picked up by later Pipe calls only through
		/// native state.
		/// </summary>
		public unsafe void SetPipeAlign([MarshalAs(UnmanagedType.U1)] bool isCenter)
		{
			Module.SetPipeAlign(ncad.op_FunctionCall(), isCenter ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetAfterMakeBlock(short mode)
		{
			Module.SetAfterMakeBlock(ncad.op_FunctionCall(), mode);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// GetFontSize and InitFonts forward to native with the usual SetFocus step, and nothing
		/// here connects the two calls.
		/// </summary>
		public unsafe int GetFontSize()
		{
			int result = Module.GetFontSize(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void InitFonts()
		{
			Module.InitFonts(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe int Split3DSolidBySolid(int ent1, int ent2)
		{
			int result = Module.Split3DSolidBySolid(ncad.op_FunctionCall(), ent1, ent2);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe void SetTextureAngle(double ang)
		{
			Module.SetTextureAngle(ncad.op_FunctionCall(), ang);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void SetDimAZIN(int type)
		{
			Module.SetDimAZIN(ncad.op_FunctionCall(), type);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		public unsafe void LockDelKey([MarshalAs(UnmanagedType.U1)] bool islockdel)
		{
			Module.LockDelKey(ncad.op_FunctionCall(), islockdel ? 1 : 0);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The switch and its success reply both go through the 1/0 and nonzero conversions.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool EnableRayTrace([MarshalAs(UnmanagedType.U1)] bool isOn)
		{
			int result;
			if (Module.EnableRayTrace(ncad.op_FunctionCall(), isOn ? 1 : 0) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe void ForceLineColorOnFace(short color)
		{
			Module.ForceLineColorOnFace(ncad.op_FunctionCall(), color);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// depth is an int forwarded unchecked, so negative or zero values are left to native
		/// handling.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetRayTraceDepth(int depth)
		{
			int result;
			if (Module.SetRayTraceDepth(ncad.op_FunctionCall(), depth) != 0)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			bool result2 = result != 0;
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result2;
		}

		public unsafe void SetKeepTex(short type)
		{
			Module.SetKeepTex(ncad.op_FunctionCall(), type);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// The incoming values of the four ref flags are never read. Each is overwritten from
		/// native memory before the string is built.
		/// </summary>
		public unsafe string GetProcInfo(ref bool isGetPoint, ref bool isGetAngle, ref bool isGetValue, ref bool isGetEnt)
		{
			// The four flag bytes start one byte after the char pointer at 28 ends: 33 to 36 in a
			// 32-bit process, 37 to 40 in a 64-bit one. Any nonzero byte gives true.
			isGetPoint = *((byte*)ncad.op_FunctionCall() + 28 + sizeof(char*) + 1) != 0;
			isGetAngle = *((byte*)ncad.op_FunctionCall() + 28 + sizeof(char*) + 2) != 0;
			isGetValue = *((byte*)ncad.op_FunctionCall() + 28 + sizeof(char*) + 3) != 0;
			isGetEnt = *((byte*)ncad.op_FunctionCall() + 28 + sizeof(char*) + 4) != 0;
			// A char pointer stored at offset 28 is dereferenced. new string copies UTF-16
			// characters up to the terminating null, so later native changes do not alter the
			// returned string.
			string result = new string(*(char**)((byte*)ncad.op_FunctionCall() + 28));
			// SetFocus runs only after the flags and string have been copied out, so a native
			// change it triggers cannot alter the values being returned.
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// The ToDraw methods start drawing commands natively and return the native int. Completion
		/// can be polled with IsEndCommand and cancelled with CancelCommand.
		/// </summary>
		public unsafe int ToDrawLine()
		{
			int result = Module.ToDrawLine(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawPolyLine()
		{
			int result = Module.ToDrawPolyLine(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawCircle()
		{
			int result = Module.ToDrawCircle(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawBSPLine()
		{
			int result = Module.ToDrawBSPLine(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawArc()
		{
			int result = Module.ToDrawArc(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawPoint()
		{
			int result = Module.ToDrawPoint(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawBox()
		{
			int result = Module.ToDrawBox(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawCylinder()
		{
			int result = Module.ToDrawCylinder(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawSphere()
		{
			int result = Module.ToDrawSphere(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawCone()
		{
			int result = Module.ToDrawCone(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		public unsafe int ToDrawTorus()
		{
			int result = Module.ToDrawTorus(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
			return result;
		}

		/// <summary>
		/// Forwards the short straight to SetView, so the fixed-view methods above are just this
		/// call with set codes.
		/// </summary>
		public unsafe void SetViewCondition(short con)
		{
			Module.SetView(ncad.op_FunctionCall(), con);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Returns the native action code with no SetFocus step.
		/// </summary>
		public unsafe int GetCurAction()
		{
			return Module.GetCurAction(ncad.op_FunctionCall());
		}

		public unsafe void ToDrawDelete()
		{
			Module.ToDrawDelete(ncad.op_FunctionCall());
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Window coordinates go to the native orbit, followed by SetFocus.
		/// </summary>
		public unsafe void RightButtonOrbit(int wx, int wy)
		{
			Module.RightButtonOrbit(ncad.op_FunctionCall(), wx, wy);
			Module.SetFocus(*(int*)((byte*)ncad.op_FunctionCall() + 80));
		}

		/// <summary>
		/// Always sends 0u, 0 and 0 rather than real sizes, and skips SetFocus.
		/// </summary>
		public unsafe void OnSize()
		{
			Module.OnSize(ncad.op_FunctionCall(), 0u, 0, 0);
		}

		/// <summary>
		/// The returned memory belongs to the caller and has to be freed with Marshal.FreeHGlobal,
		/// as CreateFlatText does right after its native call.
		/// </summary>
		private unsafe char* SysString2TCHAR(string s)
		{
			return (char*)Marshal.StringToHGlobalUni(s);
		}

		public void Destroy()
		{
		}

		/// <summary>
		/// Runs nothing when disposing is false. With true, nested finally blocks make sure each
		/// later object is still disposed even if an earlier Dispose throws.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					// Destroy has an empty body, so this step never throws and control always
					// reaches the graphic driver.
					Destroy();
				}
				finally
				{
					try
					{
						// The driver goes first and the model last, so the native model outlives
						// every helper's disposal.
						myGraphicDriver.Dispose();
					}
					finally
					{
						try
						{
							myAISContext.Dispose();
						}
						finally
						{
							try
							{
								myView.Dispose();
							}
							finally
							{
								try
								{
									myViewer.Dispose();
								}
								finally
								{
									// The innermost finally disposes the model whatever happened
									// above. If several steps throw, only the last exception
									// reaches the caller.
									ncad.Dispose();
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The public entry point disposes with disposing set to true.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Tells the runtime not to run a finalizer for this object, since all owned resources
			// have just been released.
			GC.SuppressFinalize(this);
		}
	}
}
