/*
 * Mapas holds a period (DataInicio to DataFim) bound to one Salas record and converts itself to
 * and from a fixed binary layout, a positional value array and a DataRow. MapasControl reads rows
 * through static dbMapas queries and turns each into a Mapas with ParseSingleRowDataTable, which
 * also fetches the room through SalasControl. Before saving, PopulaValidacoes fills the object's
 * Validacoes list; before deleting, isValidDelete asks MapasAlunosControl and MapasAulasControl
 * for rows that point at the map. The static copy fields at the end belong to the class, so every
 * Mapas and every thread sees the same values.
 */
namespace blCnhSystem
{
	using Util.Annotations;
	using BLBase;
	using dbCnhSystem;
	using Serializacao;
	using Serializacao.io;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using Util;

	public class Mapas : busMaster, Serializavel, ICapaMapa<Mapas>
	{
		#region Propriedades

		public int IDMapas { get; set; }
		public int IDUsuarios { get; set; }
		public Salas Sala { get; set; }
		public DateTime DataInicio { get; set; }
		public DateTime DataFim { get; set; }
		public int IDOperadoresCadastro { get; set; }
		public DateTime DataHoraInclusao { get; set; }
		[IsComparable(false)]
		public DateTime DataUltimaAtualizacao { get; set; }
		#endregion

		#region Construtor
		public Mapas()
		{
			IDMapas = 0;
			IDUsuarios = 0;
			IDOperadoresCadastro = 0;
			// Sala starts non-null so GetValues, ToString and EntidadeCapa can read it without a
			// null check; if null is assigned later, those calls throw.
			Sala = new Salas();
		}
		#endregion

		#region busMaster 
		public string getNomeClasse()
		{
			return "Mapas";
		}

		public byte[] serializar()
		{
			// The write order is the layout deserializar reads back: IDMapas, IDUsuarios,
			// DataInicio, DataFim, IDOperadoresCadastro, DataHoraInclusao, with the dates written
			// as strings. Sala and DataUltimaAtualizacao are not in it, so after a round trip the
			// receiving instance keeps whatever values it already had for them.
			ByteArrayOutputStream mem_stream = new ByteArrayOutputStream();
			DataOutputStream dos = new DataOutputStream(mem_stream);
			byte[] bytes = new byte[0];
			dos.writeInt(IDMapas);
			dos.writeInt(IDUsuarios);
			dos.writeUTF(Util.ParseDateString(DataInicio));
			dos.writeUTF(Util.ParseDateString(DataFim));
			dos.writeInt(IDOperadoresCadastro);
			dos.writeUTF(Util.ParseDateString(DataHoraInclusao));
			return mem_stream.toByteArray();
		}

		public Serializavel deserializar(byte[] _dados)
		{
			// Reads in exactly the order serializar writes, so a change to either side must be
			// mirrored in the other or every later field shifts. It fills and returns this
			// instance rather than a new one.
			DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
			byte[] bytes = new byte[0];
			IDMapas = dis.readInt();
			IDUsuarios = dis.readInt();
			DataInicio = Util.ParseDateTime(dis.readUTF());
			DataFim = Util.ParseDateTime(dis.readUTF());
			IDOperadoresCadastro = dis.readInt();
			DataHoraInclusao = Util.ParseDateTime(dis.readUTF());
			return this;
		}

		public override int GetPK()
		{
			return IDMapas;
		}

		public override void SetPK(int Valor)
		{
			IDMapas = Valor;
		}

		public override object[] GetValues()
		{
			// Sala.IDSalas comes last, after the six scalar fields; DataUltimaAtualizacao is not
			// included.
			return new object[] { IDMapas, IDUsuarios, DataInicio, DataFim, IDOperadoresCadastro, DataHoraInclusao, Sala.IDSalas };
		}
		#endregion

		public override string ToString()
		{
			// Gives the room description, a dash, then both dates in day/month/year form joined by
			// "à".
			return string.Format("{0} - {1} à {2}", Sala.Descricao, DataInicio.ToString("dd/MM/yyyy"), DataFim.ToString("dd/MM/yyyy"));
		}

		#region ICapaMapa

		[IsComparable(false)]
		public int PK
		{
			get { return IDMapas; }
			set { IDMapas = value; }
		}

		[IsComparable(false)]
		public busMaster EntidadeCapa
		{
			get { return Sala; }
			// The cast throws InvalidCastException when any busMaster other than a Salas is
			// assigned.
			set { Sala = (Salas)value; }
		}

		public Mapas GetInstance()
		{
			return this;
		}

		#endregion

		/// <summary>
		/// These fields are static, so a value set through one caller is seen by every other until
		/// it is overwritten; the two hour strings start at "00:00".
		/// </summary>
		public static List<Clientes> _alunos_copia;
		public static Disciplinas _disciplina_copia;
		public static string _horaFim_copia = "00:00";
		public static string _horaInicio_copia = "00:00";
		public static Veiculos _veiculos_copia;
		public static Colaboradores _instrutor_copia;
		public static CopiarItem _copiar_item;
		public enum CopiarItem
		{
			Alunos=0,
			Aula=1,
			Selecionados=2,
			/// <summary>
			/// Each alias shares its number with an earlier member, so Dados equals Alunos, tudo
			/// equals Aula and Varios equals Selecionados, and a switch cannot hold cases for both
			/// names.
			/// </summary>
			Dados = Alunos, tudo = Aula, Varios = Selecionados // the names UtilCNHSystem ItemExamesMarcacao uses
		}
	}

