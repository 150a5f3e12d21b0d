using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Drawing.Imaging;

namespace color_it_gui
{
    /// <summary>
    /// A SceneField represents a scene that palettes and custom tile info is attached to.
    /// </summary>
    public class SceneField : ICloneable
    {
        /// <summary>
        /// The palettes of this scene.
        /// </summary>
        public List<Palette> Palettes = new List<Palette>();
        /// <summary>
        /// The custom tiles of this scene.
        /// </summary>
        public List<CustomTile> CustomTiles = new List<CustomTile>();
        /// <summary>
        /// Attributes of the 384 VRAM tiles.
        /// </summary>
        public Tile[] Tiles = new Tile[12 * 32];
        /// <summary>
        /// The CRC of this scene.
        /// </summary>
        public CRCField Crc {
            // Looked up on every access, so Proj must be set and CrcNo must be a valid CrcList
            // index.
            get { return Proj.CrcList[CrcNo]; }
        }
        /// <summary>
        /// CRC index of this scene.
        /// </summary>
        public int CrcNo = 0;
        /// <summary>
        /// Name of this scene.
        /// </summary>
        public string Name = "";
        /// <summary>
        /// Scene no. that this scene is based on.
        /// </summary>
        public int BasedOnNo = 0;
        /// <summary>
        /// Parent project object.
        /// </summary>
        public Project Proj = null;

        /// <summary>
        /// BasedOnNo is not read from the element and stays 0.
        /// </summary>
        public SceneField(Project proj, XmlElement el)
        {
            int tileNo = 0;
            Proj = proj;
            Name = el.GetAttribute("name");
            CrcNo = int.Parse(el.GetAttribute("crcNo"));

            // Every child is cast to XmlElement, so comment or whitespace nodes here would throw.
            foreach (XmlElement subel in el.ChildNodes)
            {
                //Read palettes
                if (subel.Name == "palettes")
                {
                    foreach (XmlElement paletteEl in subel.ChildNodes)
                    {
                        Palettes.Add(new Palette(paletteEl));
                    }
                }

                //Read tile info
                if (subel.Name == "tiles")
                {
                    foreach (XmlElement tileEl in subel.ChildNodes)
                    {
                        // More than 384 tile elements overflow Tiles and throw.
                        Tiles[tileNo++] = new Tile(tileEl);
                    }
                }

                //Read customtiles
                if (subel.Name == "customtiles")
                {
                    foreach (XmlElement ctEl in subel.ChildNodes)
                    {
                        CustomTiles.Add(new CustomTile(ctEl));
                    }
                }
            }

            //Add any missing tiles
            while (tileNo < Tiles.Length) Tiles[tileNo++] = new Tile();
        }

        /// <summary>
        /// With basedOnSceneNo -1, the scene starts blank on crcNo. Otherwise crcNo is ignored, the
        /// CRC comes from the base scene, and tiles, palettes and custom tiles are deep-copied, so
        /// later edits do not reach the base.
        /// </summary>
        public SceneField(Project proj, string name, int crcNo, int basedOnSceneNo)
        {
            BasedOnNo = basedOnSceneNo;
            Name = name;
            Proj = proj;
            if (BasedOnNo == -1)
            {
                CrcNo = crcNo;

                for (int i = 0; i < Tiles.Length; i++)
                {
                    Tiles[i] = new Tile();
                }
            }
            else
            {
                SceneField scene = proj.SceneList[basedOnSceneNo];
                CrcNo = scene.CrcNo;

                for (int i = 0; i < Tiles.Length; i++)
                {
                    Tiles[i] = (Tile)scene.Tiles[i].Clone();
                }

                foreach (Palette palette in scene.Palettes)
                {
                    Palettes.Add((Palette)palette.Clone());
                }
                foreach (CustomTile ct in scene.CustomTiles)
                {
                    CustomTiles.Add((CustomTile)ct.Clone());
                }
            }
        }

