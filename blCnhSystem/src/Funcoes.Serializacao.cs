using System;
using BLBase;
using Serializacao;

namespace blCnhSystem
{
    /// <summary>
    /// A regulated job role. It can exist once per user. IDUsuarios 0 marks the generic template
    /// rows.
    /// </summary>
    /// <remarks>The members this file repeated are in Funcoes.cs (its GetValues carries the
    /// DescricaoRegulamentada that dbFuncoes.dbWrite reads, and its FieldRegName is the column
    /// dbFuncoes selects); this part adds the serialization attributes.</remarks>
    [Serializable()]
    [SerializationEngineAttr(typeof(XmlSerializationEngine))]
    public partial class Funcoes : Regulamentavel
    {
    }
}
