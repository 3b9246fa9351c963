/*
 * Sets the viewer's colours, display options and dimension style through NCAD and checks them with
 * getters or through m.Settings. In m.Settings each setting call is kept under its method name,
 * with its arguments stored as doubles.
 */
using Xunit;

public class DisplayTests
{
	[Fact]
	public unsafe void Colours()
	{
		var (cad, m) = Cad.Open();
		cad.SetBackgroundColor(10, 20, 30);
		cad.SetColor(40, 50, 60);
		Assert.Equal((10, 20, 30), (cad.GetBGColR(), cad.GetBGColG(), cad.GetBGColB()));
		Assert.Equal((40, 50, 60), (cad.GetObjColR(), cad.GetObjColG(), cad.GetObjColB()));
		int r, g, b;
		cad.BackgroundColor(&r, &g, &b);
		Assert.Equal((10, 20, 30), (r, g, b));
		cad.ObjectColor(&r, &g, &b);
		Assert.Equal((40, 50, 60), (r, g, b));
		short red = cad.RGBToIndex(1, 0, 0);
		// RGBToIndex rounds each 0 to 1 channel to a value from 0 to 31 and packs it as r << 10 |
		// g << 5 | b, so pure red becomes 31 << 10.
		Assert.Equal(31 << 10, red);
		Assert.True(cad.SetBackGroundColor(red));
		// Each 5-bit channel is unpacked as c * 255 / 31, so 31 becomes 255 and 0 stays 0.
		Assert.Equal((255, 0, 0), (cad.GetBGColR(), cad.GetBGColG(), cad.GetBGColB()));
		Assert.True(cad.SetHilightColor(red));
		Assert.True(cad.SetSelectionColor(31));
		Assert.Equal([31.0], m.Settings["SetSelectionColor"]);
	}

	[Fact]
	public void DisplaySettings()
	{
		var (cad, m) = Cad.Open();
		cad.SetDisplayMode(2);
		// SetDisplayMode writes the model's own field, so it is not among the 25 settings counted
		// below.
		Assert.Equal(2, cad.DisplayMode());
		cad.SetMaterial(3);
		cad.SetTransparency(50);
		cad.DisplayTrihedron(true);
		cad.SetGridOn(true);
		cad.SetGridValue(1, 2, 10, 20, 1);
		cad.EnableAntialiasing(true);
		cad.SetShapeSmooth(4);
		cad.SetDeviationCoefficient(0.01);
		Assert.True(cad.EnableRayTrace(true));
		Assert.True(cad.SetRayTraceDepth(3));
		cad.EnableWireOfShape(true);
		cad.SetWireOfShape(5, 2);
		cad.ForceLineColorOnFace(7);
		cad.SetTextureAngle(30);
		cad.SetKeepTex(1);
		cad.SetPointStyle(1, 2, 1.5);
		Assert.True(cad.SetPointType(2, 1, 1.5));
		cad.SetAnimationMode(true);
		cad.AbsoluteAnimation(false);
		cad.SetAnimationImmediate(true);
		cad.SetExpCoefficient(0.5);
		cad.DisableRightMenu(true);
		cad.SetProcInvisible(false);
		cad.LockDelKey(true);
		cad.EnableDrag(false);
		// Each of the 25 calls from SetMaterial to EnableDrag adds one key.
		Assert.Equal(25, m.Settings.Count);
		Assert.Equal([1.0, 2, 10, 20, 1], m.Settings["SetGridValue"]);
		Assert.Equal([1.0, 2, 1.5], m.Settings["SetPointStyle"]);
		Assert.Equal([2.0, 1, 1.5], m.Settings["SetPointType"]);
	}

	[Fact]
	public void DimensionStyle()
	{
		var (cad, m) = Cad.Open();
		cad.SetDimExe(1.25);
		cad.SetDimExo(0.5);
		cad.SetDimAsz(2);
		cad.SetDimTxt(3.5);
		cad.SetDimGap(0.75);
		cad.SetDimDec(2);
		cad.SetDimClr(1, 2, 3);
		cad.SetDimTAD(1);
		cad.SetDimLwd(0.25);
		cad.SetDimAZIN(3);
		// There are ten dimension calls and ten keys, since SetDimClr keeps all three channels
		// under one key.
		Assert.Equal(10, m.Settings.Count);
		Assert.Equal([1.0, 2, 3], m.Settings["SetDimClr"]);
		Assert.Equal([3.5], m.Settings["SetDimTxt"]);
	}
}