        /// <summary>
        /// Dump the scene as an XML fragment.
        /// </summary>
        public XmlElement exportTo(XmlDocument doc)
        {
            XmlElement el = doc.CreateElement("scene");
            el.SetAttribute("name", Name);
            el.SetAttribute("crcNo", CrcNo.ToString());

            XmlElement palettesEl = doc.CreateElement("palettes");
            foreach (Palette palette in Palettes)
                palettesEl.AppendChild(palette.exportTo(doc));
            el.AppendChild(palettesEl);

            XmlElement ctsEl = doc.CreateElement("customtiles");
            foreach (CustomTile ct in CustomTiles)
                ctsEl.AppendChild(ct.exportTo(doc));
            el.AppendChild(ctsEl);

            XmlElement tilesEl = doc.CreateElement("tiles");
            foreach (Tile tile in Tiles)
                tilesEl.AppendChild(tile.exportTo(doc));
            el.AppendChild(tilesEl);

            return el;
        }

        /// <summary>
        /// Create a new palette.
        /// </summary>
        public Palette createPalette()
        {
            // Numbered from the count before adding, so callers add it afterwards. With one
            // palette present, the new one is "Palette 1".
            return new Palette("Palette " + Palettes.Count);
        }

        /// <summary>
        /// Create a new custom tile.
        /// </summary>
        public CustomTile createCustomTile()
        {
            return new CustomTile("Tile " + CustomTiles.Count);
        }

        /// <summary>
        /// Create a new custom tile from existing vram data during dump.
        /// </summary>
        public CustomTile createCustomTile(byte[] vramData, int tileNo)
        {
            CustomTile tile = createCustomTile();
            for (int i = 0; i < 16; i++)
            {
                // Each VRAM tile takes 16 bytes, so tile 7 copies bytes 112 to 127.
                tile.PixelData[i] = vramData[tileNo * 16 + i];
            }
            return tile;
        }
        
        /// <summary>
        /// Obtain a tile data array of custom tiles of this scene from vram data.
        /// </summary>
        public byte[] customTilesAsPixelArray()
        {
            return customTilesAsPixelArray(CustomTiles);
        }

        /// <summary>
        /// Obtain a tile data array of custom tiles of this scene from vram data.
        /// </summary>
        public static byte[] customTilesAsPixelArray(List<CustomTile> customTiles)
        {
            // Each decompressed tile takes 64 bytes of the result, so three custom tiles give 192
            // bytes.
            byte[] vram = new byte[customTiles.Count * 64];
            int vramOffset = 0;

            foreach (CustomTile ct in customTiles)
            {
                byte[] tile = Utils.decompressGbTiles(ct.PixelData);
                tile.CopyTo(vram, vramOffset);
                vramOffset += 64;
            }
            return vram;
        }

        /// <summary>
        /// Obtain a list of associated DumpFields with this scene.
        /// </summary>
        public List<DumpField> getAssociatedDumps()
        {
            List<DumpField> ds = new List<DumpField>();
            foreach (DumpField d in Proj.DumpList)
            {
                // Matches by reference, not by name or number.
                if (d.Scene == this) ds.Add(d);
            }
            return ds;
        }

        /// <summary>
        /// Compute the CRC for this scene.
        /// </summary>
        public int computeCrc()
        {
            List<DumpField> ds = getAssociatedDumps();
            // Uses the first associated dump and throws ArgumentOutOfRangeException when no dump
            // uses this scene.
            return ds[0].computeCrc();
        }

        /// <summary>
        /// Obtain palette at tile no.
        /// </summary>
        public int[] getPalette(int tileNo)
        {
            int paletteNo = Tiles[tileNo].PaletteNo;
            return Palettes[paletteNo].Color;
        }

        /// <summary>
        /// Obtain custom tile no at tile no.
        /// </summary>
        public int getCustomTileNo(int tileNo)
        {
            return Tiles[tileNo].CustomTileNo;
        }

        /// <summary>
        /// Remove a palette.
        /// </summary>
        public void removePalette(int paletteNo)
        {
            foreach (Tile tile in Tiles)
            {
                // Tiles on the removed palette fall back to palette 0. Higher numbers shift down
                // by one so they keep pointing at the same palette.
                if (tile.PaletteNo == paletteNo) tile.PaletteNo = 0;
                else if (tile.PaletteNo > paletteNo) tile.PaletteNo--;
            }
            Palettes.RemoveAt(paletteNo);
        }

