/*
 * Turns bank rows from the data layer into Bancos objects, fetches a single bank by user and id,
 * and checks required fields before a save. SetTipoBean and SetTipoObjDB bind the base control to
 * Bancos and dbBancos. getById casts objDB to dbBancos, so it depends on SetTipoObjDB having set
 * that object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using UtilFinanceiro;
using BLBase;
using ListaPesquisas;
using System.Windows.Forms;
using BlModuloFinanceiro;
using dbModuloFinanceiro;

namespace BlModuloFinanceiro
{
    public class BancosControl : ControlMaster
    {
        public BancosControl() { }

        public List<Bancos> GetBancos()
        {
            List<Bancos> list = new List<Bancos>();
            DataTable dt = dbBancos.dbGetBancos();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Bancos type = new Bancos();
                // The instance created on the line above is replaced by the parsed one.
                type = (Bancos)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(type);
            }
            return list;
        }
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new Bancos()
                {
                    IDBancos = Util.Util.ParseInt(dr["id_bancos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Nome = Util.Util.ParseString(dr["nome"]),
                    Codigo = Util.Util.ParseString(dr["codigo"])
                };
            }
            return null;
        }
        public override void SetTipoBean()
        {
            TipoBean = typeof(Bancos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbModuloFinanceiro.dbBancos();
        }

        public override BLBase.busMaster getById(object[] args)
        {
            // args[0] and args[2] must be boxed ints, and args[1] is ignored. Only the first row
            // is used, and an empty Bancos comes back instead of null when none matches.
            DataTable dt = ((dbModuloFinanceiro.dbBancos)objDB).dbGetByIDUsuario(((int)args[0]), ((int)args[2]));
            if (dt.Rows.Count > 0)
                return ParseSingleRowDataTable(dt.Rows[0]);

            return new Bancos();
        }

        public void DsGetBancosCod(DataSet Ds, int cod)
        {
            dbModuloFinanceiro.dbBancos.dbdsGetBancos(Ds, cod);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// All three checks use an empty field key, so the messages cannot be told apart by field.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            Bancos cnt = (Bancos)obj;
            cnt.Validacoes = new List<Validacao>();

            if (String.IsNullOrEmpty(cnt.Nome))
                cnt.Validacoes.Add(new Validacao("", "Campo obrigatório"));

            if (String.IsNullOrEmpty(cnt.Codigo))
                cnt.Validacoes.Add(new Validacao("", "Campo obrigatório"));

            // An IDUsuarios of 0 means no owning user has been set.
            if (cnt.IDUsuarios == 0)
                cnt.Validacoes.Add(new Validacao("", "Campo obrigatório"));
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Mensagem is never filled, so this always returns true.
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
}
