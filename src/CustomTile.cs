/*
 * Holds an 8x8 tile of 2-bit pixels in 16 bytes, two per row: the first byte carries each pixel's
 * low bit, the second its high bit, with x = 0 in the most significant bit. Tiles round-trip
 * through a "customtile" XML element whose pixel bytes are base64 text.
 */
namespace color_it_gui {
	using System;
	using System.Xml;

	public class CustomTile : ICloneable {
		public byte[] PixelData;
		public string Name;

		public CustomTile(string name) {
			this.Name = name;
			this.PixelData = new byte[16];
		}

		public CustomTile(XmlElement el) {
			Name = el.GetAttribute("name");
			PixelData = Convert.FromBase64String(el.GetAttribute("pixeldata"));
		}

		public XmlElement exportTo(XmlDocument doc) {
			XmlElement custile = doc.CreateElement("customtile");
			custile.SetAttribute("name", Name);
			custile.SetAttribute("pixeldata", Convert.ToBase64String(PixelData));
			return custile;
		}

		/**
		 * Get the pixel colour #0 - #3 from this tile, where x and y are 0 - 7
		 */
		public int getPixel(int x, int y) {
			// Bit (7 - x) of both row bytes is combined, e.g. low bit 1 and high bit 1 give colour
			// 3.
			return ((PixelData[y * 2] >> (7 - x)) & 0x1) + (((PixelData[y * 2 + 1] >> (7 - x)) & 0x1) << 1);
		}

		/**
		 * Set the pixel colour #0 - #3 in this tile, where x and y are 0 - 7
		 */
		public void setPixel(int x, int y, int value) {
			// Both bits are cleared before OR-ing, so any old colour is replaced; only the low two
			// bits of value are used.
			PixelData[y * 2] &= (byte)~(0x80 >> x);
			PixelData[y * 2 + 1] &= (byte)~(0x80 >> x);
			PixelData[y * 2] |= (byte)((value & 1) << (7 - x));
			PixelData[y * 2 + 1] |= (byte)(((value >> 1) & 1) << (7 - x));
		}

		public object Clone() {
			CustomTile dup = (CustomTile)MemberwiseClone();
			// The byte array is copied so edits to the clone leave this tile unchanged.
			dup.PixelData = (byte[])PixelData.Clone();
			return dup;
		}
	}
}
