using System;
using System.Xml;
using System.Linq;

namespace GalbeRo.Wms
{
  /// <summary>
  /// Represents a WMS 1.3 or WMTS service
  /// </summary>
  public class Service : XmlObject
  {
    /// <summary>
    /// Gets or sets a value indicating whether the service name of the WMS GetCapabilities 
    /// response should be parsed into an instance of the ServiceName enum. Default is true.
    /// </summary>
    public static bool ParseName { get; set; }

    /// <summary>
    /// WMS/Service/KeywordList
    /// </summary>
    private KeywordList keywords;

    /// <summary>
    /// WMS/Service/OnlineResource
    /// </summary>
    private OnlineResource onlineResource;

    /// <summary>
    /// WMS/Service/ContactInformation
    /// </summary>
    private ContactInformation contactInformation;

    /// <summary>
    /// WMS/Service/Title
    /// </summary>
    private string title;

    /// <summary>
    /// WMS/Service/Abstract
    /// </summary>
    private string abstractValue;

    /// <summary>
    /// WMS/Service/Fees
    /// </summary>
    private string fees;

    /// <summary>
    /// WMS/Service/AccessConstraints
    /// </summary>
    private string accessConstraints;

    /// <summary>
    /// WMS/Service/LayerLimit
    /// </summary>
    private int? layerLimit;

    /// <summary>
    /// WMS/Service/MaxWidth
    /// </summary>
    private int? maxWidth;

    /// <summary>
    /// WMS/Service/MaxHeight
    /// </summary>
    private int? maxHeight;

    /// <summary>
    /// WMS/Service/Name
    /// </summary>
    private ServiceName name;

    /// <summary>
    /// Initializes the <see cref="Service"/> class.
    /// </summary>
    static Service()
    {
      // The property defaults to true for every instance of the class, because it is static and
      // set once when the type is initialized.
      ParseName = true;
    }

    /// <summary>
    /// Initializes a new instance of the Service class.
    /// </summary>
    public Service()
    {
    }
    
