/*
 * Configures a grid showing six rows per page of process log entries, with process number,
 * operation time, operation and the responsible operator. The filter SQL comes from a static
 * builder on dbLogProc. The dbLogProc instance is used only for the table metadata that GetDb
 * returns.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using System;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelLogProcesso : IMontaQueryConfig
    {
        /// <summary>
        /// Read through GetDb by ImplementaConfiguracoes; MontaQuery does not use this instance
        /// because it calls the static GetMQueryLogProcesso.
        /// </summary>
        dbLogProc db;

        public MontaQueryRelLogProcesso()
        {
            db = new dbLogProc();
        }

        public override IDBClass GetDb()
        {
            return db;
        }

        public override int GetQtdPag()
        {
            // Six rows per page, one fewer than most sibling builders.
            return 6;
        }

        public int IdProcesso
        {
            get;
            set;
        }

        public int IdOperador
        {
            get;
            set;
        }

        public DateTime DataIni
        {
            get;
            set;
        }

        public DateTime DataFim
        {
            get;
            set;
        }
    
        public override BLBase.CamposDataGrid[] GetCamposDtg()
        {
            return new BLBase.CamposDataGrid[]
            {
                new CamposDataGrid("Número Processo", "numero_processo", "string"),
                new CamposDataGrid("Data da operação", "data_hora_operacao", "datetime"),
                new CamposDataGrid("Operação", "Operacao", "string"),
                new CamposDataGrid("Responsável", "nome_operador", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The argument order is user id, IdOperador, IdProcesso, DataIni, DataFim; the
            // operator comes before the process. Unset filters arrive as 0 and DateTime.MinValue,
            // and id_programa is ignored.
            return dbLogProc.GetMQueryLogProcesso(id_usuario, 
                this.IdOperador,
                this.IdProcesso,
                DataIni,
                DataFim
                );
        }
    }
}
