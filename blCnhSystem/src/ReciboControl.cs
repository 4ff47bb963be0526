/*
 * Maps receipt rows from dbRecibo into Recibo objects and gives that pair to the ControlMaster
 * base through SetTipoBean and SetTipoObjDB. GetRecibo reads every row the data layer returns and
 * parses each one in order. Validation and delete checks add nothing: PopulaValidacoes leaves an
 * empty list, and isValidDelete returns true with an empty message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
   public class ReciboControl : ControlMaster
   {
      public ReciboControl()
          : base()
      {
      }

      /// <summary>
      /// Returns an empty list, not null, when the table has no rows.
      /// </summary>
      public List<Recibo> GetRecibo()
      {
         List<Recibo> lstRecibo = new List<Recibo>();
         DataTable dbRecibo = dbCnhSystem.dbRecibo.dbGetRecibo();
         for (int i = 0; i < dbRecibo.Rows.Count; i++)
         {
            Recibo Recibo = new Recibo();
            Recibo = (Recibo)ParseSingleRowDataTable(dbRecibo.Rows[i]);

            lstRecibo.Add(Recibo);
         }
         return lstRecibo;
      }

      /// <summary>
      /// A null row gives null. Every other row must contain all seven columns named below, or the
      /// DataRow indexer throws.
      /// </summary>
      public override busMaster ParseSingleRowDataTable(DataRow dr)
      {
         if (dr != null)
            return new Recibo()
                {
                    IDRecibo         = Util.Util.ParseInt(dr["id_recibo"]),
                    IDAluno          = Util.Util.ParseInt(dr["id_aluno"]),
                    Descricao        = Util.Util.ParseString(dr["descricao"]),
                    Valor            = Util.Util.ParseFloat(dr["valor"]),
                    DataHoraGeracao  = Util.Util.ParseDateTime(dr["data_hora_geracao"]),
                    IDOrigem         = Util.Util.ParseInt(dr["id_origem"]),
                    ChaveOrigem      = Util.Util.ParseString(dr["chave_origem"])
                };
         return null;
      }

      public override void SetTipoBean()
      {
         TipoBean = typeof(Recibo);
      }

      public override void SetTipoObjDB()
      {
         objDB = new dbRecibo();
      }

      public override busMaster getById(object[] args)
      {
         throw new global::System.NotImplementedException();
      }

      /// <summary>
      /// Receipts define no reactivation checks.
      /// </summary>
      public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
      {
         return new List<VerificacacaoReativacao>();
      }

      public override bool isValidDelete(busMaster obj, out string Mensagem)
      {
         Mensagem = string.Empty;
         return true;
      }

      /// <summary>
      /// Replaces the validation list with an empty one, so any receipt passes.
      /// </summary>
      public override void PopulaValidacoes(busMaster obj)
      {
         obj.Validacoes = new System.Collections.Generic.List<BLBase.Validacao>();
      }
   }
}
