/*
 * Holds a named set of four colours as ARGB integers. A new palette gets a white-to-black ramp,
 * and a loaded one is read from an XML element. exportTo writes it back as a "palette" element
 * with a name attribute and attributes color0 to color3, and Clone gives an independent copy.
 */
using System;
using System.Xml;

namespace color_it_gui
{
    /**
     * A named palette of four ARGB colours.
     */
    public class Palette : ICloneable
    {
        public String Name;
        /// <summary>
        /// Always four entries, stored as signed ints: White.ToArgb() is 0xFFFFFFFF, which gives
        /// -1.
        /// </summary>
        public int[] Color = new int[4];

        public Palette(String name)
        {
            Name = name;
            Color[0] = System.Drawing.Color.White.ToArgb();
            Color[1] = System.Drawing.Color.FromArgb(170, 170, 170).ToArgb();
            Color[2] = System.Drawing.Color.FromArgb(85, 85, 85).ToArgb();
            Color[3] = System.Drawing.Color.Black.ToArgb();
        }

        public Palette(XmlElement el)
        {
            Name = el.GetAttribute("name");
            // int.Parse throws when a colorN attribute is not a valid integer.
            for (int i = 0; i < Color.Length; i++)
                Color[i] = int.Parse(el.GetAttribute("color" + i));
        }

        /**
         * Export the palette into an XML element
         */
        public XmlElement exportTo(XmlDocument doc)
        {
            XmlElement el = doc.CreateElement("palette");
            el.SetAttribute("name", Name);
            for (int i = 0; i < Color.Length; i++)
                el.SetAttribute("color" + i, Color[i].ToString());
            return el;
        }

        public object Clone()
        {
            Palette pal = (Palette)MemberwiseClone();
            // MemberwiseClone would share the array, so it is copied to keep edits to the clone
            // out of the original.
            pal.Color = (int[])Color.Clone();
            return pal;
        }
    }
}
