/*
 * Passes a user's vale-aula queries to dbValeAula. Page numbers become row offsets, and counts and
 * maxima are read from the first cell of a result.
 */
using BLBase;
using Util;
using System.Data;

namespace blCnhSystem {
   public class ValeAulaControl {
      dbCnhSystem.dbValeAula _db;

      public ValeAulaControl(){
         _db = new dbCnhSystem.dbValeAula();
      }

      public DataTable GetByIDUsuarioQuantidadeSeparado(int IdUsuarios, int Quantidade, int Pag, int QtdPag) {
         // Pages start at 1: Pag 3 with QtdPag 20 skips 40 rows and takes 20. Pag 0 gives a
         // negative offset.
         return _db.dbGetByIDUsuarioQuantidade(IdUsuarios, Quantidade, (Pag - 1) * QtdPag, QtdPag);
      }

      /// <summary>
      /// Returns the first cell of the first row as an int, or 0 when the query returns no rows;
      /// the two methods below follow the same rule.
      /// </summary>
      public int GetQtdByIDUsuarioQuantidade(int IdUsuarios, int Quantidade) {
         DataTable dt = _db.dbGetQtdByIDUsuarioQuantidade(IdUsuarios, Quantidade);
         if (dt.Rows.Count > 0) {
            return Util.Util.ParseInt(dt.Rows[0][0]);
         }
         return 0;
      }

      /// <summary>
      /// Uses the same offset rule as above; the include-realized flag and the category go to the
      /// query unchanged.
      /// </summary>
      public DataTable GetByIDUsuarioIdClientesSeparado(int IdUsuarios, int IdClientes,int Pag, int QtdPag, bool IncluiRealizadas, string Categoria) {
         return _db.dbGetByIdUsuarioIdClientes(IdUsuarios, IdClientes, (Pag - 1) * QtdPag, QtdPag, IncluiRealizadas, Categoria);
      }

      public int GetQtdByIDUsuarioIdClientes(int IdUsuarios, int IdClientes) {
         DataTable dt = _db.dbGetQtdByIdUsuarioIdClientes(IdUsuarios, IdClientes);
         if (dt.Rows.Count > 0) {
            return Util.Util.ParseInt(dt.Rows[0][0]);
         }
         return 0;
      }

      public int GetMaxValeAula(int IdUsuarios) {
         DataTable dt = _db.dbGetMaxValeAula(IdUsuarios);
         if (dt.Rows.Count > 0) {
            return Util.Util.ParseInt(dt.Rows[0][0]);
         }
         return 0;
      }
   }
}
