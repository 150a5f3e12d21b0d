/*
 * Represents a save-state file linked to a project, reading its VRAM (8 KiB), register (256 bytes)
 * and OAM (256 bytes) contents lazily the first time any of the three properties is read. Two
 * formats are recognized: files starting with "HBSSv1.0", made of length-prefixed sections, and
 * gzip-compressed VBA states of version 0xA. The scene link is kept as an index into
 * Proj.SceneList, found by name on XML load and written back by name on export. computeCrc hashes
 * the VRAM tiles selected by the scene's CRC field.
 */
namespace color_it_gui {
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Xml;
	using System.Windows.Forms;

	public class DumpField : ICloneable {
		public string FileName = "";
		/** Scene we're associated with. */
		public int SceneNo = -1;

		/// <summary>
		/// These stay null until ensureLoaded allocates them, and are never reloaded afterwards.
		/// </summary>
		private byte[] vramData, regData, oamData;

		public Project Proj;

		public byte[] VramData {
			get {
				ensureLoaded();
				return vramData;
			}
		}

		public byte[] RegData {
			get {
				ensureLoaded();
				return regData;
			}
		}

		public byte[] OamData {
			get {
				ensureLoaded();
				return oamData;
			}
		}

		public SceneField Scene {
			get {
				if (SceneNo >= 0)
					return Proj.SceneList[SceneNo];
				return null;
			}
		}

		public DumpField(Project proj, string fname) {
			// The stored name is relative to the project; Proj.GetFileName turns it back into an
			// openable path.
			this.FileName = Utils.relativizePath(proj, fname);
			this.Proj = proj;
		}

		public DumpField(Project proj, XmlElement el) {
			FileName = el.GetAttribute("name");
			int i;
			// The first scene whose name equals the "scene" attribute wins; with no match SceneNo
			// stays -1.
			for (i = 0; i < proj.SceneList.Count; i++) {
				if (el.GetAttribute("scene") == proj.SceneList[i].Name)
					break;
			}
			if (i != proj.SceneList.Count)
				SceneNo = i;
			Proj = proj;
		}

		public XmlElement exportTo(XmlDocument doc) {
			XmlElement dump = doc.CreateElement("dump");
			dump.SetAttribute("name", FileName);
			if (SceneNo >= 0)
				dump.SetAttribute("scene", Proj.SceneList[SceneNo].Name);
			return dump;
		}

		/**
		 * Skips extra sections in HEIG-BOY versions of the state file.
		 * Returns the last read integer.
		 */
		private int skipSections(BinaryReader reader, int count) {
			// Each skipped section is an Int32 length followed by that many bytes; the Int32 after
			// them is returned as the length of the section the caller reads next, so count 0
			// reads just that length.
			while (count-- > 0) {
				int skipBytes = reader.ReadInt32();
				reader.ReadBytes(skipBytes);
			}
			return reader.ReadInt32();
		}

		private byte readPaletteVBA(BinaryReader r) {
			// Keeps the low 2 bits of four bytes, the first in bits 0-1; bytes 3, 2, 1, 0 give
			// 0x1B.
			return (byte)((r.ReadByte() & 0x3) | ((r.ReadByte() & 0x3) << 2)
				| ((r.ReadByte() & 0x3) << 4) | ((r.ReadByte() & 0x3) << 6));
		}

		public void ensureLoaded() {
			// The arrays are allocated before reading, so a failed or rejected file leaves
			// zero-filled buffers and is not retried.
			if (vramData != null || regData != null || oamData != null)
				return;

			vramData = new byte[8 * 1024];
			regData = new byte[256];
			oamData = new byte[256];

			try {
				FileStream fs = File.OpenRead(Proj.GetFileName(FileName));
				BinaryReader reader = new BinaryReader(fs);
				byte[] magic = new byte[8];
				reader.Read(magic, 0, 8);
				using (fs) {
					if (magic[0] == 'H' && magic[1] == 'B' && magic[2] == 'S' && magic[3] == 'S' && magic[4] == 'v') {
						if (magic[5] != '1' || magic[6] != '.' || magic[7] != '0') {
							MessageBox.Show(FileName + ": unrecognized HEIG-BOY state version.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							reader.Close();
							return;
						}
						// The HEIG-BOY layout puts two skipped sections before the VRAM, register
						// and OAM sections, read in that order.
						int length = skipSections(reader, 2);
						reader.Read(vramData, 0, length);
						length = skipSections(reader, 0);
						reader.Read(regData, 0, length);
						length = skipSections(reader, 0);
						reader.Read(oamData, 0, length);
						
						reader.Close();
					} else if (magic[0] == 0x1F && magic[1] == 0x8B) {
						// The stream is rewound so GZipStream sees the gzip header bytes that the
						// magic check consumed.
						fs.Seek(0, SeekOrigin.Begin);
						GZipStream gz = new GZipStream(fs, CompressionMode.Decompress);
						BinaryReader gzReader = new BinaryReader(gz);
						int fileVer = gzReader.ReadInt32();

						if (fileVer != 0xA) {
							MessageBox.Show("Unrecognized VBA save version " + fileVer + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							gzReader.Close();
							return;
						}
						Proj.SuggestedRomName = new string(gzReader.ReadChars(15));
						gzReader.Read(new byte[153], 0, 153);
						bool gbaMode = gzReader.ReadInt32() != 0;
						// After these skips, register bytes land at regData offsets 0x40-0x46 and
						// 0x4A-0x4B, and the three packed palettes at 0x47-0x49.
						gzReader.Read(new byte[5], 0, 5);
						/* DISPCNT .. WIN1V */
						gzReader.Read(regData, 0x40, 7);
						/* BLDMOD .. BLDY */
						gzReader.Read(regData, 0x4A, 2);
						/* identification swap .. automask */
						gzReader.Read(new byte[8], 0, 8);
						/* update color palettes to GBA format */
						regData[0x47] = readPaletteVBA(gzReader);
						regData[0x48] = readPaletteVBA(gzReader);
						regData[0x49] = readPaletteVBA(gzReader);
						/* buffered WIN in/out low byte */
						int skipThis = 726;
						// In GBA mode 726 + 31042 = 31768 bytes are skipped before VRAM.
						if (gbaMode) /* skip PAL, duplicate VRAM, PAL_OAM, OAM if running in GBA mode*/
							skipThis += 31042;
						gzReader.Read(new byte[skipThis], 0, skipThis);
						/* read out vram */
						gzReader.Read(vramData, 0, 8 * 1024);
						gzReader.Close();
					} else {
						MessageBox.Show(FileName + ": not a valid save state file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						reader.Close();
						return;
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(FileName + ": unable to open or error during reading. Reason: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		public int computeCrc() {
			// SceneNo must refer to a scene, since Scene is null otherwise.
			CRCField crc = Scene.Crc;
			uint chk = 0;
			for (int i = 0; i < crc.TileIncluded.Length; i++) {
				if (crc.TileIncluded[i]) {
					// Checksums chain over included tiles only; tile i covers VRAM bytes i*16 to
					// i*16+15, e.g. tile 3 is bytes 48-63.
					chk = Utils.crc32(chk, VramData, i * 16, 16);
				}
			}
			return (int)chk;
		}

		public object Clone() {
			// The copy shares the loaded byte arrays and Proj; CloneTo then points it at another
			// project.
			return MemberwiseClone();
		}

		public object CloneTo(Project pj) {
			DumpField dupl = (DumpField)Clone();
			dupl.Proj = pj;
			return dupl;
		}
	}
}
