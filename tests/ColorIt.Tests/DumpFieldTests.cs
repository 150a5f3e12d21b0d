/*
 * Loads built-up Vba and HeigBoy save states into a project and checks the VRAM, I/O registers,
 * OAM and cartridge title that each DumpField exposes. It also checks how computeCrc chains CRC-32
 * over the tiles its CRC entry includes.
 */
using System.IO;
using Xunit;

namespace color_it_gui.Tests
{
    public class DumpFieldTests
    {
        /// <summary>
        /// Runs once with the GBA flag clear and once with it set. With the flag set, extra bytes
        /// come before VRAM, and the loader still has to reach the same VRAM.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void VbaStateGivesVramRegistersAndRomName(bool gbaMode)
        {
            string dir = TestData.NewDir();
            Project proj = new Project();
            byte[] vram = TestData.Vram(7);
            proj.addDump(TestData.Vba(Path.Combine(dir, "a.sgm"), vram, "ZELDA", 0x83, gbaMode));
            DumpField dump = proj.DumpList[0];
            Assert.Equal(vram, dump.VramData);
            Assert.Equal(0x83, dump.RegData[0x40]);
            // Vba writes the LCDC byte and then 1 to 6 as registers 0x40 to 0x46, so register 0x46
            // reads 6.
            Assert.Equal(6, dump.RegData[0x46]);
            // The shade bytes 0,1,2,3 pack two bits each, lowest first: 0 + 1*4 + 2*16 + 3*64 =
            // 0xE4. In the same way 3,2,1,0 give 0x1B and 1,1,2,2 give 0xA5.
            Assert.Equal(0xE4, dump.RegData[0x47]);
            Assert.Equal(0x1B, dump.RegData[0x48]);
            Assert.Equal(0xA5, dump.RegData[0x49]);
            Assert.StartsWith("ZELDA", proj.SuggestedRomName);
        }

        [Fact]
        public void HeigBoyStateGivesVramRegistersAndOam()
        {
            string dir = TestData.NewDir();
            Project proj = new Project();
            byte[] vram = TestData.Vram(3), regs = new byte[256], oam = new byte[256];
            regs[0x40] = 0x91; regs[0x47] = 0x1B; oam[5] = 42;
            proj.addDump(TestData.HeigBoy(Path.Combine(dir, "a.hbs"), vram, regs, oam));
            DumpField dump = proj.DumpList[0];
            Assert.Equal(vram, dump.VramData);
            Assert.Equal(regs, dump.RegData);
            Assert.Equal(oam, dump.OamData);
        }

        [Fact]
        public void ComputeCrcChainsTheIncludedTiles()
        {
            Project proj = TestData.TwoScenes(TestData.NewDir());
            DumpField dump = proj.DumpList[0];
            // Dropping tile 1 and adding tile 300 makes the included set 0, 2, 300. The loop below
            // chains these in ascending order, 16 bytes per tile, starting from 0.
            proj.CrcList[0].TileIncluded[1] = false;
            proj.CrcList[0].TileIncluded[300] = true;
            uint crc = 0;
            foreach (int tile in new[] { 0, 2, 300 })
                crc = Utils.crc32(crc, dump.VramData, tile * 16, 16);
            Assert.Equal((int)crc, dump.computeCrc());
            Assert.Equal(dump.computeCrc(), dump.Scene.computeCrc());
        }
    }
}
