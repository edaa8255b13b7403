using System;

/// <summary>
/// A Type that the save serializer can write: it is kept as its name in TypeString.
/// </summary>
public class TypeWrapper
{
    private Type type;

    /// <summary>
    /// For the serializer; Type stays null until TypeString is set.
    /// </summary>
    public TypeWrapper()
    {
    }

    public TypeWrapper(Type _type)
    {
        type = _type;
    }

    /// <summary>
    /// Read-only, so the serializer writes only TypeString.
    /// </summary>
    public Type Type
    {
        get { return type; }
    }

    /// <summary>
    /// The full name for the game's own and the runtime's types (Type.GetType finds those by it),
    /// the assembly-qualified name for others. Set from either; an empty string is a null Type.
    /// </summary>
    public string TypeString
    {
        get
        {
            if (type == null)
                return string.Empty;
            if (type.Assembly == typeof(TypeWrapper).Assembly || type.Assembly == typeof(object).Assembly)
                return type.FullName;
            return type.AssemblyQualifiedName;
        }
        set { type = string.IsNullOrEmpty(value) ? null : System.Type.GetType(value); }
    }

    public override string ToString()
    {
        return type == null ? "null" : type.ToString();
    }
}