	public class MapasControl : ControlMaster,ICapaMapaControler<Mapas>
	{
		public MapasControl() { }

		public List<Mapas> GetMapas()
		{
			List<Mapas> itensRetorno = new List<Mapas>();
			// Produces one Mapas per row, in the order dbMapas returns them; each row also costs
			// one SalasControl.Get call for its room.
			DataTable dt = dbMapas.dbGetMapas();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				Mapas objMapas = new Mapas();
				objMapas = (Mapas)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapas);
			}
			return itensRetorno;
		}

		public void AtualizaDataUltimaAlteracao(int id_mapas)
		{
			dbMapas.AtualizaUltimaAlteracao(id_mapas);
		}

		public override busMaster ParseSingleRowDataTable(DataRow dr)
		{
			if (dr != null)
			{
				// The room is resolved by id through SalasControl. DataUltimaAtualizacao is filled
				// here and nowhere in the binary layout.
				SalasControl objSalasControl = new SalasControl();
				Mapas objMapas = new Mapas()
				{
					IDMapas = Util.ParseInt(dr["id_mapas"]),
					IDUsuarios = Util.ParseInt(dr["id_usuarios"]),
					DataInicio = Util.ParseDateTime(dr["data_inicio"]),
					DataFim = Util.ParseDateTime(dr["data_fim"]),
					IDOperadoresCadastro = Util.ParseInt(dr["id_operadores_cadastro"]),
					DataHoraInclusao = Util.ParseDateTime(dr["data_hora_inclusao"]),
					DataUltimaAtualizacao = Util.ParseDateTime(dr["data_hora_ultima_alteracao"]),
					Sala = objSalasControl.Get((int)dr["id_salas"])
				};
				return objMapas;
			}
			// A null row yields null, and the list readers add that null as it is.
			return null;
		}

		public override void SetTipoBean()
		{
			TipoBean = typeof(Mapas);
		}

		public override void SetTipoObjDB()
		{
			objDB = new dbMapas();
		}

		public override void PopulaValidacoes(busMaster obj)
		{
			Mapas itemCastado = (Mapas)obj;
			string CampoObrigatorio = "Campo obrigatório";
			obj.Validacoes = new List<Validacao>();
			// The room counts as missing when Sala is null or its IDSalas is 0.
			if (itemCastado.Sala==null || itemCastado.Sala.IDSalas == 0)
				obj.Validacoes.Add(new Validacao("sala", CampoObrigatorio));
			if (itemCastado.DataInicio == DateTime.MinValue)
				obj.Validacoes.Add(new Validacao("data_inicio", CampoObrigatorio));
			if (itemCastado.DataFim == DateTime.MinValue)
				obj.Validacoes.Add(new Validacao("data_fim", CampoObrigatorio));
			// With DataInicio 10/05 and DataFim 01/05, both fields get the range message. When
			// both dates are unset they are equal (MinValue), so only the required errors appear.
			// When only DataFim is unset it is smaller than DataInicio, so data_fim gets both the
			// required error and the range error.
			if (itemCastado.DataFim < itemCastado.DataInicio)
			{
				string Msg = "A data final não pode ser menor que a inicial";
				obj.Validacoes.Add(new Validacao("data_inicio", Msg));
				obj.Validacoes.Add(new Validacao("data_fim", Msg));
			}
		}

		public override bool isValidDelete(busMaster obj, out string Mensagem)
		{
			Mensagem = string.Empty;
			// Deletion is refused when either list is non-empty; each call loads the full list of
			// linked records only to count them.
			if (new MapasAlunosControl().GetMapasAlunosByIdMapas(obj.GetPK()).Count>0 ||
				new MapasAulasControl().GetMapasAulasByIdMapa(obj.GetPK()).Count>0
				)
			{
				if (Mensagem == string.Empty)
					Mensagem = "Impossível excluir\r\n";
				Mensagem += "Já existem agendamentos no mapa.";
			}
			// The result is true only when no message was built.
			return Mensagem == string.Empty;
		}

		public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
		{
			return new List<VerificacacaoReativacao>();
		}

		#region ICapaMapaControler

		public Mapas GetByPeriodoSala (int id_salas, DateTime data_inicio, DateTime data_fim)
		{
			DataTable dt = dbMapas.dbGetByPeriodoSala(id_salas, data_inicio, data_fim);
			Mapas objMapas = new Mapas();
			// Only the first row is used. When nothing matches, a new Mapas with IDMapas 0 comes
			// back instead of null, so callers check the id to learn whether a map exists.
			if (dt.Rows.Count > 0)
			{
				objMapas = (Mapas)ParseSingleRowDataTable(dt.Rows[0]);
			}
			return objMapas;
		}

		public List<Mapas> GetByPeriodo(DateTime data_inicio, DateTime data_fim)
		{
			List<Mapas> itensRetorno = new List<Mapas>();

			DataTable dt = dbMapas.dbGetByPeriodo(data_inicio, data_fim);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				Mapas objMapas = new Mapas();
				objMapas = (Mapas)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapas);
			}
			return itensRetorno;
		}

		public Mapas GetByIdEntidadePeriodo(int IdEntidade,DateTime DtInicio, DateTime DtFim)
		{
			// The generic entity id is taken as a room id, so the interface looks maps up by room
			// and period.
			return this.GetByPeriodoSala(IdEntidade, DtInicio, DtFim);
		}

		#endregion
	}
}
