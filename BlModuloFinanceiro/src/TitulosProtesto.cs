/*
 * Defines the protested-bill record and its controller. TitulosProtestoControl builds
 * TitulosProtesto objects column by column from rows of titulos_protestos_tbl. It reads one by id
 * or lists those of one account. The record hands its values back to the database layer as an
 * ordered array that starts with its key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// A bill sent for formal protest (titulos_protestos_tbl); GetValues follows dbTitulosProtesto.dbWrite.
    /// </summary>
    public class TitulosProtesto : busMaster
    {
        public int IDTitulosProtesto { get; set; }
        public int IDUsuarios { get; set; }
        public int IDTitulos { get; set; }
        public int IDContas { get; set; }
        public int IDAgentes { get; set; }
        public DateTime DataAviso { get; set; }
        public string Recebido { get; set; }
        public double ValorCusto { get; set; }
        public DateTime DataPagamento { get; set; }
        public string Observacao { get; set; }
        public string Numero { get; set; }

        /// <summary>
        /// GetPK and SetPK expose IDTitulosProtesto to the base classes as the record's key.
        /// </summary>
        public override int GetPK()
        {
            return IDTitulosProtesto;
        }

        public override void SetPK(int Valor)
        {
            IDTitulosProtesto = Valor;
        }

        public override object[] GetValues()
        {
            // Eleven values by position, key first; a new property must take the same slot here
            // and in the database write, or the columns get the wrong values.
            return new object[] { IDTitulosProtesto, IDUsuarios, IDTitulos, IDContas, IDAgentes, DataAviso, Recebido, ValorCusto, DataPagamento, Observacao, Numero };
        }
    }

    public class TitulosProtestoControl : ControlMaster
    {
        /// <summary>
        /// Tells the base controller which record type it handles; SetTipoObjDB likewise picks the
        /// database class it uses.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(TitulosProtesto);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbTitulosProtesto();
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A missing row gives null, not an empty record.
            if (dr == null)
                return null;
            // Every column goes through a Util.Util parser, and the names must match the table,
            // such as id_titulosprotesto with no underscore before protesto.
            return new TitulosProtesto
            {
                IDTitulosProtesto = Util.Util.ParseInt(dr["id_titulosprotesto"]),
                IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                IDTitulos = Util.Util.ParseInt(dr["id_titulos"]),
                IDContas = Util.Util.ParseInt(dr["id_contas"]),
                IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                DataAviso = Util.Util.ParseDateTime(dr["data_aviso"]),
                Recebido = Util.Util.ParseString(dr["recebido"]),
                ValorCusto = Util.Util.ParseDouble(dr["valor_custo"]),
                DataPagamento = Util.Util.ParseDateTime(dr["data_pagamento"]),
                Observacao = Util.Util.ParseString(dr["observacao"]),
                Numero = Util.Util.ParseString(dr["numero"])
            };
        }

        public override busMaster getById(object[] args)
        {
            // args[0] must hold the int id; a value of any other type fails the cast.
            return getById((int)args[0]);
        }

        public List<TitulosProtesto> GetTitulosProtestoByIdContas(int IdContas)
        {
            // One record per row the database returns for the account; an empty result gives an
            // empty list.
            return ParseListDataTable<TitulosProtesto>(dbTitulosProtesto.dbGetTitulosProtestoIdContas(IdContas));
        }
    }
}
