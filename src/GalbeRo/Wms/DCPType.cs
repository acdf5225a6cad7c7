using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.Linq;
using System.Linq;
using GalbeRo;
namespace GalbeRo.Wms {
    #region DCPType
    public class DCPType :
        XmlObject        {
        private Http _http = new Http();
        public Http Http {
            get {
                return _http;
            }
            set {
                _http = value;
            }
        }
        #region ReadXml
        /// <summary>
        /// Reads this object from XML data.
        /// </summary>
        /// <param name="reader">The <see cref="System.Xml.XmlReader"/> stream from which the object is deserialized.</param>
        public override void ReadXml(XmlReader reader) {
            if(!XmlObject.CheckEmptyNode(reader, Name.HttpName.Name, XmlObject.Namespace, true)) {
                reader.MoveToContent();
                // The subtree reader stops at the end of the current element, so Http cannot read
                // past it.
                XmlReader subtree = reader.ReadSubtree();
                // This fills the existing Http object, which a new DCPType already holds.
                _http.ReadXml(subtree);
            }
        }
        #endregion
        #region WriteXml
        /// <summary>
        /// Writes this object to XML.
        /// </summary>
        /// <param name="writer">The <see cref="System.Xml.XmlWriter"/> stream to which the object is serialized.</param>
        public override void WriteXml(XmlWriter writer) {
            // Http's output is nested inside this element.
            writer.WriteStartElement(Name.HttpName.Name, XmlObject.Namespace);
            _http.WriteXml(writer);
            writer.WriteEndElement();
        }
        #endregion
        #region ToXElement
        public override XElement ToXElement ( string @namespace ) {
            // Uses the caller's namespace, unlike WriteXml, which always uses XmlObject.Namespace.
            return new XElement(XName.Get(Name.HttpName.Name,@namespace), _http.ToXElement(@namespace));
        }
        #endregion
    }
    #endregion
}
