/*
 * Checks how SceneField keeps its numbers in order: removing a palette or custom tile renumbers
 * the tiles that pointed at or past it. It also checks that a custom tile made from an image tile
 * copies that tile's VRAM bytes, and that CloneTo into another project makes independent copies.
 */
using System.Linq;
using Xunit;

namespace color_it_gui.Tests
{
    public class SceneFieldTests
    {
        [Fact]
        public void RemovePaletteAndCustomTileRenumberTheTiles()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            SceneField scene = proj.SceneList[1];
            for (int i = 1; i <= 2; i++)
            {
                scene.Palettes.Add(scene.createPalette());
                scene.CustomTiles.Add(scene.createCustomTile());
            }
            scene.CustomTiles.Add(scene.createCustomTile());
            for (int i = 0; i < 3; i++)
            {
                // Tile i gets palette i and custom tile i, so tiles 0, 1 and 2 point at entries 0,
                // 1 and 2.
                scene.Tiles[i].PaletteNo = i;
                scene.Tiles[i].CustomTileNo = i;
            }
            // Removing palette 1 sends tile 1 back to palette 0 and moves tile 2 from 2 to 1.
            // Removing custom tile 1 leaves tile 1 with -1 and moves tile 2 to 1. The names are
            // not renumbered, so "Palette 2" keeps its name.
            scene.removePalette(1);
            scene.removeCustomTile(1);
            Assert.Equal(new[] { "Default", "Palette 2" }, scene.Palettes.Select(p => p.Name));
            Assert.Equal(new[] { 0, 0, 1 }, scene.Tiles.Take(3).Select(t => t.PaletteNo));
            Assert.Equal(new[] { 0, -1, 1 }, scene.Tiles.Take(3).Select(t => t.CustomTileNo));
            Assert.Equal(2, scene.CustomTiles.Count);
        }

        [Fact]
        public void CustomTileFromTheSelectedTileCopiesItsVram()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            byte[] vram = proj.DumpList[0].VramData;
            // Changing one byte of tile 7 shows that the new tile takes the image's current bytes
            // from offset 7 * 16.
            vram[7 * 16 + 3] = 0x5A;
            CustomTile tile = proj.SceneList[1].createCustomTile(vram, 7);
            Assert.Equal(vram.Skip(7 * 16).Take(16), tile.PixelData);
        }

        [Fact]
        public void CloneToAnotherProjectCopiesPalettesAndCustomTiles()
        {
            SceneField scene = new Project().SceneList[0];
            scene.CustomTiles.Add(scene.createCustomTile());
            int colour = scene.Palettes[0].Color[1];
            SceneField copy = (SceneField)scene.CloneTo(new Project());
            copy.Palettes[0].Color[1] = 7;
            // Editing the clone must not reach the original, whose fresh custom tile still has
            // colour 0 at (0, 0).
            copy.CustomTiles[0].setPixel(0, 0, 3);
            Assert.Equal(colour, scene.Palettes[0].Color[1]);
            Assert.Equal(0, scene.CustomTiles[0].getPixel(0, 0));
        }
    }
}
