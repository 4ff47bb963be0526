/*
 * Holds one scheduled exam record as a busMaster entity, using IDExames as its primary key through
 * GetPK and SetPK. The constructor fills starting values. GetValues returns the stored columns in
 * a fixed order, and the Itens list is left out of that array.
 */
using System;
using System.Collections.Generic;
using Serializacao;
using BLBase;
using Util.Annotations;
using Serializacao.io;
using Util;

namespace blCnhSystem {
    public class AgendaExames : busMaster  { 

        public int IDExames { get; set; }

        public DateTime DataExame { get; set; }

        [IsComparable(false)]
        public string Categoria { get; set; }

        [IsComparable(false)]
        public int IDMunicipiosLocaisExames { get; set; }

        public int IDLocaisExames { get; set; }

        [IsComparable(false)]
        public char TipoExame { get; set; }

        [IsComparable(false)]
        public int IDUsuariosInclusao { get; set; }

        [IsComparable(false)]
        public DateTime DataHoraInclusao { get; set; }

        [IsComparable(false)]
        public List<ExamesHorarios> Itens { get; set; }

        public string Observacoes { get; set; }

        public string Realizado { get; set; }
        #region Construtores
        /// <summary>
        /// Categoria starts as "T", Realizado as "N" and TipoExame as a blank space. DataExame and
        /// DataHoraInclusao are not set here, so they stay at DateTime.MinValue, and Itens stays
        /// null until a caller assigns a list.
        /// </summary>
        public AgendaExames() {
            IDExames = 0;
            Categoria = "T";
		    IDMunicipiosLocaisExames = 0;
		    IDLocaisExames = 0;
		    TipoExame = ' ';
		    IDUsuariosInclusao = 0;
		    Observacoes = "";
		    Realizado = "N";
	
        }
        #endregion
        #region Implementacoes obrigatorias
        public override string GetDescription() {
            throw new NotImplementedException();
        }


        public override int GetPK() {
            return IDExames;
        }

        public override void SetPK(int Valor) {
            this.IDExames = Valor;
        }


        /// <summary>
        /// The order here is IDExames, DataExame, Categoria, IDMunicipiosLocaisExames,
        /// IDLocaisExames, TipoExame, IDUsuariosInclusao, DataHoraInclusao, Observacoes, Realizado,
        /// which differs from the declaration order because Observacoes and Realizado come last.
        /// Anything that reads this array by position depends on this order.
        /// </summary>
        public override object[] GetValues() {
            return new object[] { IDExames, 
							DataExame, 
							Categoria, 
							IDMunicipiosLocaisExames, 
							IDLocaisExames, 
							TipoExame, 
							IDUsuariosInclusao, 
							DataHoraInclusao, 
							Observacoes, 
							Realizado};
        }
        #endregion
    }
}
