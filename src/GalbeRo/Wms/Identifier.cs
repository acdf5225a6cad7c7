/*
 * Holds a text value with an optional authority attribute and converts it to and from XML: read
 * through an XmlReader, written through an XmlWriter, or built as an XElement. Both write paths
 * leave out the attribute when Authority is null or empty, so reading such an element back sets
 * Authority to null.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Linq;

namespace GalbeRo.Wms
{
    /// <summary>
    /// Class Identifier.
    /// </summary>
    public class Identifier : XmlObject
    {
        private string authority;
        private string value;

        /// <summary>
        /// Gets or sets the authority.
        /// </summary>
        /// <value>The authority.</value>
        public string Authority
        {
            get
            {
                return this.authority;
            }
            set
            {
                this.authority = value;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [XmlText]
        public string Value
        {
            
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
            

        }


        public override void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            // The attribute has to be read while the reader is still on the start tag, because
            // ReadStartElement moves past it.
            this.Authority = reader.GetAttribute("authority");
            // Captured before ReadStartElement, since afterwards the flag describes the next node;
            // for a self-closing element the method returns and Value keeps whatever it held
            // before.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;
            this.Value = reader.ReadContentAsString();
            reader.ReadEndElement();
        }


        public override void WriteXml(XmlWriter writer)
        {
            if (!string.IsNullOrEmpty(Authority))
                writer.WriteAttributeString("authority", Authority);
            // Only the attribute and the text are written, so the caller must already have opened
            // the enclosing element.
            writer.WriteString(Value);
        }

        public override XElement ToXElement(string @namespace)
        {

            if (string.IsNullOrEmpty(this.Authority))
            {
                return new XElement(XName.Get("Identifier", @namespace), this.Value);
            }

            return new XElement(XName.Get("Identifier", @namespace), new XAttribute(XName.Get("authority"), this.Authority),this.Value);

        }

    }
}
