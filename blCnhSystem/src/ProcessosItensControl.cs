/*
 * Turns process-item rows from the dbProcessosItens data layer into ProcessosItens objects. Both
 * list methods share one loop: they fetch a DataTable, map each row through
 * ParseSingleRowDataTable and collect the results in row order. SetTipoBean and SetTipoObjDB give
 * the base class its bean type and data object. Validation and delete checks impose nothing:
 * PopulaValidacoes leaves an empty list and isValidDelete always succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
   public class ProcessosItensControl : ControlMaster
   {
      public ProcessosItensControl()
          : base()
      {
      }

      /// <summary>
      /// Returns every item the data layer gives back. The list is empty, not null, when there are
      /// none.
      /// </summary>
      public List<ProcessosItens> GetProcessosItens()
      {
         List<ProcessosItens> lstProcessosItens = new List<ProcessosItens>();
         DataTable dbProcessosItens = dbCnhSystem.dbProcessosItens.dbGetProcessosItens();
         for (int i = 0; i < dbProcessosItens.Rows.Count; i++)
         {
            ProcessosItens ProcessosItens = new ProcessosItens();
            ProcessosItens = (ProcessosItens)ParseSingleRowDataTable(dbProcessosItens.Rows[i]);

            lstProcessosItens.Add(ProcessosItens);
         }
         return lstProcessosItens;
      }


      /// <summary>
      /// Same mapping as GetProcessosItens, but only the items whose grouping id matches
      /// IdAgrupamento.
      /// </summary>
      public List<ProcessosItens> GetProcessosItensByIdAgrupamento(int IdAgrupamento)
      {
         List<ProcessosItens> lstProcessosItens = new List<ProcessosItens>();
         DataTable dbProcessosItens = dbCnhSystem.dbProcessosItens.dbGetProcessosItensByIdAgrupamento(IdAgrupamento);
         for (int i = 0; i < dbProcessosItens.Rows.Count; i++)
         {
            ProcessosItens ProcessosItens = new ProcessosItens();
            ProcessosItens = (ProcessosItens)ParseSingleRowDataTable(dbProcessosItens.Rows[i]);

            lstProcessosItens.Add(ProcessosItens);
         }
         return lstProcessosItens;
      }


      /// <summary>
      /// A null row gives null. Every loaded item starts with FlagAlteracao false, so only later
      /// edits can set it.
      /// </summary>
      public override busMaster ParseSingleRowDataTable(DataRow dr)
      {
         if (dr != null)
            return new ProcessosItens()
                {
                    IDProcessosItens                 = Util.Util.ParseInt(dr["id_processos_itens"]),
                    IDProcessosItensAgrupamento      = Util.Util.ParseInt(dr["id_processos_itens_agrupamento"]),
                    IDItens                          = Util.Util.ParseInt(dr["id_itens"]),
                    Quantidade                       = Util.Util.ParseInt(dr["quantidade"]),
                    ValorUnitario                    = Util.Util.ParseDouble(dr["valor_unitario"]),
                    FlagAlteracao                    = false,
                    IdProcessos                      = Util.Util.ParseInt(dr["id_processos"]),
                    IdPacotesItens                   = Util.Util.ParseInt(dr["id_pacotes_itens"])
                };
         return null;
      }

      public override void SetTipoBean()
      {
         TipoBean = typeof(ProcessosItens);
      }

      public override void SetTipoObjDB()
      {
         objDB = new dbProcessosItens();
      }

      public override busMaster getById(object[] args)
      {
         throw new global::System.NotImplementedException();
      }

      /// <summary>
      /// No reactivation checks exist for process items.
      /// </summary>
      public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
      {
         return new List<VerificacacaoReativacao>();
      }

      /// <summary>
      /// Replaces any earlier validation list with an empty one, so no rule ever blocks a write.
      /// </summary>
      public override void PopulaValidacoes(busMaster obj)
      {
         obj.Validacoes = new List<Validacao>();
      }

      /// <summary>
      /// The message is set to empty and then compared with empty, so the result is always true.
      /// </summary>
      public override bool isValidDelete(busMaster obj, out string Mensagem)
      {
         Mensagem = string.Empty;
         return (Mensagem == string.Empty);
      }
   }
}
