/*
 * Exercises Project end to end: saving and reloading proj.xml, adding and removing scenes and
 * images with the renumbering this causes, finding scenes whose CRCs clash, the messages
 * UICheckForCompile builds, and the script compile writes to RomName plus ".pal.ini". Each test
 * starts from TestData.TwoScenes, whose two images differ in each of the first 384 tiles. Scene
 * CRCs therefore match only when the included tiles are moved onto identical bytes.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace color_it_gui.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void SaveThenLoadKeepsTheProject()
        {
            string dir = TestData.NewDir();
            Project proj = TestData.TwoScenes(dir);
            SceneField level = proj.SceneList[2];
            Palette pal = level.createPalette();
            // unchecked lets an ARGB literal above int.MaxValue be stored as a negative int.
            pal.Color[2] = unchecked((int)0xFF102030);
            level.Palettes.Add(pal);
            // The custom tile copies the 16 bytes of tile 7 of the level image, which Vram(1)
            // fills with 8, so the saved pixel data is not all zero.
            level.CustomTiles.Add(level.createCustomTile(proj.DumpList[1].VramData, 7));
            level.Tiles[9].PaletteNo = 1;
            level.Tiles[9].CustomTileNo = 0;
            proj.RomName = "GAME";
            proj.AddColorItPrefix = false;
            proj.save();
            Assert.False(proj.Modified);

            // A fresh Project read from the same file; every assertion below compares it with what
            // was set before saving.
            Project loaded = new Project(Path.Combine(dir, "proj.xml"));
            Assert.Equal("0-2", loaded.CrcList[0].rangeToText());
            // File names come back relative to the project folder, because TwoScenes saved the
            // project before adding the images.
            Assert.Equal(new[] { "title.sgm", "level.sgm" }, loaded.DumpList.Select(d => d.FileName));
            Assert.Equal(new[] { 1, 2 }, loaded.DumpList.Select(d => d.SceneNo));
            Assert.Equal(proj.DumpList[1].VramData, loaded.DumpList[1].VramData);
            Assert.Equal(new[] { "Default", "Title", "Level" }, loaded.SceneList.Select(s => s.Name));
            SceneField scene = loaded.SceneList[2];
            Assert.Equal(new[] { "Default", "Palette 1" }, scene.Palettes.Select(p => p.Name));
            Assert.Equal(pal.Color, scene.Palettes[1].Color);
            Assert.Equal(level.CustomTiles[0].PixelData, scene.CustomTiles[0].PixelData);
            Assert.Equal(1, scene.Tiles[9].PaletteNo);
            Assert.Equal(0, scene.Tiles[9].CustomTileNo);
            // Tile 8 was never given a custom tile, so -1 marks "none" after the round trip.
            Assert.Equal(-1, scene.Tiles[8].CustomTileNo);
            Assert.Equal("GAME", loaded.RomName);
            Assert.False(loaded.AddColorItPrefix);
            // The loaded CRC entries point back to the project that owns them.
            Assert.Same(loaded, loaded.CrcList[0].Proj);
        }

        [Fact]
        public void AddSceneBasedOnAnotherCopiesIt()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            SceneField title = proj.SceneList[1];
            title.Palettes[0].Name = "Mine";
            title.CustomTiles.Add(title.createCustomTile());
            title.Tiles[4].CustomTileNo = 0;
            // The last argument names the scene to copy. Copy becomes scene 3 with BasedOnNo 1 and
            // holds copies of Title's palettes, custom tiles and tile attributes.
            proj.addScene("Copy", 0, 1);
            SceneField copy = proj.SceneList[3];
            Assert.Equal(1, copy.BasedOnNo);
            Assert.Equal("Mine", copy.Palettes[0].Name);
            Assert.Single(copy.CustomTiles);
            Assert.Equal(0, copy.Tiles[4].CustomTileNo);
            // Changing the copy must leave Title untouched, which shows the tiles and palettes
            // were duplicated and not shared.
            copy.Tiles[4].CustomTileNo = -1;
            copy.Palettes[0].Color[0] = 5;
            Assert.Equal(0, title.Tiles[4].CustomTileNo);
            Assert.NotEqual(5, title.Palettes[0].Color[0]);
        }

        [Fact]
        public void RemoveSceneUnlinksAndRenumbers()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            // The scenes are now Default, Title, Level, Copy (based on 2) and Copy2 (based on 3).
            proj.addScene("Copy", 0, 2);
            proj.addScene("Copy2", 0, 3);
            // Removing Title unlinks title.sgm (-1) and moves every later number down by one:
            // level.sgm goes from 2 to 1, Copy's base from 2 to 1, Copy2's base from 3 to 2.
            proj.removeScene(proj.SceneList[1]);
            Assert.Equal(new[] { -1, 1 }, proj.DumpList.Select(d => d.SceneNo));
            Assert.Equal(new[] { 1, 2 }, proj.SceneList.Skip(2).Select(s => s.BasedOnNo));
            // Removing Level, now scene 1, unlinks level.sgm and also Copy, which was based on it.
            // Copy2's base drops from 2 to 1.
            proj.removeScene(proj.SceneList[1]);
            Assert.Equal(new[] { -1, -1 }, proj.DumpList.Select(d => d.SceneNo));
            Assert.Equal(new[] { -1, 1 }, proj.SceneList.Skip(1).Select(s => s.BasedOnNo));
            proj.removeDump(proj.DumpList[0]);
            Assert.Single(proj.DumpList);
            // Removing an image counts as a change to the project.
            Assert.True(proj.Modified);
        }

        [Fact]
        public void CheckCompatibilityFindsScenesWithTheSameCrc()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            // With tiles 0-2 included, the two images hash different bytes (tile t holds t in one
            // and t + 1 in the other), so no scenes clash.
            Assert.Empty(proj.checkCompatibility());
            for (int i = 0; i < 3; i++) proj.CrcList[0].TileIncluded[i] = false;
            proj.CrcList[0].TileIncluded[384] = true; // past the tile data: zero in both images
            List<SceneField> clash = proj.checkCompatibility();
            Assert.Equal(new[] { "Level", "Title" }, clash.Select(s => s.Name));
        }

        [Fact]
        public void UICheckForCompileExplainsWhatIsMissing()
        {
            Project proj = new Project();
            // A project with no images gets a message. Null is returned once the project has
            // images in scenes and a ROM name, as the next two lines show.
            Assert.StartsWith("Your project is empty", proj.UICheckForCompile());
            proj = TestData.TwoScenes(TestData.NewDir());
            proj.RomName = "GAME";
            Assert.Null(proj.UICheckForCompile());
            // Moving the CRC onto the zero-filled tile 384 gives Title and Level the same CRC. The
            // message starts with the CRC number and lists each clashing scene on a "- " line.
            proj.CrcList[0].TileIncluded[384] = true;
            for (int i = 0; i < 3; i++) proj.CrcList[0].TileIncluded[i] = false;
            string clash = proj.UICheckForCompile();
            Assert.StartsWith("With CRC 0 ", clash);
            Assert.Contains("- Level", clash);
            Assert.Contains("- Title", clash);
            // With no tile included, the message names the empty CRC instead.
            proj.CrcList[0].TileIncluded[384] = false;
            Assert.StartsWith("CRC 0 has no tile included", proj.UICheckForCompile());
        }

        [Fact]
        public void UICheckForCompileFindsImagesOfOneSceneThatDiffer()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            proj.RomName = "GAME";
            // Both images now sit in scene 1, while other.sgm alone makes up scene 2.
            proj.DumpList[1].SceneNo = 1;
            proj.addDump(TestData.Vba(Path.Combine(proj.getDirectory(), "other.sgm"), TestData.Vram(5)));
            proj.DumpList[2].SceneNo = 2;
            string message = proj.UICheckForCompile();
            // Seeds 0 and 1 make title.sgm and level.sgm differ in every tile, yet only the CRC
            // tiles 0-2 are listed, so the check compares only the included tiles.
            Assert.Contains("the following tiles differ in several images used: 0-2.", message);
            Assert.Contains("- title.sgm", message);
        }

        [Fact]
        public void CompileWritesTheScript()
        {
            string dir = TestData.NewDir();
            Project proj = TestData.TwoScenes(dir);
            SceneField title = proj.SceneList[1];
            Palette pal = title.createPalette();
            pal.Color[0] = unchecked((int)0xFF112233);
            title.Palettes.Add(pal);
            // Tiles 0-2 and 5 take palette 1 while 3-4 keep palette 0, so the tile rules below
            // split into four runs.
            for (int i = 0; i < 3; i++) title.Tiles[i].PaletteNo = 1;
            title.Tiles[5].PaletteNo = 1;
            CustomTile tile = title.createCustomTile();
            tile.PixelData[0] = 0xA5;
            title.CustomTiles.Add(tile);
            title.Tiles[6].CustomTileNo = 0;
            // Tile 7 joins the CRC apart from 0-2, which gives a second addTileCrc line.
            proj.CrcList[0].TileIncluded[7] = true;
            proj.RomName = "GAME";
            proj.compile();

            // compile writes the script into the project folder, named after RomName.
            string[] lines = File.ReadAllLines(Path.Combine(dir, "GAME.pal.ini"));
            int titleCrc = proj.DumpList[0].computeCrc(), levelCrc = proj.DumpList[1].computeCrc();
            // The expected script starts with an Init block of CRC tile ranges and a Default
            // section covering tiles 0-383. It then has a section for each scene's image, headed
            // by that image's CRC in eight lowercase hex digits. Colour 0xFF112233 is written as
            // 0x332211: the alpha is dropped and the red and blue bytes swap. A single tile such
            // as 5 gets a rule with no end tile, and custom tile 0's 16 bytes appear as hex.
            Assert.Equal(new[] {
                "Init:",
                "    ColorIt.addTileCrc 0, 2",
                "    ColorIt.addTileCrc 7, 7",
                "[Default]:",
                "    ColorIt.setPalette 0, 0xffffff, 0xaaaaaa, 0x555555, 0x0",
                "    ColorIt.addTileRule 0, 383, 0",
                "    End",
                "",
                "[" + titleCrc.ToString("x8") + "]:",
                "    ColorIt.setPalette 0, 0xffffff, 0xaaaaaa, 0x555555, 0x0",
                "    ColorIt.setPalette 1, 0x332211, 0xaaaaaa, 0x555555, 0x0",
                "    ColorIt.addTileRule 0, 2, 1",
                "    ColorIt.addTileRule 3, 4, 0",
                "    ColorIt.addTileRule 5, 1",
                "    ColorIt.addTileRule 6, 383, 0",
                "    ColorIt.setTilesetData 0, \"a5000000000000000000000000000000\"",
                "    ColorIt.setTile 6, 6, 0",
                "    End",
                "",
                "[" + levelCrc.ToString("x8") + "]:",
            }, lines.Take(20));

            // Without the prefix, every command loses its leading "ColorIt.".
            proj.AddColorItPrefix = false;
            proj.compile();
            Assert.Equal("    addTileCrc 0, 2", File.ReadAllLines(Path.Combine(dir, "GAME.pal.ini"))[1]);
        }

        [Fact]
        public void CompileFillsCrcHeadersToEightDigits()
        {
            string dir = TestData.NewDir();
            Project proj = TestData.TwoScenes(dir);
            proj.RomName = "GAME";
            bool[] included = proj.CrcList[0].TileIncluded;
            // Tries single-tile CRC sets (tile 0, then 1, then 2 and so on) until the first
            // image's CRC falls below 0x10000000, that is, until its top hex digit is 0. The first
            // check still uses the tiles 0-2 that TwoScenes set.
            for (int tile = 0; (uint)proj.DumpList[0].computeCrc() >= 0x10000000u; tile++)
            {
                System.Array.Clear(included, 0, included.Length);
                included[tile] = true;
            }
            proj.compile();
            // The header must keep that leading zero, so a CRC such as 0x0abc1234 appears as
            // [0abc1234] and not as [abc1234].
            string header = "[" + proj.DumpList[0].computeCrc().ToString("x8") + "]:";
            Assert.StartsWith("[0", header);
            Assert.Contains(header, File.ReadAllLines(Path.Combine(dir, "GAME.pal.ini")));
        }
    }
}
