using System;
using System.IO;

namespace color_it_gui
{
    /**
     * Helpers shared by the project, the dumps and the renderers.
     */
    public static class Utils
    {
        private static uint[] crcTable;

        /**
         * Range definition of the true indexes. For example, 1-3,5,9 ("" when none)
         */
        public static String rangeToText(Boolean[] tiles)
        {
            String txt = "";
            for (int i = 0; i < tiles.Length; )
            {
                if (!tiles[i])
                {
                    i++;
                    continue;
                }
                int end = i + 1;
                while (end < tiles.Length && tiles[end]) end++;
                txt += (txt.Length > 0 ? "," : "") + i + (end - 1 > i ? "-" + (end - 1) : "");
                i = end;
            }
            return txt;
        }

        /**
         * Inverse of rangeToText: 512 tiles, throws when the text is malformed
         */
        public static Boolean[] rangeFromText(String txt)
        {
            Boolean[] tiles = new Boolean[512];
            if (txt.Trim().Length == 0)
                return tiles;
            foreach (String part in txt.Split(','))
            {
                String[] bounds = part.Split('-');
                int lo, hi;
                if (bounds.Length > 2 || !int.TryParse(bounds[0].Trim(), out lo)
                    || !int.TryParse(bounds[bounds.Length - 1].Trim(), out hi) || lo > hi)
                    throw new FormatException("Invalid range '" + part.Trim() + "': write tiles as 1-3,5,9.");
                if (hi >= tiles.Length)
                    throw new FormatException("Tile " + hi + " is out of range (0-" + (tiles.Length - 1) + ").");
                for (int i = lo; i <= hi; i++)
                    tiles[i] = true;
            }
            return tiles;
        }

        /**
         * CRC-32 (IEEE, as zlib's crc32()) of data, continued from crc (start with 0)
         */
        public static uint crc32(uint crc, byte[] data, int offset, int length)
        {
            if (crcTable == null)
            {
                uint[] table = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++)
                        c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
                    table[n] = c;
                }
                crcTable = table;
            }
            crc = ~crc;
            for (int i = offset; i < offset + length; i++)
                crc = crcTable[(crc ^ data[i]) & 0xff] ^ (crc >> 8);
            return ~crc;
        }

        /**
         * Game Boy 2bpp tiles (16 bytes a tile) to one byte a pixel (64 a tile)
         */
        public static byte[] decompressGbTiles(byte[] data)
        {
            byte[] pixels = new byte[data.Length / 16 * 64];
            for (int i = 0; i < pixels.Length; i++)
            {
                int row = i / 8 * 2, bit = 7 - i % 8;
                pixels[i] = (byte)(((data[row] >> bit) & 1) | (((data[row + 1] >> bit) & 1) << 1));
            }
            return pixels;
        }

        /**
         * One byte a pixel (64 a tile) to Game Boy 2bpp tiles (16 bytes a tile)
         */
        public static byte[] compressGbTiles(byte[] pixels)
        {
            byte[] data = new byte[pixels.Length / 64 * 16];
            for (int i = 0; i < pixels.Length; i++)
            {
                int row = i / 8 * 2, bit = 7 - i % 8;
                data[row] |= (byte)((pixels[i] & 1) << bit);
                data[row + 1] |= (byte)(((pixels[i] >> 1) & 1) << bit);
            }
            return data;
        }

        /**
         * Shade of each colour number in a palette register such as BGP
         */
        public static int[] translatePalette(byte register)
        {
            int[] shades = new int[4];
            for (int i = 0; i < 4; i++)
                shades[i] = (register >> (2 * i)) & 3;
            return shades;
        }

        /**
         * Path of a file relative to the project's folder when it lies in it (see Project.GetFileName)
         */
        public static String relativizePath(Project proj, String path)
        {
            if (proj.Unnamed)
                return path;
            String dir = Path.GetFullPath(Path.Combine(proj.getDirectory(), ".")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            String full = Path.GetFullPath(path);
            if (full.StartsWith(dir))
                return full.Substring(dir.Length);
            return path;
        }
    }
}
