using System;
using System.Data;
using System.Data.Common;

namespace dbBase
{
    /// <summary>
    /// Engine-neutral parameter types; each command class translates them through its own table,
    /// and an unmapped member throws.
    /// </summary>
    public enum MyDbTypes:int
    {
        Array,
        BigInt,
        Binary,
        Boolean,
        Char,
        Date,
        Decimal,
        Double,
        Float,
        Guid,
        Integer,
        Numeric1,
        SmallInt,
        Text,
        Time,
        TimeStamp,
        VarChar,
    }

    /// <summary>
    /// Builds typed parameters for a DbCommand without tying callers to Firebird or MySql types.
    /// </summary>
    public interface IMyCommand
    {
        void AddParameter(string parametro, MyDbTypes Tipo, object Valor);


        void AddParameter(string parametro, MyDbTypes Tipo, int Tamanho, object Valor);


        void AddParameter(string parametro, MyDbTypes Tipo, ParameterDirection Pd);


        /// <summary>
        /// Exposes the provider command so it can be passed to SingleConnect's DbCommand overloads.
        /// </summary>
        DbCommand GetCommand();


        object GetParameterValues(string Parameter);


        void ChangeCommandType(CommandType tpCmd);
    }
}
