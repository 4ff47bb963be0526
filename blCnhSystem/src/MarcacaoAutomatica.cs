/*
 * Groups, as plain settable properties, the inputs for an automatic booking run: client, process
 * and its type, date range, preferred instructor and vehicle with flags restricting to them,
 * consecutive lessons, category, availability rows and lesson limits. GetPK always returns 0,
 * GetValues returns null and SetPK discards its argument.
 */
using System;
using System.Collections.Generic;
using BLBase;
using Util;

namespace blCnhSystem
{
    public class MarcacaoAutomatica : busMaster
    {
        /// <summary>
        /// Only LimitesPraticasCategorias is initialised here; lstDisponibilidade stays null until
        /// assigned.
        /// </summary>
        public MarcacaoAutomatica() :base() {
            this.LimitesPraticasCategorias = new List<KeyValuePair<string, int>>();
        }
        public int IdClientes { get; set; }

        public int IdProcessos { get; set; }

        public TipoProcesso TpProcesso { get; set; }

        public DateTime DataInicio { get; set; }

        public DateTime DataFin { get; set; }

        public int IdInstrutorPreferencial { get; set; }

        public int IdVeiculoPreferencial { get; set; }

        public bool SomenteInstrutorInformado { get; set; }

        public bool SomenteVeiculoInformado { get; set; }

        public string AulasConsecutivas { get; set; }

        public string Categoria { get; set; }

        public List<LinhaGridHorarios> lstDisponibilidade { get; set; }

        public override string GetDescription()
        {
            return string.Empty;
        }

        public int LimiteTeoricas { get; set; }

        public List<KeyValuePair<string, int>> LimitesPraticasCategorias { get; set; }

        public override int GetPK()
        {
            return 0;
        }

        public override object[] GetValues()
        {
            return null;
        }

        public override void SetPK(int Valor)
        {
        }
    }
}
