/*
 * Holds one map configuration per operator and map type, with three boolean student filters and a
 * start date. GetValues writes each flag as the char 'S' or 'N'.
 */
using System;
using BLBase;
using Util;

namespace blCnhSystem
{
	public class MapasConfiguracoes : busMaster
	{
        public int IDMapasConfiguracoes { get; set; }
        public int IDOperadores { get; set; }
        public string TipoMapa { get; set; }

        public bool FAlunosComContrato { get; set; }
        public bool FAlunosComProcessoAtivo { get; set; }
        public bool FAlunosCargaHorariaFaltante { get; set; }
        public DateTime FAlunosDataInicioProc { get; set; }

        public MapasConfiguracoes()
        {
            IDMapasConfiguracoes = 0; IDOperadores = 0; TipoMapa = "";
		}

        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            return IDMapasConfiguracoes;
        }

        public override void SetPK(int Valor)
        {
            IDMapasConfiguracoes = Valor;
        }

        /// <summary>
        /// The 'S'/'N' chars round-trip through MapasConfiguracoesControl.ParseSingleRowDataTable,
        /// which reads only 'S' as true.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[]
				{IDMapasConfiguracoes, IDOperadores, TipoMapa, FAlunosComContrato ? 'S' : 'N', FAlunosComProcessoAtivo ? 'S' : 'N', FAlunosCargaHorariaFaltante ? 'S' : 'N', FAlunosDataInicioProc,                
				};
		}

		
	}
	
}
