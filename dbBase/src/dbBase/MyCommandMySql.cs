/*
 * Wraps one MySqlCommand: the constructor creates it as a stored procedure call and maps each
 * MyDbTypes value to a MySqlDbType, the AddParameter overloads add typed parameters through that
 * map, and GetCommand returns the command for execution. Unlike the Firebird wrapper, the command
 * starts as StoredProcedure, so plain SQL text needs ChangeCommandType(CommandType.Text) before it
 * is run.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using MySql.Data.MySqlClient;

namespace dbBase
{
    /// <summary>
    /// MySql implementation of IMyCommand; every MyDbTypes member has its MySql type here.
    /// </summary>
    public class MyCommandMySql : IMyCommand
    {
        private MySqlCommand cmdBase;
        private Dictionary<MyDbTypes, MySqlDbType> dicionarioTipo;

        public MyCommandMySql(string cmd)
        {
            cmdBase = new MySqlCommand(cmd);
            // The string passed in is treated as a procedure name until ChangeCommandType changes
            // this.
            cmdBase.CommandType = System.Data.CommandType.StoredProcedure;

            dicionarioTipo = new Dictionary<MyDbTypes, MySqlDbType>();

            dicionarioTipo.Add(MyDbTypes.Integer, MySqlDbType.Int32);
            dicionarioTipo.Add(MyDbTypes.VarChar, MySqlDbType.VarChar);
            dicionarioTipo.Add(MyDbTypes.Binary, MySqlDbType.Blob);
            // Date and TimeStamp both map to Timestamp, so a Date parameter is typed as a
            // timestamp on MySql.
            dicionarioTipo.Add(MyDbTypes.Date, MySqlDbType.Timestamp);
            // Several members collapse onto one MySql type: Char to VarChar, Binary and Array to
            // Blob, and Double, Decimal and Numeric1 to Decimal.
            dicionarioTipo.Add(MyDbTypes.Char, MySqlDbType.VarChar);
            dicionarioTipo.Add(MyDbTypes.TimeStamp, MySqlDbType.Timestamp);
            dicionarioTipo.Add(MyDbTypes.Double, MySqlDbType.Decimal);
            dicionarioTipo.Add(MyDbTypes.Array, MySqlDbType.Blob);
            dicionarioTipo.Add(MyDbTypes.BigInt, MySqlDbType.Int64);
            // Boolean is sent as Bit.
            dicionarioTipo.Add(MyDbTypes.Boolean, MySqlDbType.Bit);
            dicionarioTipo.Add(MyDbTypes.Decimal, MySqlDbType.Decimal);
            dicionarioTipo.Add(MyDbTypes.Float, MySqlDbType.Float);
            dicionarioTipo.Add(MyDbTypes.Guid, MySqlDbType.Guid);
            dicionarioTipo.Add(MyDbTypes.Numeric1, MySqlDbType.Decimal);
            dicionarioTipo.Add(MyDbTypes.SmallInt, MySqlDbType.Int16);
            dicionarioTipo.Add(MyDbTypes.Text, MySqlDbType.Text);
            dicionarioTipo.Add(MyDbTypes.Time, MySqlDbType.Time);



        }

        public void AddParameter(string parametro, MyDbTypes Tipo, object Valor)
        {
            cmdBase.Parameters.Add(parametro, dicionarioTipo[Tipo]).Value = Valor;
        }


        public void AddParameter(string parametro, MyDbTypes Tipo, int Tamanho, object Valor)
        {
            cmdBase.Parameters.Add(parametro, dicionarioTipo[Tipo], Tamanho).Value = Valor;
        }


        public void AddParameter(string parametro, MyDbTypes Tipo, System.Data.ParameterDirection Pd)
        {
            cmdBase.Parameters.Add(parametro, dicionarioTipo[Tipo]).Direction = Pd;
        }


        public DbCommand GetCommand()
        {
            return cmdBase;
        }


        /// <summary>
        /// Any exception from the lookup yields null, the same as a parameter whose value is null.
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


        public void ChangeCommandType(System.Data.CommandType tpCmd)
        {
            cmdBase.CommandType = tpCmd;
        }
    }
}
