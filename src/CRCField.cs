/*
 * Keeps one inclusion flag for each of 512 tiles, tied to an owning Project, and converts the
 * flags to and from the "tiles" attribute of a crc XML element through Utils range text. Cloning
 * copies the flag array, so editing a copy leaves the source alone.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace color_it_gui
{
    /**
     * A CRCField is a catalog of tiles to include in the CRC computation
     */
    public class CRCField : ICloneable
    {
        public Project Proj;
        public Boolean[] TileIncluded = new Boolean[512];

        public CRCField()
        {
            for (int i = 0; i < 512; i++)
            {
                TileIncluded[i] = false;
            }
        }
        public CRCField(Project pj, XmlElement el)
        {
            Proj = pj;
            try
            {
                // If parsing throws, the warning is shown and TileIncluded keeps its 512-entry
                // all-false initializer, since field initializers run before the constructor body.
                TileIncluded = Utils.rangeFromText(el.GetAttribute("tiles"));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to read the CRC tiles: " + ex.Message, "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /**
         * Export the field into an XML element
         */
        public XmlElement exportTo(XmlDocument doc)
        {
            XmlElement ret = doc.CreateElement("crc");
            ret.SetAttribute("tiles", rangeToText());
            return ret;
        }

        /**
         * Range definition. For example, 1-3,5,9
         */
        public String rangeToText()
        {
            return Utils.rangeToText(TileIncluded);
        }


        public Object Clone()
        {
            CRCField ret = (CRCField)MemberwiseClone();
            // MemberwiseClone shares the array reference, so copying it here keeps the clone's
            // tile flags independent.
            ret.TileIncluded = (Boolean[])TileIncluded.Clone();
            return ret;
        }
        public Object CloneTo(Project pj)
        {
            CRCField ret = (CRCField)Clone();
            // Rebinds the copy to its new owner; Project.Clone relies on this when it rebuilds its
            // lists.
            ret.Proj = pj;
            return ret;            
        }
    }
}
