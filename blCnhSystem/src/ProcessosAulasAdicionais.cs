/*
 * Records extra lessons granted to a process as day and night counts: ADiurna to EDiurna, ANoturna
 * to ENoturna, and BSimuladorDiurna and BSimuladorNoturna. The record also keeps the user, the
 * including operator and the registration time. It plugs into busMaster through GetPK, SetPK and
 * GetValues.
 */
using BLBase;
using System;

namespace blCnhSystem
{
	public class ProcessosAulasAdicionais : busMaster
	{
		#region Properties
		public int IDProcessosAulasAdicionais { get; set; }
		public int IDProcessos { get; set; }
		public int ADiurna { get; set; }
		public int BDiurna { get; set; }
		public int CDiurna { get; set; }
		public int DDiurna { get; set; }
		public int EDiurna { get; set; }
        public int BSimuladorDiurna { get; set; }
		public int ANoturna { get; set; }
		public int BNoturna { get; set; }
		public int CNoturna { get; set; }
		public int DNoturna { get; set; }
		public int ENoturna { get; set; }
        public int BSimuladorNoturna { get; set; }
        
		public int IDUsuarios { get; set; }
		public DateTime DataHoraCadastro { get; set; }
		public int IDOperadoresInclusao { get; set; }
		#endregion

		#region Construtores e Metodos
		/// <summary>
		/// DataHoraCadastro is not set here, so a new record holds DateTime.MinValue until the
		/// caller fills it.
		/// </summary>
		public ProcessosAulasAdicionais()
		{
			IDProcessosAulasAdicionais = 0;
			IDProcessos = 0;
			ADiurna = 0;
			BDiurna = 0;
			CDiurna = 0;
			DDiurna = 0;
			EDiurna = 0;
			ANoturna = 0;
			BNoturna = 0;
			CNoturna = 0;
			DNoturna = 0;
			ENoturna = 0;
            BSimuladorDiurna = 0;
            BSimuladorNoturna = 0;
			IDUsuarios = 0;
			IDOperadoresInclusao = 0;
		}

		public override int GetPK()
		{
			return IDProcessosAulasAdicionais;
		}

		public override void SetPK(int Valor)
		{
			IDProcessosAulasAdicionais = Valor;
		}

		/// <summary>
		/// Seventeen values, key first. Unlike the property order, the two simulator counts come
		/// after ENoturna, followed by the user, the registration time and the operator.
		/// </summary>
		public override object[] GetValues()
		{
			return new object[] { IDProcessosAulasAdicionais
                                , IDProcessos
                                , ADiurna
                                , BDiurna
                                , CDiurna
                                , DDiurna
                                , EDiurna
                                , ANoturna
                                , BNoturna
                                , CNoturna
                                , DNoturna
                                , ENoturna
                                , BSimuladorDiurna
                                , BSimuladorNoturna
                                , IDUsuarios
								, DataHoraCadastro
                                , IDOperadoresInclusao
            };
		}
		#endregion
	}
}
