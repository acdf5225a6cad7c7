/*
 * Reads and writes two parts of a WMS capabilities document as XML: an online resource link and an
 * operation's formats and DCP types. OnlineResource holds an href attribute in the Xlink namespace
 * and an unqualified type attribute, and it writes no child content. OperationType gathers child
 * elements into a list of strings and a list of DCPType objects, handing each DCP type element to
 * that object's own ReadXml. Post derives from DCPTypeElement and adds nothing.
 */
namespace GalbeRo.Wms
{
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.Linq;
	using System.Xml.Serialization;

	public class OnlineResource : XmlObject
	{
		private string href;

		private string type;

		[XmlAttribute]
		public string Href
		{
			get { return href; }
			set { href = value; }
		}

		public string Type
		{
			get { return type; }
			set { type = value; }
		}

		public override XElement ToXElement(string nameSpace)
		{
			// The XAttribute constructor throws ArgumentNullException when Href or Type is null.
			return new XElement(XName.Get(GetString(5046), nameSpace), new XAttribute(XName.Get(GetString(7086), WmsNamespaces.Xlink), Href), new XAttribute(XName.Get(GetString(7074)), Type));
		}

		public override void ReadXml(XmlReader reader)
		{
			reader.MoveToContent();
			Href = reader.GetAttribute(GetString(7086), WmsNamespaces.Xlink);
			Type = reader.GetAttribute(GetString(7074));

			// The flag must be taken before ReadStartElement moves the reader past the tag.
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			if (!isEmpty)
			{
				// Nothing between the tags is read, so this expects no child elements.
				reader.ReadEndElement();
			}
		}

		public override void WriteXml(XmlWriter writer)
		{
			// Only attributes are written here, so the element must already be open when this
			// runs.
			writer.WriteAttributeString(GetString(7086), WmsNamespaces.Xlink, Href);
			writer.WriteAttributeString(GetString(7074), Type);
		}

		private static string GetString(int id)
		{
			return (string)cY2PdiHoDDPfBGTlhj.FVPKnvdvLAiQekMLNP.FLbwbAq6Y8(id);
		}
	}

	public class OperationType : XmlObject
	{
		private List<string> format;

		private List<DCPType> dcpTypes;

		public List<string> Format
		{
			get
			{
				// A list is created on first read, and setting null brings that back, so callers
				// can always Add.
				if (format == null)
				{
					format = new List<string>();
				}

				return format;
			}

			set { format = value; }
		}

		public List<DCPType> DCPType
		{
			get
			{
				if (dcpTypes == null)
				{
					dcpTypes = new List<DCPType>();
				}

				return dcpTypes;
			}

			set { dcpTypes = value; }
		}

		public OperationType()
		{
		}

		public override void ReadXml(XmlReader reader)
		{
			reader.MoveToContent();
			// The reader stands on the operation's own start tag: its children are read up to its
			// own end tag, which is consumed too. An empty element has no end tag to consume.
			int depth = reader.Depth;
			bool isEmpty = reader.IsEmptyElement;
			reader.ReadStartElement();
			// With the operation at depth 2, nested end tags sit at depth 3 and do not stop the
			// loop.
			while (!isEmpty && !reader.EOF && (reader.MoveToContent() != XmlNodeType.EndElement || reader.Depth > depth))
			{
				if (reader.IsStartElement())
				{
					string name = reader.LocalName;
					if (name == GetString(5420))
					{
						Format.Add(reader.ReadElementContentAsString());
					}
					else if (name == GetString(6016))
					{
						DCPType dcpType = new DCPType();
						dcpType.ReadXml(reader);
						this.DCPType.Add(dcpType);
					}
					else
					{
						// Unknown elements are skipped with their whole subtree.
						reader.Skip();
					}
				}
				else
				{
					// Text and other non-element nodes are stepped over one at a time.
					reader.Read();
				}
			}
			if (!isEmpty)
			{
				reader.ReadEndElement();
			}
		}

		public override void WriteXml(XmlWriter writer)
		{
			// The backing fields are used so that writing allocates no empty lists.
			XmlObject.WriteXmlList(GetString(5420), XmlObject.Namespace, writer, format);
			XmlObject.WriteXmlList<DCPType>(GetString(6016), XmlObject.Namespace, writer, dcpTypes);
		}

		private static string GetString(int id)
		{
			return (string)cY2PdiHoDDPfBGTlhj.FVPKnvdvLAiQekMLNP.FLbwbAq6Y8(id);
		}
	}

	public class Post : DCPTypeElement
	{
	}
}
