/*
 * Loads and prepares Sistemas records for the business layer. Each query builds a
 * dbLayer.dbSistemas and takes its DataTable. Where an object is wanted, ParseSingleRowDataTable
 * turns the rows into Sistemas. The empty result differs by method: single lookups give a blank
 * Sistemas, the DataTable methods give null, and the list methods give an empty list. The
 * remaining overrides set the bean type and data object, validate required fields and accept every
 * delete.
 */
namespace MenuBase
{
    using BLBase;
    using CsLibImag;
    using System.Collections.Generic;
    using System.Data;
    using Util;

    public class SistemasControl : ControlMaster
    {
        /// <summary>
        /// Uses only the first row when several match. With no match it returns a new Sistemas with
        /// id 0 and empty strings, never null, so callers test ID_SISTEMAS rather than null.
        /// </summary>
        public Sistemas GetSistemasNome(string Descricao)
        {
            Sistemas result = new Sistemas();
            dbLayer.dbSistemas dbSistemas = new dbLayer.dbSistemas();
            DataTable dataTable = dbSistemas.dbGetSistemasNome(Descricao);
            if (dataTable.Rows.Count != 0)
            {
                result = (Sistemas)this.ParseSingleRowDataTable(dataTable.Rows[0]);
            }
            return result;
        }

        public Sistemas GetSistemasID(int ID)
        {
            Sistemas result = new Sistemas();
            dbLayer.dbSistemas dbSistemas = new dbLayer.dbSistemas();
            DataTable dataTable = dbSistemas.dbGetSistemasByID(ID);
            if (dataTable.Rows.Count != 0)
            {
                result = (Sistemas)this.ParseSingleRowDataTable(dataTable.Rows[0]);
            }
            return result;
        }

        /// <summary>
        /// Returns null, not an empty table, when no row matches; GetSitemasNaoAtualizados and
        /// GetSistemasdt behave the same way.
        /// </summary>
        public DataTable GetSistemasByIdDT(int id)
        {
            dbLayer.dbSistemas dbSistemas = new dbLayer.dbSistemas();
            DataTable dataTable = dbSistemas.dbGetSistemasByID(id);
            if (dataTable.Rows.Count != 0)
            {
                return dataTable;
            }
            return null;
        }

        public DataTable GetSitemasNaoAtualizados()
        {
            dbLayer.dbSistemas dbSistemas = new dbLayer.dbSistemas();
            DataTable dataTable = dbSistemas.dbGetSitemasNaoAtualizados();
            if (dataTable.Rows.Count != 0)
            {
                return dataTable;
            }
            return null;
        }

        public DataTable GetSistemasdt()
        {
            dbLayer.dbSistemas dbSistemas = new dbLayer.dbSistemas();
            DataTable dataTable = dbSistemas.dbGetSistemas();
            if (dataTable.Rows.Count != 0)
            {
                return dataTable;
            }
            return null;
        }

        /// <summary>
        /// Each row becomes one Sistemas, in table order; with no rows a fresh empty list is
        /// returned.
        /// </summary>
        public List<Sistemas> GetSistemas()
        {
            List<Sistemas> result = new List<Sistemas>();
            dbLayer.dbSistemas dbSistemas = new dbLayer.dbSistemas();
            DataTable dataTable = dbSistemas.dbGetSistemasAll();
            if (dataTable.Rows.Count != 0)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    Sistemas sistemas = (Sistemas)this.ParseSingleRowDataTable(row);
                    result.Add(sistemas);
                }
                return result;
            }
            return new List<Sistemas>();
        }

        /// <summary>
        /// Calls dbGetSitemasSinc statically and has no row-count check, so an empty table simply
        /// yields an empty list.
        /// </summary>
        public List<Sistemas> GetSistemasSinc()
        {
            List<Sistemas> result = new List<Sistemas>();
            DataTable dataTable = dbLayer.dbSistemas.dbGetSitemasSinc();
            foreach (DataRow row in dataTable.Rows)
            {
                Sistemas sistemas = new Sistemas();
                sistemas = (Sistemas)this.ParseSingleRowDataTable(row);
                result.Add(sistemas);
            }
            return result;
        }

        /// <summary>
        /// Maps columns by name into a new Sistemas, and a null row gives a blank instance. Images
        /// pass through ImgMngr.ParseImagePNG and dates through Util.ParseDateTime, straight from
        /// the cell objects.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            Sistemas sistemas = new Sistemas();
            if (dr != null)
            {
                sistemas.ID_SISTEMAS = Util.ParseInt(dr["ID_SISTEMAS"].ToString());
                sistemas.DESCRICAO = dr["DESCRICAO"].ToString();
                sistemas.VERSAO = dr["VERSAO"].ToString();
                sistemas.LOGOTIPO = ImgMngr.ParseImagePNG(dr["LOGOTIPO"]);
                sistemas.ICONE_PROGRAMA = ImgMngr.ParseImagePNG(dr["ICONE_PROGRAMA"]);
                sistemas.ICONE_JANELA = ImgMngr.ParseImagePNG(dr["ICONE_JANELA"]);
                sistemas.ICONE_MENU = ImgMngr.ParseImagePNG(dr["ICONE_MENU"]);
                sistemas.DATA_ULTIMA_ALTERACAO = Util.ParseDateTime(dr["data_ultima_alteracao"]);
                sistemas.DATA_SINCRONIZACAO = Util.ParseDateTime(dr["data_sincronizacao"]);
                sistemas.DATA_HORA_EXCLUSAO = Util.ParseDateTime(dr["DATA_HORA_EXCLUSAO"]);
            }
            return sistemas;
        }

        /// <summary>
        /// Issues one dbAtualizaDtSinc call per item, keyed by ID_SISTEMAS, in list order; an empty
        /// list makes no call.
        /// </summary>
        public void AtualizaDtSinc(List<Sistemas> lstSis)
        {
            foreach (Sistemas current in lstSis)
            {
                dbLayer.dbSistemas dbSistemas = new dbLayer.dbSistemas();
                dbSistemas.dbAtualizaDtSinc(current.ID_SISTEMAS);
            }
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Sistemas);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbLayer.dbSistemas();
        }

        /// <summary>
        /// Expects args[0] to hold a boxed int. Any other boxed type fails the unboxing cast with
        /// InvalidCastException, and an empty array throws IndexOutOfRangeException.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            return getById((int)args[0]);
        }

        /// <summary>
        /// Replaces the Validacoes list on each call, so earlier messages are dropped. It adds one
        /// message for a null or empty description and one for a null or empty version, giving zero
        /// to two entries.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            Sistemas sistemas = (Sistemas)obj;
            obj.Validacoes = new List<Validacao>();
            if (string.IsNullOrEmpty(sistemas.DESCRICAO))
            {
                obj.Validacoes.Add(new Validacao("Sistema", "Campo obrigatório"));
            }
            if (string.IsNullOrEmpty(sistemas.VERSAO))
            {
                obj.Validacoes.Add(new Validacao("Versão", "Campo obrigatório"));
            }
        }

        /// <summary>
        /// Always allows deletion and returns an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return true;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
    }
}
