/*
 * Tests the Utils helpers: parsing and printing tile-range text, CRC-32, conversion between packed
 * 2bpp tiles and one byte per pixel, reading a palette register, and making paths relative to the
 * project folder.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace color_it_gui.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void RangeTextGoesBothWays()
        {
            // Spaces are ignored and the result has 512 entries, one per tile. Printing joins
            // consecutive tiles into a-b runs.
            bool[] tiles = Utils.rangeFromText(" 1-3, 5,9,511");
            Assert.Equal(512, tiles.Length);
            Assert.Equal("1-3,5,9,511", Utils.rangeToText(tiles));
            // Blank text yields no tiles and prints as an empty string; a shorter array prints its
            // true entries in the same way.
            Assert.Equal("", Utils.rangeToText(Utils.rangeFromText("  ")));
            Assert.Equal("0", Utils.rangeToText(new[] { true, false }));
        }

        [Theory]
        [InlineData("1-")]
        [InlineData("a")]
        [InlineData("3-1")]
        [InlineData("1,,2")]
        [InlineData("512")]
        public void BadRangeTextThrowsAMessage(string text)
        {
            // Each case throws with a non-empty message: a dangling dash, a non-number, a reversed
            // range, an empty item, and tile 512, which is past the last tile, 511.
            Exception ex = Assert.ThrowsAny<Exception>(() => Utils.rangeFromText(text));
            Assert.NotEmpty(ex.Message);
        }

        [Fact]
        public void Crc32IsZlibsAndContinues()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            // 0xCBF43926 is the standard CRC-32 check value for "123456789". Feeding the CRC of
            // the first 4 bytes back in for the other 5 gives the same value, which is how
            // computeCrc chains tiles.
            Assert.Equal(0xCBF43926u, Utils.crc32(0, data, 0, 9));
            Assert.Equal(0xCBF43926u, Utils.crc32(Utils.crc32(0, data, 0, 4), data, 4, 5));
        }

        [Fact]
        public void TwoBppTilesAgreeWithCustomTile()
        {
            CustomTile tile = new CustomTile("t");
            // (x * 3 + y) & 3 spreads all four colours over the tile.
            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 8; x++)
                    tile.setPixel(x, y, (x * 3 + y) & 3);
            // Unpacking one 16-byte tile gives 64 pixels in row order, and packing them again
            // returns the same bytes.
            byte[] pixels = Utils.decompressGbTiles(tile.PixelData);
            Assert.Equal(64, pixels.Length);
            for (int y = 0; y < 8; y++)
                for (int x = 0; x < 8; x++)
                    Assert.Equal(tile.getPixel(x, y), pixels[y * 8 + x]);
            Assert.Equal(tile.PixelData, Utils.compressGbTiles(pixels));
        }

        [Fact]
        public void TranslatePaletteReadsTwoBitsAColour()
        {
            // Colour 0 comes from the lowest two bits: 0xE4 is 11 10 01 00 in binary, which read
            // from the right gives 0, 1, 2, 3.
            Assert.Equal(new[] { 0, 1, 2, 3 }, Utils.translatePalette(0xE4));
            Assert.Equal(new[] { 3, 2, 1, 0 }, Utils.translatePalette(0x1B));
        }

        [Fact]
        public void RelativizePathOnlyInsideTheProjectFolder()
        {
            string dir = TestData.NewDir();
            Project proj = new Project();
            string inside = Path.Combine(dir, "sub", "a.sgm");
            // An unsaved project has no folder, so the path comes back unchanged.
            Assert.Equal(inside, Utils.relativizePath(proj, inside));
            proj.saveAs(Path.Combine(dir, "p.xml"));
            Assert.Equal(Path.Combine("sub", "a.sgm"), Utils.relativizePath(proj, inside));
            string outside = Path.Combine(Path.GetTempPath(), "b.sgm");
            Assert.Equal(outside, Utils.relativizePath(proj, outside));
            // GetFileName turns the relative path back into the full one.
            Assert.Equal(inside, proj.GetFileName(Utils.relativizePath(proj, inside)));
        }
    }
}
