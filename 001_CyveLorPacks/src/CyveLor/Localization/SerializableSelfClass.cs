using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace CyveLor.Localization;

/// <summary>
/// Что записывает объект: публичные поля или публичные свойства
/// </summary>
public enum SerializableMode
{
    AsFields,
    AsProperties,
}

/// <summary>
/// Объект, который сам пишет себя в XML и читает себя из XML через отражение: строки, числа и
/// перечисления текстом, вложенные объекты и таблицы дочерними элементами.
/// </summary>
public abstract class SerializableSelfClass : IXmlSerializable
{
    /// <summary>
    /// Классы локализации хранят свойства
    /// </summary>
    public SerializableMode CurMode { get; protected set; } = SerializableMode.AsProperties;

    protected SerializableSelfClass() { }

    public XmlSchema? GetSchema() => null;

    /// <summary>
    /// Пустая часть (null) не пишется
    /// </summary>
    public void WriteXml(XmlWriter writer)
    {
        foreach (var member in Members())
        {
            switch (GetValue(member))
            {
                case IXmlSerializable part:
                    writer.WriteStartElement(member.Name);
                    part.WriteXml(writer);
                    writer.WriteEndElement();
                    break;
                case IConvertible value:
                    writer.WriteElementString(member.Name, value.ToString(CultureInfo.InvariantCulture));
                    break;
            }
        }
    }

    /// <summary>
    /// Читает элемент, на котором стоит reader. Чего нет в файле, остается как было.
    /// </summary>
    public void ReadXml(XmlReader reader)
    {
        reader.MoveToContent();
        if (reader.IsEmptyElement)
        {
            reader.Read();
            return;
        }
        var members = Members().ToDictionary(m => m.Name);
        reader.ReadStartElement();
        while (reader.MoveToContent() == XmlNodeType.Element)
        {
            if (!members.TryGetValue(reader.LocalName, out var member))
            {
                reader.Skip();
                continue;
            }
            var type = member is PropertyInfo p ? p.PropertyType : ((FieldInfo)member).FieldType;
            if (typeof(IXmlSerializable).IsAssignableFrom(type))
            {
                // A table is read anew and replaces the old one; a nested object keeps what the
                // file does not hold. An abstract part with no object yet is skipped.
                var part = type == typeof(SerializableStringDictionary) ? null : GetValue(member) as IXmlSerializable;
                part ??= type.IsAbstract ? null : (IXmlSerializable)Activator.CreateInstance(type)!;
                if (part == null)
                {
                    reader.Skip();
                    continue;
                }
                part.ReadXml(reader);
                SetValue(member, part);
            }
            else
            {
                var text = reader.ReadElementContentAsString();
                SetValue(member, type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture));
            }
        }
        reader.ReadEndElement();
    }

    /// <summary>
    /// Публичные поля или свойства (с публичным set), от самого производного класса; скрытый
    /// одноименный член базового класса пропускается.
    /// </summary>
    private IEnumerable<MemberInfo> Members()
    {
        const BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance;
        var names = new HashSet<string>();
        for (var t = GetType(); t != typeof(SerializableSelfClass); t = t.BaseType!)
        {
            IEnumerable<MemberInfo> members = CurMode == SerializableMode.AsFields
                ? t.GetFields(flags).Where(f => !f.IsInitOnly)
                : t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0 && p.CanRead && p.SetMethod?.IsPublic == true);
            foreach (var member in members)
                if (names.Add(member.Name))
                    yield return member;
        }
    }

    private object? GetValue(MemberInfo member) => member is PropertyInfo p ? p.GetValue(this) : ((FieldInfo)member).GetValue(this);

    private void SetValue(MemberInfo member, object? value)
    {
        if (member is PropertyInfo p) p.SetValue(this, value);
        else ((FieldInfo)member).SetValue(this, value);
    }
}
