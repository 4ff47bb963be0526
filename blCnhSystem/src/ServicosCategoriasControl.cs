/*
 * Reads service category rows, either all of them or those of one service, and maps each row to a
 * ServicosCategorias. Servicos uses the per-service query to fill its lazy list, and
 * ServicosControl uses it to compare stored categories with new ones. Validation adds no messages,
 * and deletion is always allowed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Util;
using dbCnhSystem;
using BLBase;

namespace blCnhSystem
{
    public class ServicosCategoriasControl : ControlMaster
    {

        public ServicosCategoriasControl()
            : base()
        {
        }

        #region Métodos abstratos

        /// <summary>
        /// Loads every category row, whatever its service.
        /// </summary>
        public List<ServicosCategorias> GetServicosCategorias()
        {
            List<ServicosCategorias> servicosCategoriass = new List<ServicosCategorias>();
            DataTable tabela = dbServicosCategorias.dbGetServicosCategorias();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                ServicosCategorias servicosCategoria = new ServicosCategorias();
                servicosCategoria = (ServicosCategorias)ParseSingleRowDataTable(tabela.Rows[i]);
                servicosCategoriass.Add(servicosCategoria);
            }
            return servicosCategoriass;
        }

        /// <summary>
        /// Called with the service key. The list is built here, so a service without categories
        /// gives an empty list, not null.
        /// </summary>
        public List<ServicosCategorias> GetServicosCategoriasByIdServico(int IdServico)
        {
            List<ServicosCategorias> servicosCategoriass = new List<ServicosCategorias>();
            DataTable tabela = dbServicosCategorias.dbGetServicosCategoriasByIdServico(IdServico);
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                ServicosCategorias servicosCategoria = new ServicosCategorias();
                servicosCategoria = (ServicosCategorias)ParseSingleRowDataTable(tabela.Rows[i]);
                servicosCategoriass.Add(servicosCategoria);
            }
            return servicosCategoriass;
        }

        /// <summary>
        /// Returns null for a null row. The ids are parsed as ints and categoria as a string.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ServicosCategorias retorno = new ServicosCategorias();
                retorno.IDServicosCategorias = Util.Util.ParseInt(dr["id_servicos_categorias"]);
                retorno.IDServicos = Util.Util.ParseInt(dr["id_servicos"]);
                retorno.Categoria = Util.Util.ParseString(dr["categoria"]);
                return retorno;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(ServicosCategorias);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbServicosCategorias();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Only resets the list, so no category is rejected.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<BLBase.Validacao>();
        }

        /// <summary>
        /// Mensagem is set to empty just before the comparison, so this returns true on every call.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return Mensagem == string.Empty;
        }

        #endregion

    }
}
