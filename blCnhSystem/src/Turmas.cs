/*
 * Holds one class record: description, service, start and end dates, owning user, and the enrolled
 * clients in lstAlunos. GetValues lists the six stored fields; lstAlunos is outside it and is
 * marked not comparable.
 */
using System;
using System.Collections.Generic;
using BLBase;
using Util.Annotations;

namespace blCnhSystem
{
	public class Turmas : busMaster
	{
		public int IDTurmas { get; set; }
		public string Descricao { get; set; }
		public int IDServicos { get; set; }
		public DateTime DataIni { get; set; }
		public DateTime DataFim { get; set; }
		public int IDUsuarios { get; set; }
        [IsComparable(false)]
		public List<Clientes> lstAlunos { get; set; }
		/// <summary>
		/// DataIni and DataFim stay at DateTime.MinValue, which validation treats as not filled in.
		/// </summary>
		public Turmas()
		{
			IDTurmas = 0;
			Descricao = "";
			IDServicos = 0;
			IDUsuarios = 0;

			lstAlunos = new List<Clientes>();
		}
	
		public string getNomeClasse()
		{
			return "Turmas";
		}

		public override string GetDescription()
		{
			return Descricao;
		}

		public override string ToString()
		{
			return  Descricao;
		}

		public override int GetPK()
		{
			return IDTurmas;
		}

		public override void SetPK(int Valor)
		{
   			IDTurmas = Valor;
    	}

		public override object[] GetValues ()
		{
   			return new object[]{IDTurmas,
									Descricao,
									IDServicos,
									DataIni,
									DataFim,
									IDUsuarios
								};
		}
	}
}
