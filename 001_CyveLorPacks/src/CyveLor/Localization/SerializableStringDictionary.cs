/*
 * Holds string pairs and writes each one as an Item element, with the key in a Key attribute and
 * the value as text. ReadXml adds or overwrites entries in this same dictionary without clearing
 * the old ones. An empty element changes nothing.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CyveLor.Localization;

/// <summary>
/// Таблица строк, которая пишет себя в XML элементами &lt;Item Key="..."&gt;текст&lt;/Item&gt;
/// </summary>
public class SerializableStringDictionary : Dictionary<string, string>, IXmlSerializable
{
    public XmlSchema? GetSchema() => null;

    public void WriteXml(XmlWriter writer)
    {
        foreach (var (key, value) in this)
        {
            writer.WriteStartElement("Item");
            writer.WriteAttributeString("Key", key);
            writer.WriteString(value);
            writer.WriteEndElement();
        }
    }

    public void ReadXml(XmlReader reader)
    {
        reader.MoveToContent();
        if (reader.IsEmptyElement)
        {
            reader.Read();
            return;
        }
        reader.ReadStartElement();
        while (reader.MoveToContent() == XmlNodeType.Element)
        {
            var key = reader.GetAttribute("Key");
            var value = reader.ReadElementContentAsString();
            // An Item without a Key attribute is still consumed, but its text is dropped.
            if (key != null)
                this[key] = value;
        }
        reader.ReadEndElement();
    }
}
