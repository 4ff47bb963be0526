/*
 * Loads the system configuration record through DbConfiguracoesSis using the fixed key from
 * GetChave. The record holds the ids of the configuration and of its system, plus three read-only
 * flags. The first returned row is mapped onto a ConfiguracoesSis.
 */
using System;
using BLBase;
using System.Data;
using Util;
using dbBase;

namespace MenuBase
{
    public class ConfiguracoesSis
    {
        
        public int IdConfiguracoesSis { get; set; }
        public int IdSistemas { get; set; }
        public char ReadOnlyUsuarios { get; set; }
        public char ReadOnlyGruposOperadores { get; set; }
        public char ReadOnlyOperadores { get; set; }

    }

    public class ConfiguracoesSisControl
    {

        public ConfiguracoesSis Get()
        {

            DataTable dt = DbConfiguracoesSis.dbGet(GetChave());

            // With no rows a default object is returned, with ids 0 and flags '\0', never null.
            // Any rows after the first are ignored.
            if (dt.Rows.Count > 0)
            {
                return ParseSingleRowDataTable(dt.Rows[0]);
            }
            else
            {
                return new ConfiguracoesSis();
            }
        }

        public static String GetChave()
        {
            return "<CHAVE_CONFIGURACOES>";
        }

        /// <summary>
        /// Column names must match the query result exactly; the id_sistema column feeds
        /// IdSistemas.
        /// </summary>
        public ConfiguracoesSis ParseSingleRowDataTable(DataRow dr)
        {
            return new ConfiguracoesSis
            {
                IdConfiguracoesSis = Util.Util.ParseInt(dr["id_configuracoes_sis"]),
                IdSistemas = Util.Util.ParseInt(dr["id_sistema"]),
                ReadOnlyUsuarios = Util.Util.ParseChar(dr["ReadOnlyUsuarios"]),
                ReadOnlyGruposOperadores = Util.Util.ParseChar(dr["ReadOnlyGruposOperadores"]),
                ReadOnlyOperadores = Util.Util.ParseChar(dr["ReadOnlyOperadores"])
            };
          
        }

      
    }
}
