/*
 * Loads MapasConfiguracoes through the static methods of dbMapasConfiguracoes and maps each
 * DataRow to an object in ParseSingleRowDataTable. A lookup by operator and type returns the first
 * matching row. When nothing matches, it returns a fresh default object instead of null.
 * Validation and delete checks add no rules for this type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
	public class MapasConfiguracoesControl : ControlMaster
	{

        public MapasConfiguracoesControl() : base() { }

        public List<MapasConfiguracoes> GetMapasConfiguracoes()
        {
            return ParseListDataTable<MapasConfiguracoes>(dbMapasConfiguracoes.dbGetMapasConfiguracoes());
        }

        /// <summary>
        /// The default object has IDMapasConfiguracoes 0, so a missing configuration shows as
        /// GetPK() returning 0. When several rows match, only the first is used.
        /// </summary>
        public MapasConfiguracoes GetMapasConfiguracoesByTpIdOperadores(int IdOperadores, string Tp)
        {
            DataTable dt = dbMapasConfiguracoes.dbGetMapasConfiguracoesByIdOperadoresTipo(IdOperadores, Tp);

            if (dt.Rows.Count > 0)
            {
                return (MapasConfiguracoes)ParseSingleRowDataTable(dt.Rows[0]);
            }
            return new MapasConfiguracoes();
        }

        /// <summary>
        /// Any flag column value other than 'S' becomes false. A null row gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
		{
			if (dr != null)
			{
				return new MapasConfiguracoes()
				{
					IDMapasConfiguracoes = dr["id_mapas_configuracoes"].ParseInt(),
					IDOperadores = dr["id_operadores"].ParseInt(),
                    TipoMapa = dr["tipo_mapa"].ParseString(),
                    FAlunosComContrato = dr["f_alunos_com_contrato"].ParseChar() == 'S' ? true : false, 
                    FAlunosComProcessoAtivo = dr["f_alunos_com_processo_ativo"].ParseChar() == 'S' ? true : false, 
                    FAlunosCargaHorariaFaltante = dr["f_alunos_carga_horaria_faltante"].ParseChar() == 'S' ? true : false, 
                    FAlunosDataInicioProc = dr["f_alunos_data_inicio_proc"].ParseDateTime(), 

				};
			}

			return null;
		}

		public override void SetTipoBean()
		{
			TipoBean = typeof(MapasConfiguracoes);
		}

		public override void SetTipoObjDB()
		{
			objDB = new dbMapasConfiguracoes();
		}

		public override busMaster getById(params object[] args)
		{
			throw new NotImplementedException();
		}

		public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
		{
			
			return new List<VerificacacaoReativacao>();
		}

		/// <summary>
		/// Resets Validacoes to an empty list, so no validation rule applies.
		/// </summary>
		public override void PopulaValidacoes(busMaster obj)
		{			
		    obj.Validacoes = new List<Validacao>();

		}
		
		/// <summary>
		/// Always clears the message and returns true, allowing every delete.
		/// </summary>
		public override bool isValidDelete(busMaster obj, out string Mensagem)
		{
			Mensagem = string.Empty;
			return Mensagem == string.Empty;
		}
		
	}
	
}
