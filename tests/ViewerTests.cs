using System;
using NewCAD.Platform;
using Xunit;

public class ViewerTests
{
	[Fact]
	public void OpenAndCloseAViewer()
	{
		var cad = new NCAD();
		Model m = Module.Last;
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
		Assert.False(other.InitViewer(IntPtr.Zero));
	}
}
