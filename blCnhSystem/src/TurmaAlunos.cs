/*
 * Maps the link between a class and its enrolled clients, and loads those links or the clients
 * themselves through dbTurmaAlunos. TurmaAlunos is the row object, keyed by IDTurmasAlunos.
 * TurmaAlunosControl plugs it into the ControlMaster base by parsing rows and naming the bean type
 * and database object, and it adds no validations or reactivation checks.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    public class TurmaAlunos : busMaster
    {
        public int IDTurmasAlunos { get; set; }
        public int IDClientes { get; set; }
        public int IDTurmas { get; set; }

        /// <summary>
        /// A new link has every id at 0, including its key.
        /// </summary>
        public TurmaAlunos()
        {
            IDTurmasAlunos = 0;
            IDClientes = 0;
            IDTurmas = 0;
        }

        public override int GetPK()
        {
            return IDTurmasAlunos;
        }

        public override void SetPK(int Valor)
        {
            IDTurmasAlunos = Valor;
        }

        /// <summary>
        /// The order is key, client, class.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]{ IDTurmasAlunos,
                                 IDClientes,
                                 IDTurmas
                                };
        }
    }

    public class TurmaAlunosControl : ControlMaster
    {
        public TurmaAlunosControl()
        {
        }

        public List<TurmaAlunos> GetTurmaAlunos()
        {
            DataTable dt = dbTurmaAlunos.dbGetTurmaAlunos();
            return ParseListDataTable<TurmaAlunos>(dt);
        }

        public List<TurmaAlunos> GetTurmaAlunosByIdTurmas(int IdTurmas)
        {
            DataTable dt = dbTurmaAlunos.dbGetTurmaAlunosByIdTurmas(IdTurmas);
            return ParseListDataTable<TurmaAlunos>(dt);
        }

        /// <summary>
        /// Returns full client records instead of link rows, parsed by a fresh ClientesControl so
        /// that the client column mapping applies.
        /// </summary>
        public List<Clientes> GetClientesIdTurmas(int IdTurmas){
            DataTable dt = dbTurmaAlunos.dbClientesByIdTurmas(IdTurmas);
            return new ClientesControl().ParseListDataTable<Clientes>(dt);
        }

        #region Métodos abstratos

        /// <summary>
        /// Reads id_turmas_alunos, id_clientes and id_turmas; null input gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new TurmaAlunos()
                {
                    
				IDTurmasAlunos = Util.Util.ParseInt(dr["id_turmas_alunos"]),
				IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
				IDTurmas = Util.Util.ParseInt(dr["id_turmas"])
                
                };
            }

            return null;
        }

        #endregion

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(TurmaAlunos);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbTurmaAlunos();
        }
		
		public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
		{
			return new List<VerificacacaoReativacao>();
		}

		/// <summary>
		/// Gives every link an empty rule list, so nothing is flagged before saving.
		/// </summary>
		public override void PopulaValidacoes(busMaster obj)
		{
			obj.Validacoes = new List<Validacao>();
		}
		
		#region Validações Delete

		/// <summary>
		/// The message is set to empty and never changed, so this always returns true.
		/// </summary>
		public override bool isValidDelete(busMaster obj, out string Mensagem)
		{
			Mensagem = "";
			
			return Mensagem == "";
		}

		#endregion
    }
}
