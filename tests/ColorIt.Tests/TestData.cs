/*
 * Writes throwaway save states and projects into new temporary folders. Vba builds a
 * gzip-compressed state and HeigBoy an uncompressed one made of length-prefixed blocks, both
 * wrapped around a given VRAM image. TwoScenes joins two such states into a saved project. The
 * assembly attribute runs all tests of this assembly one at a time.
 */
using System;
using System.IO;
using System.IO.Compression;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace color_it_gui.Tests
{
    /// <summary>
    /// Makes tiny save states in a temp folder, laid out as DumpField.ensureLoaded reads them.
    /// </summary>
    static class TestData
    {
        public static string NewDir()
        {
            // A GUID in the folder name gives each call its own folder.
            string dir = Path.Combine(Path.GetTempPath(), "colorit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>VRAM whose tile t is filled with byte (t + seed), so tiles differ between seeds.</summary>
        public static byte[] Vram(int seed)
        {
            byte[] vram = new byte[8192];
            // Only the first 0x1800 bytes (384 tiles) are filled; the rest, up to 8192, stays
            // zero, which the tests rely on when they include tile 384. Tile t holds (byte)(t +
            // seed), so tile 7 with seed 1 holds 8.
            for (int i = 0; i < 0x1800; i++) vram[i] = (byte)(i / 16 + seed);
            return vram;
        }

        public static string Vba(string path, byte[] vram, string title = "TETRIS", byte lcdc = 0x91, bool gbaMode = false)
        {
            MemoryStream raw = new MemoryStream();
            BinaryWriter w = new BinaryWriter(raw);
            // BinaryWriter writes an int as four little-endian bytes, so this value and the GBA
            // flag below take four bytes each.
            w.Write(0xA);
            byte[] name = new byte[15];
            // The title goes into a zero-filled 15-byte field; a longer title makes CopyTo throw.
            System.Text.Encoding.ASCII.GetBytes(title).CopyTo(name, 0);
            w.Write(name);
            w.Write(new byte[153]);
            w.Write(gbaMode ? 1 : 0);
            w.Write(new byte[5]);
            w.Write(new byte[] { lcdc, 1, 2, 3, 4, 5, 6 });
            w.Write(new byte[2 + 8]);
            w.Write(new byte[] { 0, 1, 2, 3, 3, 2, 1, 0, 1, 1, 2, 2 }); // BGP 0xE4, OBP0 0x1B, OBP1 0xA5
            // In GBA mode, 31042 more bytes come before VRAM, so the loader has to find VRAM at a
            // different offset.
            w.Write(new byte[726 + (gbaMode ? 31042 : 0)]);
            w.Write(vram);
            // The whole buffer is gzip-compressed into the file.
            using (FileStream fs = File.Create(path))
            using (GZipStream gz = new GZipStream(fs, CompressionMode.Compress))
                raw.WriteTo(gz);
            return path;
        }

        public static string HeigBoy(string path, byte[] vram, byte[] regs, byte[] oam)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                w.Write(System.Text.Encoding.ASCII.GetBytes("HBSSv1.0"));
                // Each block is an int count followed by that many bytes; the two zero-filled
                // blocks come before VRAM, the registers and OAM.
                w.Write(3); w.Write(new byte[3]);
                w.Write(2); w.Write(new byte[2]);
                w.Write(vram.Length); w.Write(vram);
                w.Write(regs.Length); w.Write(regs);
                w.Write(oam.Length); w.Write(oam);
            }
            return path;
        }

        /// <summary>A saved project with two images in scenes "Title" and "Level"; CRC tiles 0-2.</summary>
        public static Project TwoScenes(string dir)
        {
            Project proj = new Project();
            // Saving first gives the project a folder, so the images added next get names relative
            // to it.
            proj.saveAs(Path.Combine(dir, "proj.xml"));
            proj.addDump(Vba(Path.Combine(dir, "title.sgm"), Vram(0)));
            proj.addDump(Vba(Path.Combine(dir, "level.sgm"), Vram(1)));
            proj.addScene("Title", 0, -1);
            proj.addScene("Level", 0, -1);
            // The scene numbers are 1 and 2 because scene 0 is Default.
            proj.DumpList[0].SceneNo = 1;
            proj.DumpList[1].SceneNo = 2;
            for (int i = 0; i < 3; i++) proj.CrcList[0].TileIncluded[i] = true;
            return proj;
        }
    }
}
