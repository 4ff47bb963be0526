/*
 * Materias is a subject with a description and a workload. MateriasControl builds these objects
 * from dbMaterias rows, requires a description before saving and blocks deletion while any
 * DisciplinasMaterias row references the subject. Both the list read and the single read convert
 * rows through ParseSingleRowDataTable.
 */
namespace blCnhSystem
{
	using BLBase;
	using dbCnhSystem;
	using Serializacao;
	using Serializacao.io;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Util;

	public class Materias : busMaster
	{
		#region Propriedades

		public int IDMaterias { get; set; }
		public string Descricao { get; set; }
		public int CargaHoraria { get; set; }
		#endregion

		#region Construtor
		public Materias()
		{
			// Descricao starts empty rather than null; PopulaValidacoes treats empty and null
			// alike, so a new Materias fails validation until a description is set.
			Descricao = string.Empty;
		}
		#endregion

		#region busMaster
		public override string GetDescription()
		{
			return Descricao;
		}

		public override int GetPK()
		{
			return IDMaterias;
		}

		public override void SetPK(int Valor)
		{
			IDMaterias = Valor;
		}

		public override object[] GetValues()
		{
			// The positional order is id, description, workload.
			return new object[] { IDMaterias, Descricao, CargaHoraria };
		}
		#endregion
	}


	public class MateriasControl : ControlMaster
	{
		public MateriasControl() { }

		public List<Materias> GetMaterias()
		{
			List<Materias> itensRetorno = new List<Materias>();
			DataTable dt = dbMaterias.dbGetMaterias();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				Materias objMaterias = new Materias();
				objMaterias = (Materias)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMaterias);
			}
			return itensRetorno;
		}

		public override busMaster ParseSingleRowDataTable(DataRow dr)
		{
			if (dr != null)
			{
				Materias objMaterias = new Materias()
				{
					IDMaterias = Util.ParseInt(dr["id_materias"]),
					Descricao = Util.ParseString(dr["descricao"]),
					CargaHoraria = Util.ParseInt(dr["carga_horaria"])
				};
				return objMaterias;
			}
			return null;
		}

		public override void SetTipoBean()
		{
			TipoBean = typeof(Materias);
		}

		public override void SetTipoObjDB()
		{
			objDB = new dbMaterias();
		}

		public Materias Get(int id)
		{
			Materias objRetorno = new Materias();
			DataTable dt = dbMaterias.GetByID(id);
			// Rows[0] is read without a count check, so an id with no row throws instead of
			// returning an empty object.
			objRetorno = (Materias)ParseSingleRowDataTable(dt.Rows[0]);
			return objRetorno;
		}

		public override void PopulaValidacoes(busMaster obj)
		{
			obj.Validacoes = new List<Validacao>();
			string CampoObrigatorio = "Campo obrigatório";
			Materias MateriaCastada = (Materias)obj;
			if (String.IsNullOrEmpty(MateriaCastada.Descricao))
				obj.Validacoes.Add(new Validacao("Descricao", CampoObrigatorio));
		}

		public override bool isValidDelete(busMaster obj, out string Mensagem)
		{
			Mensagem = string.Empty;
			// Any linked discipline blocks the delete; the method returns true only when Mensagem
			// is still empty.
			if (new DisciplinasMateriasControl().GetDisciplinasMateriasByIdMateria(obj.GetPK()).Count > 0)
			{
				Mensagem = "Impossível excluir.\r\nExitem disciplinas relacionadas a esta matéria.";
			}
			return Mensagem == string.Empty;
		}

		public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
		{
			return new List<VerificacacaoReativacao>();
		}
	}
}
