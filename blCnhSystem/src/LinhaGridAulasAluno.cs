/*
 * Wraps one scheduled lesson as a row of a student's lesson grid, plus a selection flag and the
 * student's lesson counts. The lesson is either a theory class map (MapasAulas) or a practical
 * vehicle map (MapasAulasPratico), and each constructor sets at most one of them. Every derived
 * property checks Mapa first and MapaPratico second. When neither is set, it falls back to 0, an
 * empty string or DateTime.MinValue. The two static helpers turn a whole list of either map type
 * into rows.
 */
using System.Collections.Generic;
using Util;
using System;

namespace blCnhSystem
{
	public class LinhaGridAulasAluno
	{
		public bool Selecionado { get; set; }
		public MapasAulas Mapa { get; set; }
		public MapasAulasPratico MapaPratico { get; set; }

        /// <summary>
        /// Gives the theory map's id, else the practical map's id, else 0 for a row with no map.
        /// </summary>
        public int IdMapa { get {
            return Mapa == null ? (MapaPratico == null ? 0 : MapaPratico.IDMapasPratico) : Mapa.IDMapas; } 
        }
		public int QtdAulas { get; set; }
		public string HoraInicio
		{
			get
			{
				if (Mapa != null)
				{
					return Mapa.HoraInicio;
				}
				else if (MapaPratico != null)
				{
					return MapaPratico.HoraInicio;
				}

				return "";
			}
		}

		/// <summary>
		/// Only practical rows carry an entity, the vehicle id; theory rows and rows with no map
		/// give 0.
		/// </summary>
		public int IdEntidade
		{
			get
			{
				if (Mapa != null)
				{
					return 0;
				}
				else if (MapaPratico != null)
				{
					return MapaPratico.IDVeiculos;
				}

				return 0;
			}
		}
		public string HoraFim
		{
			get
			{
				if (Mapa != null)
				{
					return Mapa.HoraFim;
				}
				else if (MapaPratico != null)
				{
					return MapaPratico.HoraFim;
				}

				return "";
			}
		}
		public TimeSpan HoraInicioTs { get { return blTratamentos.HoraToTimeSpan(HoraInicio); } }
		[Util.Annotations.IsComparable(false)]
		public TimeSpan HoraFimTs { get { return blTratamentos.HoraToTimeSpan(HoraFim); } }
		public string DesDiciplinaCarro
		{
			get
			{
				// Theory rows read the description through Mapa.Disciplina, so a theory map must
				// have its discipline loaded or this getter throws a NullReferenceException.
				if (Mapa != null)
				{
					return Mapa.Disciplina.Descricao;
				}
				else if (MapaPratico != null)
				{
					return "Não se aplica";
				}
				return "";
			}
		}
        public string SalaVeiculo { get; set; }
		public DateTime Data
		{
			get
			{
				if (Mapa != null)
				{
					return Mapa.Data;
				}
				else if (MapaPratico != null)
				{
					return MapaPratico.Data;
				}
				return DateTime.MinValue;
			}
		}

        /// <summary>
        /// Aulas realizadas daquela disciplina para o aluno
        /// </summary>
        public int AulasRealizadas { get; set; }

        /// <summary>
        /// Aulas necessárias daquela disciplina para o aluno.
        /// </summary>
        public int AulasNecessarias { get; set; }
        
        /// <summary>
        /// Aulas que faltam ser realizadas.
        /// </summary>
        public int AulaFaltantes { get {
            // Clamped at zero so extra lessons never show as a negative count: 20 needed and 15
            // done gives 5, while 20 needed and 23 done gives 0.
            return AulasNecessarias - AulasRealizadas < 0 ? 0 : AulasNecessarias - AulasRealizadas; } 
        }

		public LinhaGridAulasAluno()
		{
			Mapa = null;
			MapaPratico = null;
            Selecionado = false;
		}

		public LinhaGridAulasAluno(MapasAulasPratico mpp)
		{
			Mapa = null;
			MapaPratico = mpp;
            Selecionado = false;
        }

		public LinhaGridAulasAluno(MapasAulas mp)
		{
			Mapa = mp;
			MapaPratico = null;
            Selecionado = false;
        }

		public string Tipo
		{
			get
			{
				// Any row without a theory map reports "P", including a row built with neither
				// map.
				if (Mapa == null)
				{
					return "P";
				}
				else
				{
					return "T";
				}
			}
		}

		/// <summary>
		/// Builds one unselected row per practical map, keeping the order of the input list.
		/// </summary>
		public static List<LinhaGridAulasAluno> fromLstMapasAulasPraticos(List<MapasAulasPratico> lst)
		{
			List<LinhaGridAulasAluno> retorno = new List<LinhaGridAulasAluno>();
			foreach (MapasAulasPratico mpp in lst)
			{
				retorno.Add(new LinhaGridAulasAluno(mpp));
			}
			return retorno;
		}
		public static List<LinhaGridAulasAluno> fromLstMapasAulas(List<MapasAulas> lst)
		{
			List<LinhaGridAulasAluno> retorno = new List<LinhaGridAulasAluno>();
			foreach (MapasAulas mp in lst)
			{
				retorno.Add(new LinhaGridAulasAluno(mp));
			}
			return retorno;
		}
	}
}
