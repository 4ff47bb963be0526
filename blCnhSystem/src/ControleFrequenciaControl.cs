/*
 * Reads and saves ControleFrequencia records together with their child lesson and legend rows.
 * ParseSingleRowDataTable fills the parent fields, then loads both child lists by the parent key,
 * so every read path returns populated objects. This covers both the full list and the first match
 * for an IP. write saves the parent through the base class and, when that gives a non-zero id,
 * deletes the stored children and writes the in-memory lists again under that id.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    public class ControleFrequenciaControl : ControlMaster
    {
        /// <summary>
        ///Construtor.
        /// </summary>
        public ControleFrequenciaControl()
            : base()
        {

        }

        /// <summary>
        /// RN - Regras de Negócio
        /// </summary>
        /// <returns></returns>
        public List<ControleFrequencia> GetControleFrequencia()
        {
            List<ControleFrequencia> controle_frequencia = new List<ControleFrequencia>();

            DataTable tabela = dbControleFrequencia.dbGetControleFrequencia();

            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                ControleFrequencia controle = new ControleFrequencia();
                
                controle = (ControleFrequencia)(ParseSingleRowDataTable(tabela.Rows[i]));
                controle_frequencia.Add(controle);

            }
            return controle_frequencia;
        }

        public ControleFrequencia GetByIP(string IP)
        {
            DataTable tabela = dbControleFrequencia.dbGetControleFrequenciaByIP(IP);

            // Only the first matching row is used. With none, a new empty object with key 0 is
            // returned, so callers get key 0 rather than null.
            if (tabela.Rows.Count > 0)
                return (ControleFrequencia)ParseSingleRowDataTable(tabela.Rows[0]);
            else
                return new ControleFrequencia();
        }
  
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ControleFrequencia retorno = new ControleFrequencia();

                // Must be set before the child loads below, because GetPK returns this value.
                retorno.IDControleFrequencia = Util.Util.ParseInt(dr["id_controle_frequencia"]);
                retorno.CodigoCfc = Util.Util.ParseString(dr["codigo_cfc"]);
                retorno.Nome = Util.Util.ParseString(dr["nome"]);
                retorno.Cpf = Util.Util.ParseString(dr["cpf"]);
                retorno.CodigoCurso = Util.Util.ParseChar(dr["codigo_curso"]);
                retorno.Curso =Util.Util.ParseString(dr["curso"]);
                retorno.CargaHoraria = Util.Util.ParseInt(dr["carga_horaria"]);
                retorno.TotalCargaHoraria = Util.Util.ParseInt(dr["total_carga_horaria"]);
                retorno.PercentualCargaHoraria = Util.Util.ParseInt(dr["percentual_carga_horaria"]);
                retorno.Mensagem = Util.Util.ParseString(dr["mensagem"]);
                retorno.Ip = Util.Util.ParseString(dr["ip"]);
                // The id_usuarios column feeds IdUsuario.
                retorno.IdUsuario = Util.Util.ParseInt(dr["id_usuarios"]);

                // Each parsed record also loads its lessons and legends, which costs extra queries
                // per row.
                retorno.lstAulas = new ControleFrequenciaAulasControl().GetControleFrequenciaAulasByIdControleFrequencia(retorno.GetPK());
                retorno.lstLegendas = new ControleFrequenciaLegendasControl().GetControleFrequenciaLegendasByIdControleFrequencia(retorno.GetPK());

                return retorno;

            }
            return null;


        }
        public override void SetTipoBean()
        {
            TipoBean = typeof(ControleFrequencia);
        }
        public override void SetTipoObjDB()
        {
            objDB = new dbControleFrequencia();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
        public override void PopulaValidacoes(busMaster obj)
        {
            // No validation rules: the list is simply emptied.
            obj.Validacoes = new List<Validacao>();
        }
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // The message is never set, so deletes are always reported valid.
            Mensagem = string.Empty;

            return (Mensagem == string.Empty);
        }

        public override int write(busMaster obj)
        {
            // When base.write returns 0, all child handling is skipped and the stored children
            // stay as they were.
            int id = base.write(obj);
            if (id != 0)
			{
                ControleFrequenciaAulasControl ctrlControleFrequenciaAulas = new ControleFrequenciaAulasControl();
                ControleFrequenciaLegendasControl ctrlControleFrequenciaLegendas = new ControleFrequenciaLegendasControl();
                // Stored children are fetched fresh from the database rather than taken from obj,
                // so rows no longer in obj's lists are deleted as well.
                List<ControleFrequenciaAulas> lstCfa = ctrlControleFrequenciaAulas.GetControleFrequenciaAulasByIdControleFrequencia(id);
                List<ControleFrequenciaLegendas> lstCfl = ctrlControleFrequenciaLegendas.GetControleFrequenciaLegendasByIdControleFrequencia(id);
                string Mensagem;
                // Deleting comes first, so the old rows are gone before the in-memory lists are
                // stored again.
                foreach (ControleFrequenciaAulas aula in lstCfa)
                {
                    
                    ctrlControleFrequenciaAulas.delete(aula, out Mensagem);
                }

                foreach (ControleFrequenciaLegendas legenda in lstCfl)
                {
                    ctrlControleFrequenciaLegendas.delete(legenda, out Mensagem);
                }

                // obj must be a ControleFrequencia. Each lesson is bound to the saved parent id
                // and its own key cleared, since the row with its old key was deleted above.
                // Example: after saving with id 7, both of two lessons hold IDControleFrequencia
                // 7.
                foreach (ControleFrequenciaAulas aula in ((ControleFrequencia)obj).lstAulas)
                {
                    aula.IDControleFrequencia = id;
                    aula.IDControleFrequenciaAulas = 0;
                    ctrlControleFrequenciaAulas.write(aula);
                }

                foreach (ControleFrequenciaLegendas cfl in ((ControleFrequencia)obj).lstLegendas)
                {
                    cfl.IDControleFrequencia = id;
                    // The same reset applies to legends; lstLegendas is loaded by
                    // ParseSingleRowDataTable or filled by the caller.
                    cfl.IDControleFrequenciaLegendas = 0;
                    ctrlControleFrequenciaLegendas.write(cfl);
                }

			}
            // The parent id is returned whether or not the children were rewritten.
            return id;
            
        }
    }
}