        /// <summary>
        /// Remove a custom tile.
        /// </summary>
        public void removeCustomTile(int tileNo)
        {
            foreach (Tile tile in Tiles)
            {
                // -1 marks a tile with no custom tile. Higher numbers shift down to follow the
                // removal.
                if (tile.CustomTileNo == tileNo) tile.CustomTileNo = -1;
                else if (tile.CustomTileNo > tileNo) tile.CustomTileNo--;
            }
            CustomTiles.RemoveAt(tileNo);
        }

        /// <summary>
        /// Check whether the VRAM contents of all tiles are consistent.
        /// </summary>
        public bool checkCompatibility(out bool[] invalid)
        {
            // Covers all 512 CRC tile slots, more than the 384 in Tiles. The default scene always
            // passes.
            invalid = new bool[512];
            if (isDefault()) return true;

            List<DumpField> dumps = getAssociatedDumps();
            bool allClear = true;

            for (int i = 0; i < 512; i++)
            {
                if (Crc.TileIncluded[i])
                {
                    // The first dump's 16 bytes are the reference for that tile. Any included tile
                    // needs at least one associated dump.
                    uint crc = Utils.crc32(0, dumps[0].VramData, i * 16, 16);
                    foreach (DumpField d in dumps)
                        if (Utils.crc32(0, d.VramData, i * 16, 16) != crc)
                        {
                            invalid[i] = true;
                            allClear = false;
                        }
                }
            }

            return allClear;
        }

        /// <summary>
        /// Check whether the VRAM contents of all tiles are consistent.
        /// </summary>
        public bool checkCompatibility()
        {
            bool[] invalid;
            return checkCompatibility(out invalid);
        }

        public object Clone()
        {
            // The lists and the array are replaced with deep copies. Proj stays shared.
            SceneField scene = (SceneField)this.MemberwiseClone();
            scene.Palettes = new List<Palette>();
            foreach (Palette palette in Palettes)
                scene.Palettes.Add((Palette)palette.Clone());
            scene.CustomTiles = new List<CustomTile>();
            foreach (CustomTile ct in CustomTiles)
                scene.CustomTiles.Add((CustomTile)ct.Clone());
            scene.Tiles = new Tile[Tiles.Length];
            for (int i = 0; i < Tiles.Length; i++)
                scene.Tiles[i] = (Tile)Tiles[i].Clone();
            return scene;
        }

        public object CloneTo(Project pj)
        {
            SceneField scene = (SceneField)Clone();
            // CrcNo is kept, so it must also be a valid index in pj.CrcList.
            scene.Proj = pj;
            return scene;
        }

        public bool isDefault()
        {
            // Scene 0 of the project is the default scene, compared by reference.
            return this == Proj.SceneList[0];
        }

        public bool isIncluded()
        {
            return getAssociatedDumps().Count > 0 && !isDefault();
        }

        /// <summary>
        /// Represents a tile property object.
        /// </summary>
        public class Tile : ICloneable
        {
            /// <summary>
            /// Palette no.
            /// </summary>
            public int PaletteNo = 0;
            /// <summary>
            /// Custom tile no.
            /// </summary>
            public int CustomTileNo = -1;

            public Tile()
            {
            }

            public Tile(XmlElement el)
            {
                PaletteNo = int.Parse(el.GetAttribute("palette"));
                CustomTileNo = int.Parse(el.GetAttribute("customtile"));
            }

            public XmlElement exportTo(XmlDocument doc)
            {
                XmlElement tileEl = doc.CreateElement("tile");
                tileEl.SetAttribute("palette", PaletteNo.ToString());
                tileEl.SetAttribute("customtile", CustomTileNo.ToString());

                return tileEl;
            }

            public object Clone()
            {
                // A shallow copy is complete, because Tile holds only ints.
                return this.MemberwiseClone();
            }
        }
    }
}
