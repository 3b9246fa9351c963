/*
 * Checks entity properties, listing, explode, unite, deletion, selection, and the block, export
 * and import lists. Entity ids start at 1, so m.Ents[id - 1] is the entity with that id.
 * GetEntType reads 0 once an explode, unite or delete has used the entity up. Some lists are
 * filled straight into m, so that only NCAD's readers are under test.
 */
using Xunit;

public class EntityTests
{
	[Fact]
	public void EntityProperties()
	{
		var (cad, m) = Cad.Open();
		int a = Cad.Loop(cad, 0, 0, 1, 0, 1, 1), b = Cad.Loop(cad, 2, 0, 3, 0, 3, 1);
		Assert.True(cad.SetEntColor(a, 31));
		Assert.True(cad.SetEntColor(b, 992));
		Assert.Equal((31, 992), (cad.GetEntColor(a), cad.GetEntColor(b)));
		Assert.True(cad.SetEntLineType(a, 2));
		Assert.True(cad.SetEntLineWidth(a, 0.5));
		Assert.True(cad.SetTransparency(a, 0.3));
		Assert.Equal((2, 0.5, 0.3), (cad.GetEntLineType(a), cad.GetEntWidth(a), cad.GetTransparency(a)));
		// b was never set, so it reports the defaults 0, 0.0 and 0.0, which shows that the setters
		// changed a only.
		Assert.Equal((0, 0.0, 0.0), (cad.GetEntLineType(b), cad.GetEntWidth(b), cad.GetTransparency(b)));
		Assert.Equal(1, cad.GetEntType(a));
		Assert.True(cad.SetEntityInvisible(b, true));
		Assert.True(cad.SetEntDisplayMode(b, 1));
		Assert.True(m.Ents[b - 1].Invisible && !m.Ents[a - 1].Invisible);
		Assert.Equal(1, m.Ents[b - 1].DisplayMode);
		Assert.True(cad.RedisplayEntity(b));
		Assert.Equal(1, m.Redraws);
		// InitNewCAD sets the layer count to 1.
		Assert.Equal(1, cad.GetLayerSize());
	}

	[Fact]
	public void ListAndDelete()
	{
		var (cad, m) = Cad.Open();
		int a = Cad.Loop(cad, 0, 0, 1, 0, 1, 1), b = Cad.Loop(cad, 2, 0, 3, 0, 3, 1), solid = Cad.Solid(cad, 5);
		// Cad.Solid adds a square loop and the solid revolved from it, so there are 4 entities,
		// and the one at index 1 is b.
		Assert.Equal((4, b), (cad.GetEntSize(), cad.GetEntID(1)));
		Assert.True(cad.Explode(a));
		// The triangle a explodes into its 3 edges and then reads type 0; the first edge, (0,0) to
		// (1,0), has length 1.
		Assert.Equal(3, cad.GetExplodeIDBufferSize());
		int segment = cad.GetExplodeIDBuffer(0);
		Assert.Equal((1.0, 0), (cad.GetEntLength(segment), cad.GetEntType(a)));
		cad.AddEntToUnite(b);
		cad.AddEntToUnite(segment);
		int unite = cad.MakeUniteEnity();
		// The unite is type 9, and b, which went into it, now reads 0.
		Assert.Equal((9, 0), (cad.GetEntType(unite), cad.GetEntType(b)));
		Assert.True(cad.Explode(unite));
		Assert.Equal(2, cad.GetExplodeIDBufferSize());
		// The first part is b's triangle, with legs 1 and 1 and hypotenuse √2.
		Assert.Equal(2 + System.Math.Sqrt(2), cad.GetEntLength(cad.GetExplodeIDBuffer(0)), 9);
		cad.DeleteEntKind(7);
		Assert.Equal(0, cad.GetEntType(solid));
		Assert.True(cad.Delete(cad.GetExplodeIDBuffer(1)));
		// The part is already gone, so the second delete fails.
		Assert.False(cad.Delete(cad.GetExplodeIDBuffer(1)));
		cad.DeleteAll();
		Assert.Equal(0, cad.GetEntSize());
	}

	[Fact]
	public void Select()
	{
		var (cad, m) = Cad.Open();
		int a = Cad.Loop(cad, 0, 0, 1, 0, 1, 1), b = Cad.Loop(cad, 5, 5, 6, 5, 6, 6);
		cad.Select(0, 0, 2, 2);
		Assert.True(cad.IsObjectSelected());
		// Only a lies inside the window (0,0)–(2,2).
		Assert.Equal((1, a), (cad.GetSelectEntSize(), cad.GetSelectEnt(0)));
		cad.ShiftSelect(4, 4, 7, 7);
		cad.ShiftSelect();
		// ShiftSelect adds b's window to the selection, and the call with no window leaves the
		// count at 2.
		Assert.Equal(2, cad.GetSelectEntSize());
		// Select with no window empties the selection.
		cad.Select();
		Assert.False(cad.IsObjectSelected());
		Assert.True(cad.AddOrRemoveSelect(b));
		Assert.True(cad.AddOrRemoveSelect(a));
		// AddOrRemoveSelect toggles, and GetEntSel gives b, the first entity toggled on.
		Assert.Equal((true, b), (cad.IsSelected(b), cad.GetEntSel()));
		Assert.True(cad.AddOrRemoveSelect(b));
		Assert.False(cad.IsSelected(b));
		cad.SetSingleSelect(true);
		cad.AddOrRemoveSelect(b);
		// In single-select mode, toggling b on leaves b as the only selected entity.
		Assert.Equal((1, b), (cad.GetSelectEntSize(), cad.GetEntSel()));
		cad.ClearSelected();
		// With nothing selected, GetEntSel gives 0.
		Assert.Equal(0, cad.GetEntSel());
		cad.SetSelectMode(1);
		Assert.True(cad.RecomputeSelection(a));
	}

	[Fact]
	public void BlocksAndExchangeLists()
	{
		var (cad, m) = Cad.Open();
		int a = Cad.Loop(cad, 0, 0, 1, 0, 1, 1), b = Cad.Loop(cad, 2, 0, 3, 0, 3, 1);
		Assert.True(cad.AddEntToBlockBuffer(a));
		Assert.True(cad.AddEntToBlockBuffer(b));
		Assert.Equal((2, b), (cad.GetBlockEntSize(), cad.GetBlockEntID(1)));
		cad.ClearBlockBuffer();
		Assert.Equal(0, cad.GetBlockEntSize());
		m.DefinedBlocks.AddRange([a, b]);
		Assert.Equal(2, cad.GetDefineBlockSize());
		cad.SetAfterMakeBlock(2);
		Assert.Equal([2.0], m.Settings["SetAfterMakeBlock"]);
		Assert.Equal(1, cad.AddEntToExp(a));
		cad.AddEntToExp(b);
		Assert.Equal([a, b], m.Exports);
		cad.ClearExportID();
		Assert.Empty(m.Exports);
		m.Imports.AddRange([b, a]);
		// GetImpEntID follows the order of m.Imports, so index 1 is a.
		Assert.Equal((2, a), (cad.GetImpEntSize(), cad.GetImpEntID(1)));
	}
}
