/*
 * Reads Margem records through dbMargem and maps each DataRow to a Margem in
 * ParseSingleRowDataTable. Full lists come from the static dbGetMargens. Lookups by ID or by
 * Identificador use the instance held in db and fall back to a default Margem with IDMargem 0.
 * Validation and delete checks add no rules.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using BLBase;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{ 
    public class MargemControl : ControlMaster
    {
        /// <summary>
        /// Used by both Get overloads; it is a separate instance from the objDB that SetTipoObjDB
        /// assigns.
        /// </summary>
        private dbMargem db = new dbMargem();
        public MargemControl() : base() { }
        /// <summary>
        /// Returns one Margem per row, in table order; an empty table gives an empty list.
        /// </summary>
        public List<Margem> GetMargem()
        {
            List<Margem> retMargem = new List<Margem>();
            DataTable dt = dbMargem.dbGetMargens();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Margem Margem = new Margem();
                Margem = (Margem)this.ParseSingleRowDataTable(dt.Rows[i]);
                retMargem.Add(Margem);
            }

            return retMargem;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new Margem()
                {
                    IDMargem = dr["id_margem"].ParseInt(),
                    SUPERIOR = dr["superior"].ParseInt(),
                    INFERIOR = dr["inferior"].ParseInt(),
                    DIREITA = dr["direita"].ParseInt(),
                    ESQUERDA = dr["esquerda"].ParseInt(),
                    Identificador = dr["identificador"].ParseString()
                };
            }

            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(Margem);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbMargem();
        }

        public override busMaster getById(params object[] args)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the first row's data, or a default Margem with IDMargem 0 when the table is
        /// empty, so the result is never null.
        /// </summary>
        public Margem Get(int id)
        {
            Margem retMargem = new Margem();
            DataTable dt = this.db.dbGetByID(id);
            if(dt.Rows.Count > 0)
                retMargem = (Margem)this.ParseSingleRowDataTable(dt.Rows[0]);

            return retMargem;
        }

        /// <summary>
        /// Same fallback as Get(int): with no match for identificador, GetPK() on the result
        /// returns 0.
        /// </summary>
        public Margem Get(string identificador)
        {
            Margem retMargem = new Margem();
            DataTable dt = this.db.dbGetByIdentificador(identificador);
            if (dt.Rows.Count > 0)
                retMargem = (Margem)this.ParseSingleRowDataTable(dt.Rows[0]);

            return retMargem;
        }

        /// <summary>
        /// Replaces Validacoes with an empty list, so no validation rule applies to Margem.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {

            Margem l_obj = (Margem)obj;
            MargemControl control = new MargemControl();
            obj.Validacoes = new List<Validacao>();
           
        }
		
		/// <summary>
		/// Always returns true with an empty message.
		/// </summary>
		public override bool isValidDelete(busMaster obj, out string Mensagem)
		{
			Mensagem=string.Empty;
			return Mensagem == string.Empty;
		}
		
		public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
		{
			return new List<VerificacacaoReativacao>();
		} 
		
    }
}
