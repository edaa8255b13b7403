/*
 * Rebuilds an object graph from the XML that XmlSerializer writes, starting at the document's root
 * element. ReadValue walks the element tree recursively. For each element it honours the null
 * marker and lets ResolveType weigh the written type attribute against the type the parent
 * expects. It then reads the element as a simple value, a dictionary, an array, an Add-style
 * collection or a set of properties, tried in that order. Children expect the type given by
 * generic arguments, the array element type or the property type, and fall back to it, when it is
 * concrete, if their own type attribute is missing or not found.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

/// <summary>
/// Reads back what XmlSerializer wrote: the root element's object with its properties, lists,
/// sets and dictionaries. Objects are made through their parameterless constructor (non-public
/// ones too); properties missing from the XML keep what the constructor set.
/// </summary>
public class XmlDeserializer
{
    public XmlDeserializer()
    {
    }

    public object Deserialize(XmlDocument _document)
    {
        // Expecting object leaves the root's type attribute alone to decide what is built; when it
        // names no findable type the result is null.
        return ReadValue(_document.DocumentElement, typeof(object));
    }

    private object ReadValue(XmlElement _element, Type _declaredType)
    {
        if (_element.GetAttribute(XmlSerializer.NullAttribute) == "true")
            return null;

        Type type = ResolveType(_element.GetAttribute(XmlSerializer.TypeAttribute), _declaredType);

        // A written Type comes back as the Type it names, parsed from the element text, not as an
        // object of that type.
        if (type == typeof(Type))
            return new TypeWrapper { TypeString = _element.InnerText }.Type;

        if (type == null)
            return null;

        if (XmlSerializer.IsSimple(type))
            return ParseSimple(_element.InnerText, type);

        object instance = CreateInstance(type);
        if (instance == null)
            return null;

        IDictionary dictionary = instance as IDictionary;
        if (dictionary != null)
        {
            Type keyType = typeof(object);
            Type valueType = typeof(object);
            // Key and value types come from a two-argument generic such as Dictionary<K,V>;
            // otherwise both stay object and each entry's own type attribute decides.
            if (type.IsGenericType && type.GetGenericArguments().Length == 2)
            {
                keyType = type.GetGenericArguments()[0];
                valueType = type.GetGenericArguments()[1];
            }
            foreach (XmlNode node in _element.ChildNodes)
            {
                XmlElement entry = node as XmlElement;
                if (entry == null || entry.Name != "entry")
                    continue;
                XmlElement keyElement = entry["key"];
                XmlElement valueElement = entry["value"];
                if (keyElement == null)
                    continue;
                object key = ReadValue(keyElement, keyType);
                // Entries with no key element or a key read as null are dropped; a missing value
                // element stores null.
                if (key == null)
                    continue;
                // The indexer rather than Add, so a repeated key keeps the last value read instead
                // of throwing.
                dictionary[key] = valueElement == null ? null : ReadValue(valueElement, valueType);
            }
            return instance;
        }

        if (type.IsArray)
        {
            Type itemType = type.GetElementType();
            // Items are gathered first because the length is known only after the item children
            // are counted; three of them give a length-3 array.
            ArrayList items = new ArrayList();
            foreach (XmlNode node in _element.ChildNodes)
            {
                XmlElement item = node as XmlElement;
                if (item != null && item.Name == "item")
                    items.Add(ReadValue(item, itemType));
            }
            Array array = Array.CreateInstance(itemType, items.Count);
            for (int i = 0; i < items.Count; i++)
                array.SetValue(items[i], i);
            return array;
        }

        MethodInfo addMethod = null;
        Type elementType = typeof(object);
        if (instance is IEnumerable && !(instance is string))
        {
            if (type.IsGenericType && type.GetGenericArguments().Length == 1)
                elementType = type.GetGenericArguments()[0];
            // A collection is an enumerable with Add(T): List<T> or HashSet<T> take T from their
            // one generic argument, and a non-generic type needs Add(object).
            addMethod = type.GetMethod("Add", new Type[] { elementType });
        }

        // An enumerable without that Add falls through and is read by its properties like any
        // object.
        if (addMethod != null)
        {
            foreach (XmlNode node in _element.ChildNodes)
            {
                XmlElement item = node as XmlElement;
                if (item != null && item.Name == "item")
                    addMethod.Invoke(instance, new object[] { ReadValue(item, elementType) });
            }
            return instance;
        }

        foreach (XmlNode node in _element.ChildNodes)
        {
            XmlElement propertyElement = node as XmlElement;
            if (propertyElement == null || propertyElement.Name != "property")
                continue;

            // Matched by the name attribute among public instance properties; unknown names,
            // read-only properties and indexers are passed over, so extra entries do not stop the
            // read.
            PropertyInfo property = type.GetProperty(propertyElement.GetAttribute("name"), BindingFlags.Public | BindingFlags.Instance);
            if (property == null || !property.CanWrite || property.GetIndexParameters().Length > 0)
                continue;

            object value = ReadValue(propertyElement, property.PropertyType);
            // A null for a value-type property, from a null marker or an unresolved type, is
            // skipped, so the property keeps what the constructor set.
            if (value == null && property.PropertyType.IsValueType)
                continue;
            property.SetValue(instance, value, null);
        }

        return instance;
    }

    /// <summary>
    /// The written type when it can be found and fits the property; otherwise the property's own.
    /// </summary>
    private static Type ResolveType(string _typeName, Type _declaredType)
    {
        if (_typeName == "System.Type")
            return typeof(Type);

        Type written = null;
        if (!string.IsNullOrEmpty(_typeName))
            written = new TypeWrapper { TypeString = _typeName }.Type;

        // E.g. declared Animal with written Dog, a subclass, gives Dog; if Dog is not found, a
        // concrete Animal is used instead.
        if (written != null && _declaredType.IsAssignableFrom(written))
            return written;
        if (_declaredType != typeof(object) && !_declaredType.IsInterface && !_declaredType.IsAbstract)
            return _declaredType;
        return written;
    }

    private static object CreateInstance(Type _type)
    {
        try
        {
            return Activator.CreateInstance(_type, true);
        }
        catch (MissingMethodException)
        {
            // A type with no parameterless constructor comes back with its fields at their
            // defaults and is filled from its properties.
            return RuntimeHelpers.GetUninitializedObject(_type);
        }
    }

    /// <summary>
    /// Read with the invariant culture, matching SimpleToString, so "1.5" gives 1.5 for a float or
    /// double whatever the machine's culture.
    /// </summary>
    private static object ParseSimple(string _text, Type _type)
    {
        if (_type == typeof(string))
            return _text;
        if (_type.IsEnum)
            return Enum.Parse(_type, _text);
        if (_type == typeof(bool))
            return bool.Parse(_text);
        if (_type == typeof(DateTime))
            return DateTime.Parse(_text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        if (_type == typeof(Guid))
            return new Guid(_text);
        if (_type == typeof(TimeSpan))
            return TimeSpan.Parse(_text, CultureInfo.InvariantCulture);
        return Convert.ChangeType(_text, _type, CultureInfo.InvariantCulture);
    }
}
