using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace GARVAREN.VM.Messaging.Commands
{
    /// <summary>
    /// Binds, for a BinaryFormatter reading what a peer sent, only the types that messages are
    /// made of: the types of this library and of the common enums, enums, primitives, strings,
    /// DateTime and Version, and arrays and lists of these. Any other type throws a
    /// SerializationException, so no object of it is built.
    /// </summary>
    public sealed class XmlCommandBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (type == null || !IsMessageType(type))
            {
                throw new SerializationException("Type not allowed in a message: " + typeName);
            }
            return type;
        }

        private static bool IsMessageType(Type type)
        {
            if (type.IsArray)
            {
                return IsMessageType(type.GetElementType());
            }
            if (type.IsGenericType)
            {
                return type.GetGenericTypeDefinition() == typeof(List<>) && IsMessageType(type.GetGenericArguments()[0]);
            }
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(DateTime) || type == typeof(Version)
                || type.Assembly == typeof(XmlCommand).Assembly || type.Assembly == typeof(CommonEnums.Priority).Assembly;
        }
    }
}
