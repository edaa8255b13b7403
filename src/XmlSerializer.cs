using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Xml;

/// <summary>
/// Writes an object graph as XML for the saves: each public read/write property becomes a
/// &lt;property name="..." type="..."&gt; element (those carrying SerializationIgnoredAttributeType are
/// skipped), lists and sets hold &lt;item&gt; elements, dictionaries &lt;entry&gt; elements with a
/// &lt;key&gt; and a &lt;value&gt;, and a Type is written by its TypeWrapper name. XmlDeserializer reads it
/// back.
/// </summary>
public class XmlSerializer
{
    public const string NullAttribute = "null";
    public const string TypeAttribute = "type";

    private Type serializationIgnoredAttributeType;

    public XmlSerializer()
    {
        serializationIgnoredAttributeType = null;
    }

    /// <summary>
    /// Properties carrying this attribute are not written.
    /// </summary>
    public Type SerializationIgnoredAttributeType
    {
        get { return serializationIgnoredAttributeType; }
        set { serializationIgnoredAttributeType = value; }
    }

    /// <summary>
    /// Writes _object as the document's root element _rootName.
    /// </summary>
    public void Serialize(object _object, string _rootName, XmlDocument _document)
    {
        XmlElement root = _document.CreateElement(_rootName);
        _document.AppendChild(root);
        WriteValue(_document, root, _object);
    }

    /// <summary>
    /// The name a type is written under.
    /// </summary>
    public static string TypeName(Type _type)
    {
        return new TypeWrapper(_type).TypeString;
    }

    public static bool IsSimple(Type _type)
    {
        return _type.IsPrimitive || _type.IsEnum || _type == typeof(string) || _type == typeof(decimal)
            || _type == typeof(DateTime) || _type == typeof(Guid) || _type == typeof(TimeSpan);
    }

    private void WriteValue(XmlDocument _document, XmlElement _element, object _value)
    {
        if (_value == null)
        {
            _element.SetAttribute(NullAttribute, "true");
            return;
        }

        Type type = _value.GetType();

        if (_value is Type)
        {
            _element.SetAttribute(TypeAttribute, "System.Type");
            _element.InnerText = TypeName((Type)_value);
            return;
        }

        _element.SetAttribute(TypeAttribute, TypeName(type));

        if (IsSimple(type))
        {
            _element.InnerText = SimpleToString(_value);
            return;
        }

        IDictionary dictionary = _value as IDictionary;
        if (dictionary != null)
        {
            foreach (DictionaryEntry pair in dictionary)
            {
                XmlElement entry = _document.CreateElement("entry");
                _element.AppendChild(entry);
                XmlElement key = _document.CreateElement("key");
                entry.AppendChild(key);
                WriteValue(_document, key, pair.Key);
                XmlElement value = _document.CreateElement("value");
                entry.AppendChild(value);
                WriteValue(_document, value, pair.Value);
            }
            return;
        }

        IEnumerable collection = _value as IEnumerable;
        if (collection != null)
        {
            foreach (object item in collection)
            {
                XmlElement itemElement = _document.CreateElement("item");
                _element.AppendChild(itemElement);
                WriteValue(_document, itemElement, item);
            }
            return;
        }

        foreach (PropertyInfo property in GetSerializedProperties(type))
        {
            XmlElement propertyElement = _document.CreateElement("property");
            propertyElement.SetAttribute("name", property.Name);
            _element.AppendChild(propertyElement);
            WriteValue(_document, propertyElement, property.GetValue(_value, null));
        }
    }

    /// <summary>
    /// The public instance properties that can be both read and written, without indexers and
    /// without the ignored attribute.
    /// </summary>
    private PropertyInfo[] GetSerializedProperties(Type _type)
    {
        System.Collections.Generic.List<PropertyInfo> properties = new System.Collections.Generic.List<PropertyInfo>();
        foreach (PropertyInfo property in _type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!property.CanRead || !property.CanWrite)
                continue;
            if (property.GetIndexParameters().Length > 0)
                continue;
            if (property.GetGetMethod() == null || property.GetSetMethod() == null)
                continue;
            if (serializationIgnoredAttributeType != null && property.IsDefined(serializationIgnoredAttributeType, true))
                continue;
            properties.Add(property);
        }
        return properties.ToArray();
    }

    public static string SimpleToString(object _value)
    {
        if (_value is DateTime)
            return ((DateTime)_value).ToString("o", CultureInfo.InvariantCulture);
        if (_value is IFormattable)
            return ((IFormattable)_value).ToString(null, CultureInfo.InvariantCulture);
        return _value.ToString();
    }
}
