/*
 * Lists backup records and reports when the latest backup happened, reading through static
 * dbCnhSystem.dbRegistroBackup queries. ParseSingleRowDataTable turns rows into entities. The
 * other overrides bind types, add no validations and allow every delete.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;

namespace blCnhSystem
{
    public class RegistroBackupControl : ControlMaster
    {

        public RegistroBackupControl() : base() { }

        #region Metodos Inicialização
        /// <summary>
        /// Returns one entity per row. An empty table gives an empty list.
        /// </summary>
        public List<RegistroBackup> GetRegistroBackup()
        {
            List<RegistroBackup> lRetorno = new List<RegistroBackup>();
            DataTable dtConsulta = dbCnhSystem.dbRegistroBackup.dbGetRegistroBackup();

            for (int i = 0; i < dtConsulta.Rows.Count; i++)
            {
                RegistroBackup objRetorno = new RegistroBackup();
                objRetorno = (RegistroBackup)ParseSingleRowDataTable(dtConsulta.Rows[i]);

                lRetorno.Add(objRetorno);
            }
            return lRetorno;
        }

        /// <summary>
        /// Reads only the first column of the first row, so the query's column order matters. With
        /// no rows the result is DateTime.MinValue, which callers can compare against to detect
        /// that no backup has been recorded.
        /// </summary>
        public DateTime GetDtUltimoBackup()
        {            
            DataTable dtConsulta = dbCnhSystem.dbRegistroBackup.dbGetDataUltimoBackup();
            if (dtConsulta.Rows.Count > 0)
            {
                return Util.Util.ParseDateTime(dtConsulta.Rows[0][0]);
            }
            else
            {
                return DateTime.MinValue;
            }
        }


        #endregion

        #region Sobrescritas Classe Master

        /// <summary>
        /// A null row returns null. data_backup goes through ParseDateTime, and the other two
        /// columns go through ParseInt and ParseString.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            busMaster objRetorno = null;

            if (dr != null)
            {
                objRetorno = new RegistroBackup
                {
                    IDRegistroBackup = Util.Util.ParseInt(dr["id_registro_backup"]),
                    NomeArquivo = Util.Util.ParseString(dr["nome_arquivo"]),
                    DataBackup = Util.Util.ParseDateTime(dr["data_backup"]),

                };
            }

            return objRetorno;
        }

        public override void SetTipoBean()
        {
            base.TipoBean = typeof(RegistroBackup);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbCnhSystem.dbRegistroBackup();
        }


        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
        #endregion

    }
}
