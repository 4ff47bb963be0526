using System;

namespace Serializacao
{
    /// <summary>
    /// Kinds of serialization engine a class can be marked with.
    /// </summary>
    public enum SerializationType
    {
        XmlSerializationEngine
    }

    /// <summary>
    /// Engine that serializes a class as XML; named in SerializationEngineAttr.
    /// </summary>
    public class XmlSerializationEngine
    {
    }

    /// <summary>
    /// Marks a class with the engine that serializes it, either by kind plus a data string or by
    /// the engine's type. A class may carry several of them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class SerializationEngineAttr : Attribute
    {
        public SerializationEngineAttr(SerializationType tipo, string dados)
        {
        }

        public SerializationEngineAttr(Type engine)
        {
        }
    }
}
