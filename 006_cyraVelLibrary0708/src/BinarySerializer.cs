using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Runtime.Serialization;

namespace cyraVel.Library0708
{
    /// <summary>
    /// Writes and reads one object graph of T with BinaryFormatter. Reading accepts only the types
    /// passed by AllowedTypesBinder.
    /// </summary>
    public class BinarySerializer<T>
    {
        public void Serialize(T pInfo, Stream pStream)
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(pStream, pInfo);
        }

        public T Deserialize(Stream pStream)
        {
            BinaryFormatter bf = new BinaryFormatter();
            // With this binder, any type named in the stream that is not allowed stops the whole
            // read with SerializationException.
            bf.Binder = new AllowedTypesBinder();

            return (T)bf.Deserialize(pStream);
        }

        private sealed class AllowedTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With false, an unresolvable name yields null, which IsAllowed rejects, so it is
                // not thrown here.
                Type lType = Type.GetType(typeName + ", " + assemblyName, false);
                if (!IsAllowed(lType))
                {
                    throw new SerializationException("Type not allowed: " + typeName);
                }
                return lType;
            }

            private static bool IsAllowed(Type pType)
            {
                if (pType == null)
                    return false;
                // An array is judged by its element type, and each generic argument must pass on
                // its own, so List<X> fails if X fails.
                if (pType.IsArray)
                    return IsAllowed(pType.GetElementType());
                if (pType.IsGenericType)
                {
                    foreach (Type arg in pType.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                            return false;
                    }
                }
                string lAssembly = pType.Assembly.GetName().Name;
                // The prefix match is case-sensitive, and every type in an assembly with such a
                // name passes.
                if (lAssembly.StartsWith("cyraVel") || lAssembly.StartsWith("abstraction") || lAssembly.StartsWith("cs_Fa"))
                    return true;
                if (pType.IsPrimitive || pType.IsEnum || pType == typeof(string) || pType == typeof(decimal)
                    || pType == typeof(DateTime) || pType == typeof(TimeSpan) || pType == typeof(Guid))
                    return true;
                if (pType.IsGenericType)
                {
                    Type lDef = pType.GetGenericTypeDefinition();
                    // Other generic framework types, such as Dictionary, fail even when their
                    // arguments pass.
                    return lDef == typeof(List<>) || lDef == typeof(Nullable<>);
                }
                return false;
            }
        }
    }

}
