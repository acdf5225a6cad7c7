/*
 * Holds a keyword's text and its optional vocabulary attribute and moves them between this object
 * and XML by streaming read, streaming write, or XElement construction. The vocabulary is written
 * only when it is non-empty, so an empty string does not survive a round trip and comes back as
 * null.
 */
using System.Xml;
using System.Xml.Linq;


namespace GalbeRo.Wms
{
    public class Keyword : XmlObject
    {
        private string vocabulary;
        private string value;

        /// <summary>
        /// Gets or sets the vocabulary.
        /// </summary>
        /// <value>The vocabulary.</value>
        public string Vocabulary
        {
            get
            {
                return this.vocabulary;
            }
            set
            {
                this.vocabulary = value;
            }
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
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

        /// <summary>
        /// Initializes a new instance of the <see cref="Keyword"/> class.
        /// </summary>
        public Keyword()
        {

        }

        public override void ReadXml(XmlReader reader)
        {
            reader.MoveToContent();
            this.Vocabulary = reader.GetAttribute("vocabulary");
            // Read before ReadStartElement changes the current node; an element written as
            // <Keyword/> stops here and leaves Value as it was.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement();
            if (isEmpty)
                return;
            // Reads the text between the tags; ReadEndElement then consumes the closing tag, so
            // the reader ends up positioned after this element.
            this.Value = reader.ReadContentAsString();
            reader.ReadEndElement();

        }


        /// <summary>
        /// Writes only the contents of the element; its start and end tags come from the caller,
        /// and an attribute has to precede the text.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            if (!string.IsNullOrEmpty(this.Vocabulary))
                writer.WriteAttributeString("vocabulary", this.Vocabulary);

            writer.WriteString(this.Value);
        }

        public override System.Xml.Linq.XElement ToXElement(string @namespace)
        {
            if (string.IsNullOrEmpty(this.Vocabulary))
            {
                return new XElement(XName.Get("Keyword", @namespace), this.Value);
            }

            // The element name takes the given namespace, while the vocabulary attribute is left
            // unqualified.
            return new XElement(XName.Get("Keyword", @namespace), new XAttribute(XName.Get("vocabulary"), this.Vocabulary),this.Value);
        }

    }
}
