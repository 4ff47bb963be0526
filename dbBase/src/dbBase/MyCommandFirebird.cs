/*
 * Wraps one FbCommand for Firebird. The constructor creates it as plain SQL text and builds a
 * table from MyDbTypes to FbDbType; each AddParameter overload looks the type up there and appends
 * a parameter, and GetCommand returns that same FbCommand for execution. Parameters must be added
 * before the command runs, and output values are read afterwards with GetParameterValues.
 */
using FirebirdSql.Data.FirebirdClient;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace dbBase
{
    public class MyCommandFirebird: IMyCommand
    {
        private FbCommand cmdBase;
        private System.Collections.Generic.Dictionary<MyDbTypes, FbDbType> dicionarioTipo;

        public MyCommandFirebird(string cmd)
        {
            cmdBase = new FbCommand(cmd);
            cmdBase.CommandType = System.Data.CommandType.Text;

            // A type with no entry here makes any AddParameter overload throw
            // KeyNotFoundException.
            dicionarioTipo = new Dictionary<MyDbTypes, FbDbType>();

            // One entry per distinct MyDbTypes value; aliases such as Int or DataHora share these
            // keys.
            dicionarioTipo.Add(MyDbTypes.Integer, FbDbType.Integer);
            dicionarioTipo.Add(MyDbTypes.VarChar, FbDbType.VarChar);
            dicionarioTipo.Add(MyDbTypes.Binary, FbDbType.Binary);
            dicionarioTipo.Add(MyDbTypes.Date, FbDbType.Date);
            dicionarioTipo.Add(MyDbTypes.Char, FbDbType.Char);
            dicionarioTipo.Add(MyDbTypes.Array, FbDbType.Array);
            dicionarioTipo.Add(MyDbTypes.BigInt, FbDbType.BigInt);
            dicionarioTipo.Add(MyDbTypes.Boolean, FbDbType.Boolean);
            dicionarioTipo.Add(MyDbTypes.Decimal, FbDbType.Decimal);
            dicionarioTipo.Add(MyDbTypes.Double, FbDbType.Double);
            dicionarioTipo.Add(MyDbTypes.Float, FbDbType.Float);
            dicionarioTipo.Add(MyDbTypes.Guid, FbDbType.Guid);
            // Numeric1 is the only member whose Firebird name differs: it maps to
            // FbDbType.Numeric.
            dicionarioTipo.Add(MyDbTypes.Numeric1, FbDbType.Numeric);
            dicionarioTipo.Add(MyDbTypes.SmallInt, FbDbType.SmallInt);
            dicionarioTipo.Add(MyDbTypes.Text, FbDbType.Text);
            dicionarioTipo.Add(MyDbTypes.Time, FbDbType.Time);
            dicionarioTipo.Add(MyDbTypes.TimeStamp, FbDbType.TimeStamp);
        }

        public void AddParameter(string parametro, MyDbTypes Tipo, object Valor)
        {
            cmdBase.Parameters.Add(parametro, dicionarioTipo[Tipo]).Value = Valor;
        }

        public void AddParameter(string parametro, MyDbTypes Tipo, int Tamanho, object Valor)
        {
            // Tamanho sets the parameter size, e.g. 60 for a VARCHAR(60) column.
            cmdBase.Parameters.Add(parametro, dicionarioTipo[Tipo],Tamanho).Value = Valor;
        }

        /// <summary>
        /// Returns the wrapped command itself, so parameters added after this call still appear on
        /// it.
        /// </summary>
        public DbCommand GetCommand()
        {
            return cmdBase;
        }


        public void AddParameter(string parametro, MyDbTypes Tipo, System.Data.ParameterDirection Pd)
        {
            cmdBase.Parameters.Add(parametro, dicionarioTipo[Tipo]).Direction = Pd;
        }


        /// <summary>
        /// Any exception from the lookup yields null, so a caller cannot tell a failed lookup from
        /// a parameter whose value is null.
        /// </summary>
        public object GetParameterValues(string Parameter)
        {
            try
            {
                return cmdBase.Parameters[Parameter].Value;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Needed to run a procedure by name, since the constructor leaves the command as Text.
        /// </summary>
        public void ChangeCommandType(System.Data.CommandType tpCmd)
        {
            cmdBase.CommandType = tpCmd;
        }
    }
}