    /// <summary>
    /// Gets or sets the WMS/Service/Title/ string.
    /// </summary>
    /// <value>The WMS/Service/Title/ string.</value>
    public string Title
    {
      get
      {
        return this.title;
      }

      set
      {
        this.title = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/Abstract/ string.
    /// </summary>
    /// <value>The WMS/Service/Abstract/ string.</value>
    public string Abstract
    {
      get
      {
        return this.abstractValue;
      }

      set
      {
        this.abstractValue = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/Fees/ string.
    /// </summary>
    /// <value>The WMS/Service/Fees/ string.</value>
    public string Fees
    {
      get
      {
        return this.fees;
      }

      set
      {
        this.fees = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/AccessConstraints/ string.
    /// </summary>
    /// <value>The WMS/Service/AccessConstraints/ string.</value>
    public string AccessConstraints
    {
      get
      {
        return this.accessConstraints;
      }

      set
      {
        this.accessConstraints = value;
      }
    }
    
    /// <summary>
    /// Gets or sets the WMS/Service/LayerLimit/ integer value.
    /// </summary>
    /// <value>The WMS/Service/LayerLimit/ integer value.</value>
    /// <exception cref="WmsPropertyException">Thrown
    /// if the value being set is not a positive (> 0) integer.</exception>
    public int? LayerLimit
    {
      get
      {
        return this.layerLimit;
      }

      set
      {
        // Null means the limit is absent and is accepted; zero and negatives are rejected. The
        // cast to int is safe only because value is known to be non-null here.
        if ((value != null) && (value < 1))
        {
          throw WmsPropertyException.PositiveInteger("LayerLimit", (int)value);
        }

        this.layerLimit = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/MaxWidth/ integer value.
    /// </summary>
    /// <value>The WMS/Service/MaxWidth/ integer value.</value>
    /// <exception cref="WmsPropertyException">Thrown
    /// if the value being set is not a positive (> 0) integer.</exception>
    public int? MaxWidth
    {
      get
      {
        return this.maxWidth;
      }

      set
      {
        if ((value != null) && (value < 1))
        {
          throw WmsPropertyException.PositiveInteger("MaxWidth", (int)value);
        }

        this.maxWidth = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/MaxHeight/ integer value.
    /// </summary>
    /// <value>The WMS/Service/MaxHeight/ integer value.</value>
    /// <exception cref="WmsPropertyException">Thrown
    /// if the value being set is not a positive (> 0) integer.</exception>
    public int? MaxHeight
    {
      get
      {
        return this.maxHeight;
      }

      set
      {
        if ((value != null) && (value < 1))
        {
          throw WmsPropertyException.PositiveInteger("MaxHeight", (int)value);
        }

        this.maxHeight = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/Name/ ServiceName instance.
    /// </summary>
    /// <value>The WMS/Service/Name/ ServiceName instance.</value>
    public ServiceName Name
    {
      get
      {
        return this.name;
      }

      set
      {
        this.name = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/KeywordList element.
    /// </summary>
    public KeywordList KeywordList 
    {
      get
      {
        // The getter creates an empty list on first access, so it never returns null. WriteXml
        // reads the field instead so that merely touching this property does not cause an empty
        // KeywordList to be written.
        if (this.keywords == null)
        {
          this.keywords = new KeywordList();
        }

        return this.keywords;
      }

      set
      {
        this.keywords = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/OnlineResource element.
    /// </summary>
    public OnlineResource OnlineResource
    {
      get
      {
        if (this.onlineResource == null)
        {
          this.onlineResource = new OnlineResource();
        }

        return this.onlineResource;
      }

      set
      {
        this.onlineResource = value;
      }
    }

    /// <summary>
    /// Gets or sets the WMS/Service/ContactInformation element.
    /// </summary>
    public ContactInformation ContactInformation
    {
      get
      {
        if (this.contactInformation == null)
        {
          this.contactInformation = new ContactInformation();
        }

        return this.contactInformation;
      }

      set
      {
        this.contactInformation = value;
      }
    }

    /// <summary>
    /// Reads the xml.
    /// </summary>
    /// <param name="reader">The reader.</param>
    /// <exception cref="WmsParsingException">Thrown if the Service element is empty.</exception>
    public override void ReadXml(XmlReader reader)
    {
      // An empty or self-closed Service element is rejected outright, so a document that has the
      // element but no content fails here rather than yielding a Service with every member unset.
      if (XmlObject.CheckEmptyNode(reader, "Service", string.Empty, true))
      {
        throw WmsParsingException.ElementNotFound("Service");
      }
      
      string node;
      string serviceName = string.Empty;
      
      // The loop runs until the reader reaches the end of its input, not the end of the Service
      // element, so it depends on the reader being scoped to this element or on the caller
      // accepting that following siblings are consumed.
      while (!reader.EOF)
      {
        if (reader.IsStartElement())
        {
          node = reader.LocalName;

          switch (node)
          {
            // Title
            case "Title":
              this.Title = reader.ReadElementContentAsString();
              break;

            // Abstract
            case "Abstract":
              this.Abstract = reader.ReadElementContentAsString();
              break;

            // Fees
            case "Fees":
              this.Fees = reader.ReadElementContentAsString();
              break;

            // AccessConstraints
            case "AccessConstraints":
              this.AccessConstraints = reader.ReadElementContentAsString();
              break;

            // LayerLimit
            case "LayerLimit":
              // A non-integer value throws from the reader; a value below 1 throws from the
              // LayerLimit setter, so parsed limits are always null or positive. The same holds
              // for MaxWidth and MaxHeight.
              this.LayerLimit = reader.ReadElementContentAsInt();
              break;

            // MaxWidth
            case "MaxWidth":
              this.MaxWidth = reader.ReadElementContentAsInt();
              break;

            // MaxHeight
            case "MaxHeight":
              this.MaxHeight = reader.ReadElementContentAsInt();
              break;

            // Name
            case "Name":
              serviceName = reader.ReadElementContentAsString();

              // A name starting with "ogc:" in any case has that prefix removed before the enum
              // parse; any other name is parsed whole. Enum.Parse is case-insensitive here and
              // throws if the remaining text names no ServiceName member.
              if (serviceName.ToLower().StartsWith("ogc:"))
              {
                serviceName = serviceName.Substring(4);
              }

              // The name is parsed into the enum only while ParseName is set.
              if (ParseName)
              {
                this.Name = (ServiceName)Enum.Parse(typeof(ServiceName), serviceName, true);
              }
              break;

            // KeywordList
            case "KeywordList":
              // A fresh instance is assigned before reading so that a repeated element replaces,
              // rather than merges into, any earlier list. The same applies to ContactInformation
              // and OnlineResource.
              this.KeywordList = new KeywordList();
              this.KeywordList.ReadXml(reader);
              break;

            // ContactInformation
            case "ContactInformation":
              this.ContactInformation = new ContactInformation();
              this.ContactInformation.ReadXml(reader);
              break;

            // OnlineResource
            case "OnlineResource":
              this.OnlineResource = new OnlineResource();
              this.OnlineResource.ReadXml(reader);
              break;

            // Unknown elements are skipped together with their whole subtree, so nested children
            // of an unrecognized element never reach the cases above.
            default:
              reader.Skip();
              break;
          }
        }
        else
        {
          // Non-element nodes such as text, whitespace and end tags only advance the reader; every
          // branch must move the reader forward or the loop never ends.
          reader.Read();
        }
      }
    }

    /// <summary>
    /// Writes the xml.
    /// </summary>
    /// <param name="writer">The writer.</param>
    public override void WriteXml(XmlWriter writer)
    {
      // Name
      writer.WriteElementString("Name", XmlObject.Namespace, this.Name.ToString());

      // Title
      writer.WriteElementString("Title", XmlObject.Namespace, this.Title);

      // Abstract
      if (!string.IsNullOrEmpty(this.Abstract))
      {
        writer.WriteElementString("Abstract", XmlObject.Namespace, this.Abstract);
      }

      // KeywordList
      if ((this.keywords != null) && (this.keywords.Keyword.Count > 0))
      {
        writer.WriteStartElement("KeywordList", XmlObject.Namespace);
        this.KeywordList.WriteXml(writer);
        writer.WriteEndElement();
      }
      
      // OnlineResource
      writer.WriteStartElement("OnlineResource", XmlObject.Namespace);
      // OnlineResource is always written. Going through the property creates an empty instance
      // when none was set, so the element appears even for a Service that never read one.
      this.OnlineResource.WriteXml(writer);
      writer.WriteEndElement();

      // ContactInformation
      if (this.contactInformation != null)
      {
        writer.WriteStartElement("ContactInformation", XmlObject.Namespace);
        this.contactInformation.WriteXml(writer);
        writer.WriteEndElement();
      }

      // Fees
      if (!string.IsNullOrEmpty(this.Fees))
      {
        writer.WriteElementString("Fees", XmlObject.Namespace, this.Fees);
      }

      // AccessConstraints
      if (!string.IsNullOrEmpty(this.AccessConstraints))
      {
        writer.WriteElementString("AccessConstraints", XmlObject.Namespace, this.AccessConstraints);
      }

      // LayerLimit
      if (this.LayerLimit != null)
      {
        writer.WriteElementString("LayerLimit", XmlObject.Namespace, this.LayerLimit.Value.ToString());
      }

      // MaxWidth
      if (this.MaxWidth != null)
      {
        writer.WriteElementString("MaxWidth", XmlObject.Namespace, this.MaxWidth.Value.ToString());
      }

      // MaxHeight
      if (this.MaxHeight != null)
      {
        writer.WriteElementString("MaxHeight", XmlObject.Namespace, this.MaxHeight.Value.ToString());
      }
    }
  }
}
