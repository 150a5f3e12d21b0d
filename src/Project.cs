/*
 * Holds a whole project's configuration: CRC tile sets, image dumps, scenes and ROM naming
 * settings. It moves this between an XML file, the editing UI and a compiled ".pal.ini" script.
 * The loading constructor reads the root's four sections by position, and save writes them in that
 * same order; each field class writes its own element and keeps a back-reference to the project.
 * Scenes and dumps point to scenes and CRCs by list index, so removeScene renumbers those indices.
 * UICheckForCompile validates the project and returns a message before compile writes the script.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace color_it_gui
{
    /**
     * A project contains all the configuration.
     */
    public class Project : ICloneable
    {
        public List<DumpField> DumpList = new List<DumpField>();
        public List<CRCField> CrcList = new List<CRCField>();
        public List<SceneField> SceneList = new List<SceneField>();
        public String RomName = "";
        public Boolean AddColorItPrefix = true;
        public String SuggestedRomName = "";
        public Boolean Modified;
        private String FileName;
        /// <summary>
        /// True for a project created without a path, so callers can tell that saveAs is needed.
        /// </summary>
        public Boolean Unnamed { get { return FileName.Length == 0; } }

        public Project() : this("")
        {
        }

        public Project(String fname)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver stops the loader from fetching external DTDs or entities that the
            // file references.
            doc.XmlResolver = null;
            FileName = fname;
            if (fname.Length > 0)
            {
                try
                {
                    doc.Load(fname);
                    // ChildNodes[0] is the XML declaration that save writes, so ChildNodes[1] is
                    // the project root. Its children are read by position in the crcs, dumps,
                    // scenes, settings order that save produces.
                    XmlNode crcs = doc.ChildNodes[1].ChildNodes[0];
                    XmlNode dumps = doc.ChildNodes[1].ChildNodes[1];
                    XmlNode scenes = doc.ChildNodes[1].ChildNodes[2];
                    XmlNode basicSettings = doc.ChildNodes[1].ChildNodes[3];
                    foreach (XmlElement crcEl in crcs.ChildNodes)
                    {
                        CrcList.Add(new CRCField(this, crcEl));
                    }
                    foreach (XmlElement sceneEl in scenes.ChildNodes)
                    {
                        SceneList.Add(new SceneField(this, sceneEl));
                    }
                    foreach (XmlElement dumpEl in dumps.ChildNodes)
                    {
                        DumpList.Add(new DumpField(this, dumpEl));
                    }
                    foreach (XmlElement setting in basicSettings.ChildNodes)
                    {
                        // Unknown setting names are ignored; an addColorItPrefix value that
                        // bool.Parse rejects throws and lands in the catch below.
                        if (setting.Name == "cartName")
                        {
                            RomName = setting.InnerText;
                        }
                        else if (setting.Name == "addColorItPrefix")
                        {
                            AddColorItPrefix = bool.Parse(setting.InnerText);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure partway leaves whatever lists were filled so far; the defaults
                    // below then fill any list that is still empty.
                    MessageBox.Show("Unable to load project file: " + ex.Message, "Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Guarantees at least one CRC and one scene, so compile's SceneList[0] and index
            // lookups have something to use even in a new project.
            if (CrcList.Count == 0)
                CrcList.Add(new CRCField() { Proj = this });
            if (SceneList.Count == 0)
                addScene("Default", 0, -1);
            // Reset after addScene set it, so a freshly loaded or new project starts unmodified.
            Modified = false;
        }

        public object Clone()
        {
            // The shallow copy keeps the scalars and FileName. The lists are replaced so the clone
            // shares none of them, and each element is cloned with its back-reference pointing at
            // the new project.
            Project proj = (Project)MemberwiseClone();
            proj.CrcList = new List<CRCField>();
            proj.DumpList = new List<DumpField>();
            proj.SceneList = new List<SceneField>();
            for (int i = 0; i < CrcList.Count; i++)
            {
                proj.CrcList.Add((CRCField)CrcList[i].CloneTo(proj));
            }
            for (int i = 0; i < DumpList.Count; i++)
            {
                proj.DumpList.Add((DumpField)DumpList[i].CloneTo(proj));
            }
            for (int i = 0; i < SceneList.Count; i++)
            {
                proj.SceneList.Add((SceneField)SceneList[i].CloneTo(proj));
            }
            return proj;
        }

        /**
         * Add a dump field using the name of a file
         */
        public void addDump(String name)
        {
            DumpList.Add(new DumpField(this, name));
            Modified = true;
        }
        

        private XmlElement exportValue(XmlDocument doc, String name, String value)
        {
            XmlElement el = doc.CreateElement(name);
            el.InnerText = value;
            return el;
        }

        /**
         * Save project to XML file
         */
        public void save()
        {
            XmlDocument doc = new XmlDocument();
            // The declaration becomes ChildNodes[0], which the constructor's fixed positions
            // depend on.
            XmlNode declaration = doc.CreateNode(XmlNodeType.XmlDeclaration, "", "");
            doc.AppendChild(declaration);
            XmlElement root = doc.CreateElement("project");
            XmlNode crcsNode, dumpsNode, scenesNode, basicSettingsNode;
            // The order of these four appends must match the indices read in the constructor.
            root.AppendChild(crcsNode = doc.CreateElement("crcs"));
            root.AppendChild(dumpsNode = doc.CreateElement("dumps"));
            root.AppendChild(scenesNode = doc.CreateElement("scenes"));
            root.AppendChild(basicSettingsNode = doc.CreateElement("settings"));
            doc.AppendChild(root);
            foreach (CRCField crc in CrcList)
            {
                crcsNode.AppendChild(crc.exportTo(doc));
            }
            foreach (DumpField dump in DumpList)
            {
                dumpsNode.AppendChild(dump.exportTo(doc));
            }
            foreach (SceneField scene in SceneList)
            {
                scenesNode.AppendChild(scene.exportTo(doc));
            }
            basicSettingsNode.AppendChild(exportValue(doc, "cartName", RomName));
            basicSettingsNode.AppendChild(exportValue(doc, "addColorItPrefix", AddColorItPrefix.ToString()));
            // Writes to the path given to the constructor or saveAs; Modified is cleared only if
            // the write returns without throwing.
            doc.Save(FileName);
            Modified = false;
        }
        public void saveAs(String fname)
        {
            // Changing the path also changes getDirectory, which GetFileName and compile use.
            FileName = fname;
            save();
        }

        /**
         * Add a scene to the project
         * @param crcNo index of the CRC requirement for this scene
         * @param basedOnSceneNo index of the scene used as source (-1 if none)
         */
        public void addScene(String name, int crcNo, int basedOnSceneNo)
        {
            SceneField scene = new SceneField(this, name, crcNo, basedOnSceneNo);
            SceneList.Add(scene);
            // Every new scene starts with one palette named "Default".
            scene.Palettes.Add(new Palette("Default"));
            Modified = true;
        }

        public Boolean UICheckForRomName()
        {
            // The dialog is shown only when no name is set. Cancelling returns false; after OK the
            // project is marked modified.
            if(RomName.Length == 0) {
                using (RomNameInput dlg = new RomNameInput(this)) {
                    if (dlg.ShowDialog() != DialogResult.OK) { 
                        return false;
                    }
                }
                Modified = true;
            }
            return true;
        }

        /**
         * Check if project can compile (UI response, not guaranteed to not crash)
         */
        public String UICheckForCompile()
        {
            // Checks run in a fixed order and return the first problem's message; null means every
            // check passed. crcNo numbers the CRCs from 0 for the message.
            int crcNo = 0;
            if (DumpList.Count == 0)
                return "Your project is empty. In order to compile it, you should at least add one image.";
            foreach (CRCField crc in CrcList)
            {
                // Empty range text means that CRC has no tile flagged.
                if (crc.rangeToText().Length == 0)
                    return "CRC " + crcNo + " has no tile included.\nCRC allows to determine which is the current scene and is computed on tiles that should be different on all scenes (else the CRC will be the same and a given scene will be used for multiple places).\nOf course, these tiles should not change for a given scene, so you must not include animated tiles for example.\nYou can use the dump editor and click on 'Include in CRC' to include tiles to make a CRC.";
                crcNo++;
            }
            List<SceneField> scenes = checkCompatibility();
            if (scenes.Count > 0)
            {
                // Conflicting scenes all share one CRC number, so the first one's number names it.
                String txt = "With CRC " + scenes[0].CrcNo + " including the tiles it does, the following scenes would give the same CRC:\n";
                foreach(SceneField scene in scenes)
                    txt += "    - " + scene.Name + "\n";
                return txt + "You have to add more tiles to the CRC in order to compile.";
            }
            foreach (SceneField scene in SceneList)
            {
                Boolean[] r;
                // r receives the tile flags that differ across the scene's images, shown as range
                // text.
                if (scene.isIncluded() && !scene.checkCompatibility(out r))
                {
                    String txt = "In the scene " + scene.Name + " with CRC " + scene.CrcNo + ", the following tiles differ in several images used: " + Utils.rangeToText(r) + ".\nThat means either you assigned an image to a wrong scene, or a tile in the scene is animated.\nPlease check the images included to this scene:\n";
                    foreach (DumpField dump in scene.getAssociatedDumps())
                        txt += "    - " + dump.FileName + "\n";
                    return txt + "A quick fix would be to exclude those tiles from the CRC.";
                }
            }
            // Runs last, so the name prompt appears only once everything else passes.
            if (!UICheckForRomName())
            {
                return "Cart name is missing.";
            }
            return null;
        }

        public String getDirectory()
        {
            return Path.GetDirectoryName(FileName);
        }
        public void compile()
        {
            // The script goes beside the project file and is named after RomName; "Game" gives
            // "Game.pal.ini".
            String fileName = Path.Combine(getDirectory(), RomName + ".pal.ini");
            TextWriter txt = new StreamWriter(fileName);
            int sceneNo = 0;
            int i;
            // Indentation plus the optional "ColorIt." prefix, placed before each command.
            String prefixPath = (AddColorItPrefix ? "    ColorIt." : "    ");
            // The Init section's CRC ranges come from the first scene's CRC only.
            CRCField crc0 = SceneList[0].Crc; // All crc are used in the first scene
            txt.WriteLine("Init:");
            // First add CRCs than default
            for (i = 0; i < crc0.TileIncluded.Length; )
            {
                // Each run of consecutive included tiles becomes one addTileCrc start, end line;
                // tiles 1, 2, 3 and 5 give "addTileCrc 1, 3" and "addTileCrc 5, 5".
                if (crc0.TileIncluded[i])
                {
                    int end = i + 1;
                    while (end < crc0.TileIncluded.Length && crc0.TileIncluded[end]) end++;
                    txt.WriteLine(prefixPath + "addTileCrc " + i + ", " + (end - 1));
                    i = end;
                }
                else
                    i++;
            }
            foreach (SceneField scene in SceneList)
            {
                // The first scene is written as [Default]; every later scene is headed by its CRC,
                // and scenes that are not included are skipped entirely.
                if (sceneNo == 0) 
                    txt.WriteLine("[Default]:");
                else
                {
                    if (!scene.isIncluded()) // Exclude no crc scenes
                        continue;
                    // The hex CRC is left-padded with zeros to eight digits, so 0x1a2b gives
                    // "[00001a2b]:".
                    String crcStr = Convert.ToString(scene.computeCrc(), 16);
                    String crcFilled = "00000000";
                    txt.WriteLine("[" + crcFilled.Substring(0, 8 - crcStr.Length) + crcStr + "]:");
                }
                int i2 = 0;
                // Each palette's number in the script is its position in scene.Palettes.
                foreach (Palette pal in scene.Palettes)
                {
                    txt.WriteLine(prefixPath + "setPalette " + i2 + ", " +
                        generateColor(pal.Color[0]) + ", " + 
                        generateColor(pal.Color[1]) + ", " + 
                        generateColor(pal.Color[2]) + ", " + 
                        generateColor(pal.Color[3]));
                    i2++;
                }
                // First add palettes than custom tiles so that the custom palettes can be saved
                for (i = 0; i < scene.Tiles.Length; )
                {
                    // Consecutive tiles with the same palette number (0 or more) are merged; tiles
                    // 10 to 12 on palette 2 give "addTileRule 10, 12, 2", and a lone tile 20 on
                    // palette 1 uses the short form "addTileRule 20, 1".
                    SceneField.Tile tl1 = scene.Tiles[i];
                    if (tl1.PaletteNo >= 0)
                    {
                        int end = i + 1;
                        while (end < scene.Tiles.Length && scene.Tiles[end].PaletteNo == tl1.PaletteNo) end++; // we can't have more than 64k
                        if (end > i + 1) // We would use code size for nothing if we did the contrary
                            txt.WriteLine(prefixPath + "addTileRule " + i + ", " + (end - 1) + ", " + tl1.PaletteNo);
                        else
                            txt.WriteLine(prefixPath + "addTileRule " + i + ", " + tl1.PaletteNo);
                        i = end;
                    }
                    else
                        i++;
                }
                // And now custom Tiles
                i2 = 0;
                foreach (CustomTile tl in scene.CustomTiles)
                {
                    // Each byte is written as two lowercase hex digits, high nibble first, so 0x3C
                    // becomes "3c".
                    txt.Write(prefixPath + "setTilesetData " + i2 + ", \"");
                    foreach (Byte by in tl.PixelData)
                    {
                        txt.Write(Convert.ToString(by >> 4, 16));
                        txt.Write(Convert.ToString(by & 0xf, 16));
                    }
                    txt.WriteLine("\"");
                    i2++;
                }
                // And now custom Tiles non using the code
                for (i = 0; i < scene.Tiles.Length; i++)
                {
                    SceneField.Tile tl = scene.Tiles[i];
                    // Each tile mapped to a custom tile gets a setTile line whose first two
                    // arguments are both its index.
                    if (tl.CustomTileNo >= 0)
                        txt.WriteLine(prefixPath + "setTile " + i + ", " + i + ", " + tl.CustomTileNo);
                }
                // The embedded newline plus WriteLine's own line ending leaves a blank line after
                // each scene.
                txt.WriteLine("    End\n");

                sceneNo++;
            }
            txt.Close();
        }

        private String generateColor(int color)
        {
            // Drops alpha and swaps the low and high bytes: ARGB 0xFF112233 gives "0x332211".
            // Leading zeros are not written, so pure red 0xFF0000 gives "0xff".
            return "0x" + Convert.ToString(((color & 0xff) << 16 | (color & 0xff00) | ((color >> 16) & 0xff)), 16);
        }

        /**
         * Remove a scene and unlink all dumps from it
         */
        public void removeScene(SceneField s)
        {
            // Finds s by reference, since scenes and dumps point to scenes by index.
            int i = 0;
            while (i < SceneList.Count && s != SceneList[i]) i++;
            // Unlink all scenes based on it
            foreach (SceneField scene in SceneList)
            {
                // Scenes based on the removed scene lose their base (-1), and higher indices drop
                // by one so they still point at the same scene; removing scene 2 turns BasedOnNo 3
                // into 2.
                if (scene.BasedOnNo == i)
                    scene.BasedOnNo = -1;
                else if (scene.BasedOnNo > i)
                    scene.BasedOnNo--;
            }
            foreach (DumpField dump in DumpList)
            {
                // Dumps are renumbered the same way; a dump on the removed scene becomes
                // unassigned (-1).
                if (dump.SceneNo == i)
                    dump.SceneNo = -1;
                else if (dump.SceneNo > i)
                    dump.SceneNo--;
            }
            SceneList.RemoveAt(i);
            Modified = true;
        }

        /**
         * Remove a dump
         */
        public void removeDump(DumpField dump)
        {
            DumpList.Remove(dump);
            Modified = true;
        }


        /**
         * Calculate the crc to check if 2 scenes could end up being the same. Isn't 100% guaranteed 
         * though, because the CRC is only computed on a part of the tiles.
         * @return List of scenes that would conflict
         */
        public List<SceneField> checkCompatibility()
        {
            // Stops at the first conflict. The list then holds the other scenes with the same CRC
            // number and value, followed by the scene itself; an empty list means no conflict.
            // computeCrc is called again for every pair compared.
            List<SceneField> retval = new List<SceneField>();
            foreach (SceneField scene in SceneList)
            {
                if (scene.isIncluded())
                {
                    int crc = scene.computeCrc();
                    foreach (SceneField scene2 in SceneList)
                    {
                        if (scene2 != scene && scene2.CrcNo == scene.CrcNo && scene2.isIncluded()
                         && scene2.computeCrc() == crc)
                        {
                            retval.Add(scene2);
                        }
                    }
                    if (retval.Count > 0)
                    {
                        retval.Add(scene);
                        return retval;
                    }
                }
            }
            return retval;
        }

        /**
         * Add the project full path to the filename and return it
         */
        public string GetFileName(string fileName)
        {
            // A rooted path is returned unchanged; a relative one is resolved against the project
            // file's directory.
            if (Path.IsPathRooted(fileName))
                return fileName;
            return Path.Combine(getDirectory(), fileName);
        }
    }
}
