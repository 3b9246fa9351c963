/*
 * Drives NCAD's interactive commands and its on-screen text and line overlay against a freshly
 * opened drawing. Results are read through NCAD's getters and, where NCAD has none, straight from
 * the model m that Cad.Open returns.
 */
using System;
using System.Linq;
using Xunit;

public class CommandTests
{
	[Fact]
	public void InteractiveCommands()
	{
		var (cad, m) = Cad.Open();
		// The angle, value and entity flags start true, so the next assertion shows that
		// GetProcInfo writes every flag and not only the ones it sets.
		bool point = false, angle = true, value = true, entity = true;
		Assert.True(cad.IsEndCommand());
		Assert.Equal(7, cad.ToDrawBox());
		Assert.Equal("Box: first point", cad.GetProcInfo(ref point, ref angle, ref value, ref entity));
		Assert.Equal((true, false, false, false), (point, angle, value, entity));
		Assert.Equal((false, 7), (cad.IsEndCommand(), cad.GetCurAction()));
		cad.ToDrawDelete();
		cad.GetProcInfo(ref point, ref angle, ref value, ref entity);
		Assert.Equal((false, false, false, true), (point, angle, value, entity));
		cad.CancelCommand();
		Assert.Equal("", cad.GetProcInfo(ref point, ref angle, ref value, ref entity));
		Assert.Equal((false, false, false, false, true), (point, angle, value, entity, cad.IsEndCommand()));
		Func<int>[] draw = [cad.ToDrawLine, cad.ToDrawPolyLine, cad.ToDrawCircle, cad.ToDrawBSPLine, cad.ToDrawArc, cad.ToDrawPoint, cad.ToDrawCylinder, cad.ToDrawSphere, cad.ToDrawCone, cad.ToDrawTorus];
		Action[] view = [cad.Orbit, cad.WindowZoom, cad.DynamicZoom];
		var codes = draw.Select(d => d()).Concat(view.Select(v => { v(); return cad.GetCurAction(); }));
		// Ten drawing and three view commands give 13 codes, so counting 13 distinct positive
		// codes other than Box's 7 proves that no two commands share a code.
		Assert.Equal(13, codes.Distinct().Count(c => c > 0 && c != 7));
		Assert.True(cad.SetOSNAPMode(1));
		cad.SetORTHO(true);
		cad.SetORTHOAngle(45);
		cad.ForcePointToPlan(true);
		cad.ForcePointDimToWCS(false);
		// Each of the five setting calls above adds its own key to m.Settings.
		Assert.Equal(5, m.Settings.Count);
	}

	[Fact]
	public void ScreenOverlay()
	{
		var (cad, m) = Cad.Open();
		int text = cad.CreateFlatText("Hello", 10, 20), line = cad.CreateFlatLine(0, 0, 50, 50, 1.5, 255, 0, 0);
		Assert.Equal("Hello", m.Flats[text].Text);
		Assert.True(cad.SetFlatTextPos(text, 30, 40));
		Assert.True(cad.SetFlatLinePos(line, 1, 2, 3, 4));
		Assert.True(cad.SetFlatTextColor(text, 1, 2, 3, 4, 5, 6, 7, 8, 9));
		Assert.True(cad.SetFlatLineColor(line, 0, 255, 0));
		Assert.True(cad.SetFlatTextWH(text, 100, 20));
		Assert.True(cad.SetFlatTextBndSpace(text, 1, 2, 3, 4));
		Assert.True(cad.SetFlatTextBndThickness(text, 2));
		Assert.True(cad.SetFlatLineWidth(line, 3));
		Assert.True(cad.SetFlatLineType(line, 1));
		// The text handle is not accepted by SetFlatLineType, so the call returns false.
		Assert.False(cad.SetFlatLineType(text, 1));
		// Setter arguments are kept under the setter's name as doubles, so the ints 30 and 40
		// compare as [30.0, 40].
		Assert.Equal([30.0, 40], m.Flats[text].Props["SetFlatTextPos"]);
		Assert.Equal([0.0, 255, 0], m.Flats[line].Props["SetFlatLineColor"]);
		cad.SetUpdateFlatImmediate(true);
		Assert.True(cad.DeleteFlatText(text));
		Assert.True(cad.DeleteFlatLine(line));
		// The handles are already deleted, so a second delete returns false.
		Assert.False(cad.DeleteFlatText(text));
		Assert.False(cad.DeleteFlatLine(line));
		cad.InitFonts();
		Assert.Equal(1, cad.GetFontSize());
	}
}
