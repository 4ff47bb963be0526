/*
 * Holds the filters for a title log report and hands them to a dbLogTit instance, which turns them
 * into the query text. The caller sets IdTitulos, IdOperador, DataIni and DataFim before calling
 * MontaQuery. GetDb returns that same db object, and GetCamposDtg gives the four grid columns,
 * each pairing a caption with a source column and a type name.
 */
using System;
using dbCnhSystem;
using dbBase;
using BLBase;

namespace blCnhSystem.MontaQuerys
{
    /// <summary>
    /// Monta consulta para Relatório de Log de títulos
    /// </summary>
    public class MontaQueryLogTitulo : IMontaQueryConfig
    {
        /// <summary>
        /// Created once in the constructor and returned by GetDb, so the query builder and the
        /// object reached through GetDb are the same instance.
        /// </summary>
        private dbLogTit db;
        public int IdTitulos { get; set; }
        public int IdOperador { get; set; }
        public DateTime DataIni { get; set; }
        public DateTime DataFim { get; set; }

        public MontaQueryLogTitulo()
        {
            this.db = new dbLogTit();
        }

        public override IDBClass GetDb()
        {
            return this.db;
        }

        public override int GetQtdPag()
        {
            return 6;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            return new CamposDataGrid[] {
                new CamposDataGrid("Número Título" , "numero" , "string"),
                new CamposDataGrid("Data da operação" , "data_hora_operacao" , "datetime"),
                new CamposDataGrid("Operação" , "operacao" , "string"),
                new CamposDataGrid("Responsável", "nome_operador","string")};
            }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.BINARIO;
        }


        public override String MontaQuery(Int32 id_programa, Int32 id_usuario)
        {
            // id_programa is not passed on. The user id and the filter values as they stand at
            // call time go to the db class.
            return this.db.GetMontaQuery(id_usuario, IdOperador, IdTitulos, DataIni, DataFim);
          }
    }
}
