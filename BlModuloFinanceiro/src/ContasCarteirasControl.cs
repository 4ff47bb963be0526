/*
 * Reads contas_carteiras rows through dbContasCarteiras and maps each into a ContasCarteiras. It
 * can return all rows, all rows for one conta, or just the first row for one conta. The
 * ControlMaster hooks are filled minimally: getById returns null, no validation rules are added,
 * and every delete is reported valid.
 */
using System.Collections.Generic;
using System.Data;
using dbModuloFinanceiro;
using BLBase;
using MenuBase;

namespace BlModuloFinanceiro
{
    public class ContasCarteirasControl : ControlMaster
    {

        /// <summary>
        /// Retorna uma lista de ContasCarteiras
        /// </summary>
        /// <returns></returns>
        public List<ContasCarteiras> GetContasCarteiras()
        {
            List<ContasCarteiras> lstContasCarteiras = new List<ContasCarteiras>();
            DataTable Ds = dbContasCarteiras.dbGetContasCarteiras();
            // An empty table gives an empty list; the row order is whatever the query returns.
            for (int i = 0; i < Ds.Rows.Count; i++)
            {
                ContasCarteiras pContasCarteiras = new ContasCarteiras();
                pContasCarteiras = (ContasCarteiras)ParseSingleRowDataTable(Ds.Rows[i]);
                lstContasCarteiras.Add(pContasCarteiras);
            }

            return lstContasCarteiras;
        }

        public List<ContasCarteiras> GetContasCarteirasByIdContas(int id_contas)
        {
            List<ContasCarteiras> lstContasCarteiras = new List<ContasCarteiras>();
            // Uses the same mapping as GetContasCarteiras, limited by the query to the given
            // conta. ContasControl calls this both to load a conta's carteiras and to find stored
            // carteiras to delete on save.
            DataTable Ds = dbContasCarteiras.dbGetContasCarteirasByIdContas(id_contas);
            for (int i = 0; i < Ds.Rows.Count; i++)
            {
                ContasCarteiras pContasCarteiras = new ContasCarteiras();
                pContasCarteiras = (ContasCarteiras)ParseSingleRowDataTable(Ds.Rows[i]);
                lstContasCarteiras.Add(pContasCarteiras);
            }

            return lstContasCarteiras;
        }

        public ContasCarteiras GetContaCarteiraByIdContasAtual(int id_contas)
        {
            ContasCarteiras lstContasCarteiras = new ContasCarteiras();
            DataTable Ds = dbContasCarteiras.dbGetContasCarteirasByIdContas(id_contas);
            ContasCarteiras pContasCarteiras = new ContasCarteiras();
            // Which carteira counts as current depends entirely on the row order of
            // dbGetContasCarteirasByIdContas; with no rows a blank ContasCarteiras comes back,
            // never null.
            if (Ds.Rows.Count > 0)
            {
                pContasCarteiras = (ContasCarteiras)ParseSingleRowDataTable(Ds.Rows[0]);
            }
            else
            {
                return pContasCarteiras;
            }

            return pContasCarteiras;
        }

        /// <summary>
        /// Método utilizado para deserializar ou popular um objeto de ContasCarteiras.
        /// </summary>
        /// <param name="dr">Campos obtidos da consulta executada um objeto DataRow.</param>
        /// <returns></returns>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // Both dates go through Util.Util.ParseDateTime, and Cedente and VariacaoCarteira
                // are read as plain strings.
                busMaster tabela = new ContasCarteiras
                {
                    IDContasCarteira = Util.Util.ParseInt(dr["id_contas_carteira"]),
                    IDContas = Util.Util.ParseInt(dr["id_contas"]),
                    Carteira = Util.Util.ParseString(dr["carteira"]),
                    DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"]),
                    IDUsuariosCadastro = Util.Util.ParseInt(dr["id_usuarios_cadastro"]),
                    TipoCarteira = Util.Util.ParseInt(dr["tipo_carteira"]),
                    Cedente = Util.Util.ParseString(dr["cedente"]),
                    VariacaoCarteira = Util.Util.ParseString(dr["variacao_carteira"]),
                    DataInicio = Util.Util.ParseDateTime(dr["data_inicio"])
                };

                return tabela;
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(ContasCarteiras);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbContasCarteiras();
        }

        public override busMaster getById(params object[] args)
        {
            // Returns null for any arguments, so no carteira can be fetched by ID through this
            // control.
            return null;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // No rules are added, so every carteira passes validation.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Always true, with an empty message.
            return Mensagem == string.Empty;
        }
    }
}
