/*
 * Loads, validates and saves classes, and on save brings the class's enrolment rows into line with
 * its lstAlunos. Rows become Turmas objects here, and PopulaValidacoes sets the required-field and
 * date-order rules. write first stores the class through the base class and only then adds or
 * deletes TurmaAlunos rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    public class TurmasControl : ControlMaster
    {
        public TurmasControl()
        {
        }

        public List<Turmas> GetTurmas()
        {
            DataTable dt = dbTurmas.dbGetTurmas();
            return ParseListDataTable<Turmas>(dt);
        }

        #region Métodos abstratos

        /// <summary>
        /// Maps the six stored columns. lstAlunos stays empty, so a loaded class has no students
        /// until they are set.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new Turmas()
                {
                    
				IDTurmas = Util.Util.ParseInt(dr["id_turmas"]),
				Descricao = Util.Util.ParseString(dr["descricao"]),
				IDServicos = Util.Util.ParseInt(dr["id_servicos"]),
				DataIni = Util.Util.ParseDateTime(dr["data_ini"]),
				DataFim = Util.Util.ParseDateTime(dr["data_fim"]),
				IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"])
                
                };
            }

            return null;
        }

        #endregion

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Turmas);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbTurmas();
        }
		
		public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
		{
			return new List<VerificacacaoReativacao>();
		}

		/// <summary>
		/// The rule list is replaced rather than appended to, so each call starts fresh. Example:
		/// an empty Descricao, DataIni on day 10, DataFim on day 5 and IDServicos 0 give entries
		/// for Descricao, DtIni, DtFim, DtIni, DtFim and Servico.
		/// </summary>
		public override void PopulaValidacoes(busMaster obj)
		{
			obj.Validacoes = new List<Validacao>();
			Turmas rec = (Turmas) obj;
            string msgObg = "Campo obrigatório";

			if (rec.Descricao == string.Empty)
			{
				obj.Validacoes.Add(new Validacao("Descricao", msgObg));
			}
			if (rec.DataIni == DateTime.MinValue)
			{
				obj.Validacoes.Add(new Validacao("DtIni", msgObg));
			}
			if (rec.DataFim == DateTime.MinValue)
			{
				obj.Validacoes.Add(new Validacao("DtFim", msgObg));
			}
			// Checked only when both dates are set, so a missing date gives just its
			// required-field entry and no order error.
			if (rec.DataIni != DateTime.MinValue && rec.DataFim != DateTime.MinValue && rec.DataIni > rec.DataFim)
			{
				obj.Validacoes.Add(new Validacao("DtIni", "Maior que a data final"));
				obj.Validacoes.Add(new Validacao("DtFim", "Menor que a data de início"));
			}
			if (rec.IDServicos == 0)
			{
                obj.Validacoes.Add(new Validacao("Servico", msgObg));
			}

		}
		
		#region Validações Delete

		/// <summary>
		/// Always returns true, because the message is never set.
		/// </summary>
		public override bool isValidDelete(busMaster obj, out string Mensagem)
		{
			Mensagem = "";
			
			return Mensagem == "";
		}

         /// <summary>
         /// The sync runs only when base.write returns an id above zero. Example: with stored links
         /// for clients 1 and 2 and lstAlunos holding clients 2 and 3, a link for client 3 is
         /// written, client 1's link is deleted and client 2's is left as it is.
         /// </summary>
         public override int write(busMaster obj) {
            int id = base.write(obj);
            if (id > 0) {
                Turmas turma = (Turmas)obj;
                TurmaAlunosControl tac = new TurmaAlunosControl();
                // Fetched before any insert, so links written in the first loop are not in this
                // list and cannot be deleted by the second loop.
                List<TurmaAlunos> lstAtuais = tac.GetTurmaAlunosByIdTurmas(id);
                foreach (Clientes c in turma.lstAlunos) {
                    if (!lstAtuais.Any(p => p.IDClientes == c.IDClientes))
                        tac.write(new TurmaAlunos() { IDTurmas = id, IDClientes = c.IDClientes });
                }

                foreach (TurmaAlunos acaoAtual in lstAtuais) {
                    if (!turma.lstAlunos.Any(p => p.IDClientes == acaoAtual.IDClientes)) {
                        string msgErro;
                        // The message returned by delete is not read.
                        tac.delete(acaoAtual, out msgErro);
                    }
                }
            }
            return id;
        }

		#endregion
    }
}
