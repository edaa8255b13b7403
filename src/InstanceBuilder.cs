using System;
using System.Reflection;

/// <summary>
/// Builds an object of a type known only at run time (events stored on buttons, quests, buildings,
/// races and classes read from saves) from a list of constructor arguments.
/// </summary>
public static class InstanceBuilder
{
    /// <summary>
    /// Calls the public constructor whose parameters take the arguments: a null argument fits any
    /// reference type, an argument fits its own type and every base type, and an int fits a float
    /// parameter. No arguments (or null) calls the parameterless constructor. A single object[]
    /// that no constructor takes as one argument is spread over the parameters.
    /// </summary>
    public static object Build(Type _type, params object[] _args)
    {
        if (_args == null)
            _args = new object[0];

        ConstructorInfo constructor = FindConstructor(_type, _args);
        if (constructor == null && _args.Length == 1 && _args[0] is object[])
        {
            _args = (object[])_args[0];
            constructor = FindConstructor(_type, _args);
        }
        if (constructor == null)
            throw new MissingMethodException("No constructor of " + _type + " takes " + _args.Length + " fitting arguments");

        ParameterInfo[] parameters = constructor.GetParameters();
        object[] callArgs = new object[_args.Length];
        for (int i = 0; i < _args.Length; i++)
        {
            callArgs[i] = _args[i];
            if (_args[i] != null && !parameters[i].ParameterType.IsInstanceOfType(_args[i]))
                callArgs[i] = Convert.ChangeType(_args[i], parameters[i].ParameterType);
        }
        return constructor.Invoke(callArgs);
    }

    /// <summary>
    /// Among the constructors that fit, takes the one with the most exact type matches.
    /// </summary>
    private static ConstructorInfo FindConstructor(Type _type, object[] _args)
    {
        ConstructorInfo best = null;
        int bestScore = -1;
        foreach (ConstructorInfo constructor in _type.GetConstructors(BindingFlags.Instance | BindingFlags.Public))
        {
            ParameterInfo[] parameters = constructor.GetParameters();
            if (parameters.Length != _args.Length)
                continue;
            int score = 0;
            bool fits = true;
            for (int i = 0; i < parameters.Length && fits; i++)
            {
                Type paramType = parameters[i].ParameterType;
                object arg = _args[i];
                if (arg == null)
                    fits = !paramType.IsValueType || Nullable.GetUnderlyingType(paramType) != null;
                else if (arg.GetType() == paramType)
                    score++;
                else if (!paramType.IsInstanceOfType(arg))
                    fits = IsNumericWidening(arg.GetType(), paramType);
            }
            if (fits && score > bestScore)
            {
                best = constructor;
                bestScore = score;
            }
        }
        return best;
    }

    private static bool IsNumericWidening(Type _from, Type _to)
    {
        if (_to == typeof(float) || _to == typeof(double))
            return _from == typeof(int) || _from == typeof(short) || _from == typeof(byte) || _from == typeof(long) || (_to == typeof(double) && _from == typeof(float));
        if (_to == typeof(long))
            return _from == typeof(int) || _from == typeof(short) || _from == typeof(byte);
        return false;
    }
}
