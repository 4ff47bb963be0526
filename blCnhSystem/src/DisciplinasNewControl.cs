/*
 * Reads DisciplinasNew rows and enforces its save and delete rules. ParseSingleRowDataTable maps
 * columns by name and turns the regulamentado text into a bool. PopulaValidacoes rebuilds the
 * validation list on each call. isValidDelete asks three other controls whether anything still
 * refers to the disciplina before it allows removal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;

namespace blCnhSystem
{
    public class DisciplinasNewControl : ControlMaster
    {

        public DisciplinasNewControl() : base() { }

        #region Metodos Inicialização
        public List<DisciplinasNew> GetDisciplinasNew()
        {
            List<DisciplinasNew> lRetorno = new List<DisciplinasNew>();
            DataTable dtConsulta = dbCnhSystem.dbDisciplinasNew.dbGetDisciplinasNew();

            for (int i = 0; i < dtConsulta.Rows.Count; i++)
            {
                DisciplinasNew objRetorno = new DisciplinasNew();
                objRetorno = (DisciplinasNew)ParseSingleRowDataTable(dtConsulta.Rows[i]);

                lRetorno.Add(objRetorno);
            }
            return lRetorno;
        }


        #endregion

        #region Sobrescritas Classe Master

        /// <summary>
        /// Regulamentado is true only for the exact text "S". Values such as "N", "s" or an empty
        /// string all give false.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            busMaster objRetorno = null;

            if (dr != null)
            {
                objRetorno = new DisciplinasNew
                {
                    IDDisciplinasNew = Util.Util.ParseInt(dr["id_disciplinas_new"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Regulamentado = Util.Util.ParseString(dr["regulamentado"]) == "S",
                    DescricaoRegulamentada = Util.Util.ParseString(dr["descricao_regulamentada"])
                };
            }

            return objRetorno;
        }

        public override void SetTipoBean()
        {
            base.TipoBean = typeof(DisciplinasNew);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbDisciplinasNew();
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
        /// The list is replaced, not appended to, so validations from an earlier call are dropped.
        /// A Descricao made only of spaces passes, because IsNullOrEmpty checks only for null and
        /// zero length. The cast throws InvalidCastException if obj is another busMaster type.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {

            obj.Validacoes = new List<Validacao>();
			DisciplinasNew oDisciplinas = (DisciplinasNew)obj;
            string campoObrigatorio = "Campo obrigatório";

            if (String.IsNullOrEmpty(oDisciplinas.Descricao))
            {
                obj.Validacoes.Add(new Validacao("Descricao", campoObrigatorio));
            }

        }

        /// <summary>
        /// The checks run in order: MapasAulas lessons, then AulaAvulsa, then Disciplinas services.
        /// The first hit writes its message and the later queries are skipped, so at most one
        /// reason is reported. Delete is allowed only when all checked lists are empty.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            DisciplinasNew disciplinasNew = (DisciplinasNew)obj;

            List<MapasAulas> mapasAulas = new MapasAulasControl().GetAulasByIdDisciplinasNew(obj.GetPK());
            if (mapasAulas.Count > 0)
            {
                Mensagem += "Impossível excluir.\r\nExistem aulas já relacionadas a esta disciplina!";
            }
            else
            {

                List<AulaAvulsa> aulaAvulsas = new AulaAvulsaControl().GetAulasByIdDisciplinas(obj.GetPK());
                if (aulaAvulsas.Count > 0)
                {
                    Mensagem += "Impossível excluir.\r\nExistem aulas avulsas já relacionadas a esta disciplina!";
                }
                else {
                    List<Disciplinas> disciplinas = new DisciplinasControl("").GetDisciplinasByIdDisciplinasNew(obj.GetPK());
                    if (disciplinas.Count > 0)
                    {
                        Mensagem += "Impossível excluir.\r\nEssa disciplina já está relacionada em um serviço.";
                    }
                }

            }
            return Mensagem == string.Empty;
        }
        #endregion
    }
}
