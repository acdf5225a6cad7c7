/*
 * Models a legend entry with an image format, pixel width and height, and a link, and converts it
 * to and from XML. ToXElement builds a tree in a caller-given namespace, WriteXml writes into an
 * element the caller has already opened, and ReadXml fills the properties from a reader. All three
 * use invariant-culture numbers and reach the link through the lazily created OnlineResource
 * property.
 */
namespace GalbeRo.Wms
{
    using System.Xml.Linq;
    using GalbeRo.Wms.WebServices;
    using System.Xml;

    public class LegendURL : XmlObject
    {
        private string m_Format;
        private int m_Width;
        private int m_Height;
        private OnlineResource m_OnlineResource;

        public string Format
        {
            get
            {
                return m_Format;
            }
            set
            {
                m_Format = value;
            }
        }

        public int Width
        {
            get
            {
                return m_Width;
            }
            set
            {
                m_Width = value;
            }
        }

        public int Height
        {
            get
            {
                return m_Height;
            }
            set
            {
                m_Height = value;
            }
        }



        public OnlineResource OnlineResource
        {
            get
            {
                // Creating on first get means the XML methods never see null here, even after null
                // is assigned.
                if (m_OnlineResource == null)
                    m_OnlineResource = new OnlineResource();
                return m_OnlineResource;
            }
            set
            {
                m_OnlineResource = value;
            }
        }
        public override XElement ToXElement(string @namespace)
        {
            // Only element names take the namespace, while width and height stay unqualified
            // attributes, so Width 20 becomes width="20".
            return new XElement(XNamespace.Get(@namespace) + "LegendURL",
                   new XAttribute(XName.Get("width"), Width.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)),
                   new XAttribute(XName.Get("height"), Height.ToString(System.Globalization.NumberFormatInfo.InvariantInfo)),
                   new XElement(XNamespace.Get(@namespace) + "Format", Format),
                    this.OnlineResource.ToXElement(@namespace)                   
                   );
        }

        public override void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();

            // Attributes are read before ReadStartElement moves past them. A missing one keeps the
            // current value, and a non-numeric one makes int.Parse throw.
            string stringValue = reader.GetAttribute("width");
            if (stringValue != null)
                Width = int.Parse(stringValue, System.Globalization.NumberFormatInfo.InvariantInfo);

            stringValue = reader.GetAttribute("height");
            if (stringValue != null)
                Height = int.Parse(stringValue, System.Globalization.NumberFormatInfo.InvariantInfo);

            // This is captured first because ReadStartElement leaves the element, and a
            // self-closing one has no Format or link to read.
            bool isEmptyElement = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmptyElement)
                return;

            // Format must be the first child or this throws, and the link is read from where it
            // ends.
            reader.ReadStartElement("Format");
            this.Format = reader.ReadContentAsString();
            reader.ReadEndElement();

            this.OnlineResource.ReadXml(reader);
        }

        public override void WriteXml(XmlWriter writer)
        {
            // Attributes go first because the writer accepts them only before child content.
            writer.WriteAttributeString("width", this.Width.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.WriteAttributeString("height", this.Height.ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
            writer.WriteElementString("Format", this.Format);
            writer.WriteStartElement("OnlineResource", XmlObject.Namespace);
            this.OnlineResource.WriteXml(writer);
            writer.WriteEndElement();
        }
    }
}
