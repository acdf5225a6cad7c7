/*
 * Reads, writes and builds an Exception element holding a list of Format strings, one list entry
 * per Format child element.
 */
namespace GalbeRo.Wms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Xml;
	using System.Xml.Linq;

	public class Exception :
		XmlObject
	{
		/// <summary>
		/// Starts empty, so an Exception element with no Format children leaves an empty list.
		/// </summary>
		List<string> _format = new List<string>();
		public List<string> Format {
			get { return _format; }
			private set { _format = value; }
		}

		public override void ReadXml(XmlReader reader)
		{
			// When the check reports true, reading ends with Format unchanged.
			if (CheckEmptyNode(reader, "Exception", Namespace, true) == true) {
				return;
			}
			while (reader.EOF == false) {
				// Non-element nodes advance one step; unrecognised elements are skipped with their
				// whole subtree.
				if (reader.IsStartElement() == false) {
					reader.Read();
				}
				else if (reader.LocalName == "Format") {
					// ReadElementContentAsString moves the reader past the element, so no extra
					// Read is needed.
					Format.Add(reader.ReadElementContentAsString());
				}
				else {
					reader.Skip();
				}
			}
		}

		public override void WriteXml(XmlWriter writer)
		{
			WriteXmlList("Format", Namespace, writer, Format);
		}

		public override XElement ToXElement(String @namespace)
		{
			// An empty Format list yields an Exception element with no children.
			return new XElement(XName.Get("Exception", @namespace), 
				from format in Format
				select new XElement(XName.Get("Format", @namespace), format)
				);
		}
	}
}
