/*
 * Provider-neutral command building: callers add parameters tagged with a MyDbTypes value, each
 * implementation maps that value to its provider's own type, and GetCommand hands back the
 * DbCommand to run, whose output values are then read by parameter name.
 */
using System;
using System.Data;
using System.Data.Common;

namespace dbBase
{
    /// <summary>
    /// Only the seventeen members from Array to VarChar have distinct values; every later member is
    /// an alias equal to one of them, so a provider table keyed on those seventeen also accepts the
    /// aliases, e.g. MyDbTypes.String finds the VarChar entry.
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

        // The other names the data classes give the same types.
        Int = Integer, Int32 = Integer, MyInt = Integer, MyINT = Integer, dbInt = Integer, _int = Integer, Lint = Integer, NUMERICO = Integer,
        Varchar = VarChar, String = VarChar, STRING = VarChar, NVarChar = VarChar, MyVarchar = VarChar, MyVARCHAR = VarChar,
        /// <summary>
        /// UShort and Enum are aliases of VarChar, so such parameters are typed as text.
        /// </summary>
        MyString = VarChar, dbString = VarChar, UShort = VarChar, Enum = VarChar,
        Character = Char, CHAR = Char, MyCHAR = Char, dbChar = Char, _char = Char, _longvarchar = Text,
        DATE = Date, MyDATE = Date, _date = Date,
        DateTime = TimeStamp, DataHora = TimeStamp, dbDateTime = TimeStamp, MyDateTime = TimeStamp, MyDATETIME = TimeStamp,
        Timestamp = TimeStamp, MyTimestamp = TimeStamp,
        /// <summary>
        /// Bit is an alias of Char, not Boolean, so a Bit parameter gets the provider's Char
        /// mapping (VarChar on MySql).
        /// </summary>
        _double = Double, dbDecimal = Decimal, MyFLOAT = Float, Blob = Binary, BLOB = Binary, _binary = Binary, Bit = Char,
    }

    public interface IMyCommand
    {
        void AddParameter(string parametro, MyDbTypes Tipo, object Valor);


        void AddParameter(string parametro, MyDbTypes Tipo, int Tamanho, object Valor);


        /// <summary>
        /// Adds a parameter with a direction and no value, for output or return values read back
        /// later through GetParameterValues.
        /// </summary>
        void AddParameter(string parametro, MyDbTypes Tipo, ParameterDirection Pd);


        DbCommand GetCommand();


        object GetParameterValues(string Parameter);


        void ChangeCommandType(CommandType tpCmd);
    }
}
