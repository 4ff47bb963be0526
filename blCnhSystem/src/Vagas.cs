/*
 * MapasAlunos ties a client (IDClientes) to a map and to one of its MapasAulas rows, along with
 * process, discipline, operator ids and an absence flag. MapasAulas carries the time, vehicle,
 * discipline, instructor and the list of linked MapasAlunos, which it exposes as lstChild. Both
 * classes write a fixed binary layout with DataOutputStream, read it back in the same order, and
 * expose a positional value array through GetValues. MapasAlunosControl turns dbMapasAlunos rows
 * into objects through ParseSingleRowDataTable, reads lesson totals from a "soma" column, and
 * deletes links by id or by map, lesson and client. A MapasAlunos points to its parent through
 * IdMapaPai, which is IDMapasAulas.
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

	public class MapasAlunos : busMaster, Serializavel, MapaAulaDataChildMaster
	{
		/// <summary>
		/// Conversão de tipos!
		/// </summary>
		private Clientes _Cli;

		#region Propriedades

		public int IDMapasAlunos { get; set; }
		public int IDUsuarios { get; set; }
		public int IDMapas { get; set; }
		public int IDMapasAulas { get; set; }
		public int IDMaterias { get; set; }
		public int IDOperadores { get; set; }
		public int IDDisciplinas { get; set; }
		public int IDClientes { get; set; }
		public int IDProcessos { get; set; }
		public int IDProcessosMatriculas { get; set; }
		public DateTime DataHoraInclusao { get; set; }
		public int IDOperadoresInclusao { get; set; }


		/// <summary>
		/// The getter reloads the client through ClientesControl.getById whenever IDClientes is 0,
		/// nothing is cached, or the cached client's id differs from IDClientes; while IDClientes
		/// is 0, every read repeats the lookup. The setter copies IDClientes from the client's
		/// GetPK, so assigning null throws.
		/// </summary>
		[IsComparable(false)]
		public Clientes Cliente { get { if (IDClientes == 0 || _Cli == null || _Cli.IDClientes != IDClientes) { _Cli = (Clientes)new ClientesControl().getById(IDClientes); } return _Cli; } set { _Cli = value; IDClientes = _Cli.GetPK(); } }
		public bool Faltou { get; set; }
		#endregion

		#region Construtor
		public MapasAlunos()
		{
			IDMapasAlunos = 0;
			IDUsuarios = 0;
			IDMapas = 0;
			IDMapasAulas = 0;
			IDMaterias = 0;
			IDOperadores = 0;
			IDDisciplinas = 0;
			IDClientes = 0;
			IDProcessos = 0;
			IDProcessosMatriculas = 0;
			IDOperadoresInclusao = 0;
			// Faltou starts false. It is not in the binary layout and travels only through
			// GetValues and ParseSingleRowDataTable.
			this.Faltou = false;
		}
		#endregion
		#region busMaster 
		public string getNomeClasse()
		{
			return "MapasAlunos";
		}

		public byte[] serializar()
		{
			// The layout is ten ints, the inclusion date as a string, then IDOperadoresInclusao;
			// deserializar must read the same sequence.
			ByteArrayOutputStream mem_stream = new ByteArrayOutputStream();
			DataOutputStream dos = new DataOutputStream(mem_stream);
			byte[] bytes = new byte[0];
			dos.writeInt(IDMapasAlunos);
			dos.writeInt(IDUsuarios);
			dos.writeInt(IDMapas);
			dos.writeInt(IDMapasAulas);
			dos.writeInt(IDMaterias);
			dos.writeInt(IDOperadores);
			dos.writeInt(IDDisciplinas);
			dos.writeInt(IDClientes);
			dos.writeInt(IDProcessos);
			dos.writeInt(IDProcessosMatriculas);
			dos.writeUTF(Util.ParseDateString(DataHoraInclusao));
			dos.writeInt(IDOperadoresInclusao);

			return mem_stream.toByteArray();
		}

		public Serializavel deserializar(byte[] _dados)
		{
			// Mirrors serializar field by field into this instance; Faltou and the cached client
			// keep their current values.
			DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
			byte[] bytes = new byte[0];
			IDMapasAlunos = dis.readInt();
			IDUsuarios = dis.readInt();
			IDMapas = dis.readInt();
			IDMapasAulas = dis.readInt();
			IDMaterias = dis.readInt();
			IDOperadores = dis.readInt();
			IDDisciplinas = dis.readInt();
			IDClientes = dis.readInt();
			IDProcessos = dis.readInt();
			IDProcessosMatriculas = dis.readInt();
			DataHoraInclusao = Util.ParseDateTime(dis.readUTF());
			IDOperadoresInclusao = dis.readInt();

			return this;
		}

		public override int GetPK()
		{
			return IDMapasAlunos;
		}

		public override void SetPK(int Valor)
		{
			IDMapasAlunos = Valor;
		}

		public override object[] GetValues()
		{
			// Faltou is stored as the char 'S' or 'N'. ParseSingleRowDataTable uppercases the
			// stored value before comparing, so a lowercase 's' also reads as true.
			return new object[] { IDMapasAlunos,IDUsuarios,IDMapas,IDMapasAulas,IDMaterias,IDOperadores,IDDisciplinas,IDClientes,IDProcessos,IDProcessosMatriculas,DataHoraInclusao,IDOperadoresInclusao,Faltou?'S':'N' };
		}
		#endregion

		#region MapaAulaDataChildMaster implementation

		/// <summary>
		/// The parent used by the interface is the lesson row (IDMapasAulas), not the map.
		/// </summary>
		public int IdMapaPai
		{
			get { return IDMapasAulas; }
			set { IDMapasAulas = value; }
		}

		#endregion

	}

	public class MapasAlunosControl : ControlMaster
	{
		public MapasAlunosControl() { }

		public List<MapasAlunos> GetMapasAlunos()
		{
			// Every list reader here builds one object per row, in table order, through
			// ParseSingleRowDataTable.
			List<MapasAlunos> itensRetorno = new List<MapasAlunos>();
			DataTable dt = dbMapasAlunos.dbGetMapasAlunos();
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				MapasAlunos objMapasAlunos = new MapasAlunos();
				objMapasAlunos = (MapasAlunos)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapasAlunos);
			}
			return itensRetorno;
		}

		public List<MapasAlunos> GetMapasAlunosByIdMapasAulas(int id_mapas_aulas)
		{
			List<MapasAlunos> itensRetorno = new List<MapasAlunos>();
			DataTable dt = dbMapasAlunos.dbGetMapasAlunosByIdMapasAulas(id_mapas_aulas);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				MapasAlunos objMapasAlunos = new MapasAlunos();
				objMapasAlunos = (MapasAlunos)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapasAlunos);
			}
			return itensRetorno;
		}

		public List<MapasAlunos> GetMapasAlunosByIdMapas(int id_mapas)
		{
			List<MapasAlunos> itensRetorno = new List<MapasAlunos>();
			DataTable dt = dbMapasAlunos.dbGetMapasAlunosByIdMapas(id_mapas);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				MapasAlunos objMapasAlunos = new MapasAlunos();
				objMapasAlunos = (MapasAlunos)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapasAlunos);
			}
			return itensRetorno;
		}

		/// <summary>
		/// Returns the query's table without turning its rows into objects.
		/// </summary>
		public DataTable GetMapasAlunosByIdMapasAulasDT(int id_mapas_aulas)
		{
			DataTable dtRetorno;
			dtRetorno = dbMapasAlunos.dbGetMapasAlunosByIdMapasAulasDT(id_mapas_aulas);
			return dtRetorno;
		}

		public MapasAlunos GetByMapaAulaClienteUsuario(int id_mapa_aula, int id_cliente, int id_usuario)
		{
			MapasAlunos itemRetorno = new MapasAlunos();
			DataTable dt = dbMapasAlunos.dbGetByMapaAulaCliente(id_mapa_aula, id_cliente, id_usuario);
			// Each row overwrites the result, so with several matches the last one wins; with
			// none, a new MapasAlunos with all ids 0 is returned.
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				itemRetorno = (MapasAlunos)ParseSingleRowDataTable(dt.Rows[i]);
			}
			return itemRetorno;
		}

		public int GetNumeroAulasByClienteUsuario(int id_cliente, int id_usuario, int IdProcesso, int IdMapaExcluir = 0)
		{
			int itemRetorno = 0;
			// The total is the "soma" column of the last row returned, or 0 when there are no
			// rows. IdMapaExcluir defaults to 0 and is passed on unchanged; the two methods below
			// work the same way.
			DataTable dt = dbMapasAlunos.dbGetNumeroAulasByClienteUsuario(id_cliente, id_usuario, IdProcesso, IdMapaExcluir);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				itemRetorno = Util.ParseInt(dt.Rows[i]["soma"]);
			}
			return itemRetorno;
		}

		public int GetNumeroAulasByClienteProcessoUsuarioData(int id_cliente, int id_usuario, int IdProcesso, DateTime Data, int IdMapaExcluir = 0)
		{
			int itemRetorno = 0;
			DataTable dt = dbMapasAlunos.dbGetNumeroAulasByClienteProcessoUsuarioData(id_cliente, id_usuario, IdProcesso, Data, IdMapaExcluir);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				itemRetorno = Util.ParseInt(dt.Rows[i]["soma"]);
			}
			return itemRetorno;
		}

		public int GetNumeroAulasByClienteUsuarioData(int id_cliente, int id_usuario, DateTime dataAula, int IdMapaExcluir = 0)
		{
			int itemRetorno = 0;
			DataTable dt = dbMapasAlunos.dbGetNumeroAulasByClienteUsuarioData(id_cliente, id_usuario, dataAula, IdMapaExcluir);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				itemRetorno = Util.ParseInt(dt.Rows[i]["soma"]);
			}
			return itemRetorno;
		}

		public List<MapasAlunos> GetAulasByClienteUsuario(int id_cliente, int id_usuario, int IdProcesso)
		{
			List<MapasAlunos> itensRetorno = new List<MapasAlunos>();
			DataTable dt = dbMapasAlunos.dbGetAulasByClienteUsuario(id_cliente, id_usuario, IdProcesso);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				MapasAlunos objMapasAlunos = new MapasAlunos();
				objMapasAlunos = (MapasAlunos)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapasAlunos);
			}
			return itensRetorno;
		}


		public override busMaster ParseSingleRowDataTable(DataRow dr)
		{
			if (dr != null)
			{
				MapasAlunos objMapasAlunos = new MapasAlunos()
				{
					IDMapasAlunos = Util.ParseInt(dr["id_mapas_alunos"]),
					IDUsuarios = Util.ParseInt(dr["id_usuarios"]),
					IDMapas = Util.ParseInt(dr["id_mapas"]),
					IDMapasAulas = Util.ParseInt(dr["id_mapas_aulas"]),
					IDMaterias = Util.ParseInt(dr["id_materias"]),
					IDOperadores = Util.ParseInt(dr["id_operadores"]),
					IDDisciplinas = Util.ParseInt(dr["id_disciplinas"]),
					IDClientes = Util.ParseInt(dr["id_clientes"]),
					IDProcessos = Util.ParseInt(dr["id_processos"]),
					IDProcessosMatriculas = Util.ParseInt(dr["id_processos_matriculas"]),
					DataHoraInclusao = Util.ParseDateTime(dr["data_hora_inclusao"]),
					IDOperadoresInclusao = Util.ParseInt(dr["id_operadores_inclusao"]),
					Faltou = Util.ParseChar(dr["faltou"]).ToString().ToUpper() == "S"
				};
				return objMapasAlunos;
			}
			return null;
		}

		public List<MapasAlunos> GetMapasAlunosByIdClientes(int IdClientes)
		{
			List<MapasAlunos> itensRetorno = new List<MapasAlunos>();
			DataTable dt = dbMapasAlunos.dbGetMapasAlunosByIdClientes(IdClientes);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				MapasAlunos objMapasAlunos = new MapasAlunos();
				objMapasAlunos = (MapasAlunos)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapasAlunos);
			}
			return itensRetorno;
		}
		public void Delete(int id_mapas_alunos)
		{
			dbMapasAlunos db = new dbCnhSystem.dbMapasAlunos();
			// Deletes directly through dbMapasAlunos without calling isValidDelete.
			db.dbDelete(id_mapas_alunos);
		}

		public void Delete(int id_mapa,int id_mapas_aula,int id_aluno)
		{
			dbMapasAlunos db = new dbCnhSystem.dbMapasAlunos();
			db.dbDelete(id_mapa, id_mapas_aula, id_aluno);
		}

		public override void SetTipoBean()
		{
			TipoBean = typeof(MapasAlunos);
		}

		public override void SetTipoObjDB()
		{
			objDB = new dbMapasAlunos();
		}

		public override void PopulaValidacoes(busMaster obj)
		{
			// There are no rules; the list is only reset so that earlier errors do not remain.
			obj.Validacoes = new List<Validacao>();
		}

		public override bool isValidDelete(busMaster obj, out string Mensagem)
		{
			Mensagem = string.Empty;
			// A MapasAlunos can always be deleted; no dependencies are checked.
			return true;
		}

		public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
		{
			return new List<VerificacacaoReativacao>();
		}

		public List<MapasAlunos> GetMapasAlunosComAulasFechadas(int id_mapas_aulas, int id_aulas)
		{
			List<MapasAlunos> itensRetorno = new List<MapasAlunos>();
			DataTable dt = dbMapasAlunos.dbGetMapasAlunosComAulasFechadas(id_mapas_aulas, id_aulas);
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				MapasAlunos objMapasAlunos = new MapasAlunos();
				objMapasAlunos = (MapasAlunos)ParseSingleRowDataTable(dt.Rows[i]);
				itensRetorno.Add(objMapasAlunos);
			}
			return itensRetorno;
		}

		public bool AcertaIndicesMapasAulas(int[] IdsMapas)
		{
			try
			{
				// Any exception from the index update is caught and reported only as false, so
				// callers learn of the failure but not its cause.
				dbMapasAlunos.dbAcertaIndicesMapasAulas(IdsMapas);
				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}
//#########################################################################################################################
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

	public class MapasAulas : busMaster, Serializavel, MapaAulaDataMaster<MapasAlunos>
	{
		#region Propriedades

		public int IDMapasAulas { get; set; }
		public int IDUsuarios { get; set; }
		public int IDMapas { get; set; }
		public int IDVeiculos { get; set; }
		public string Placa { get; set; }
		public DateTime Data { get; set; }
		public string Descricao { get; set; }
		public string HoraInicio { get; set; }
		public string HoraFim { get; set; }
		public int Indice { get; set; }
		public int QtdAulas { get; set; } // nao existe na base

		/// <summary>
		/// mpAlunos is the same list that lstChild exposes. It starts empty and is not written by
		/// serializar.
		/// </summary>
		public List<MapasAlunos> mpAlunos { get; set; }


		public Disciplinas Disciplina { get; set; }
		public Colaboradores Instrutor { get; set; }

		/// <summary>
		/// Reads Instrutor directly, so it throws when Instrutor is null.
		/// </summary>
		public int IdColaboradores{get{return Instrutor.GetPK(); }}

		/// <summary>
		/// Parsed from the HoraInicio string on every read; nothing is cached, so a change to
		/// HoraInicio shows immediately.
		/// </summary>
		public TimeSpan HoraInicioTs { get { return blTratamentos.HoraToTimeSpan(HoraInicio); } }

		[IsComparable(false)]
		public TimeSpan HoraFimTs { get { return blTratamentos.HoraToTimeSpan(HoraFim); } }


		#endregion

		#region Construtor
		public MapasAulas()
		{
			IDMapasAulas = 0;
			IDUsuarios = 0;
			IDMapas = 0;
			IDVeiculos = 0;
			Placa = "";
			HoraFim=String.Empty;
			HoraInicio=String.Empty;
			Descricao = "";
			Indice = 0;
			Disciplina = new Disciplinas();
			// Disciplina and Instrutor start as new objects, so GetValues and IdColaboradores find
			// them non-null.
			Instrutor = new Colaboradores();
			mpAlunos = new List<MapasAlunos>();
			QtdAulas = 0;
		}
		#endregion

		#region busMaster 
		public string getNomeClasse()
		{
			return "MapasAulas";
		}

		public byte[] serializar()
		{
			// The layout is four ints, five strings (Placa, Data as a date string, Descricao,
			// HoraInicio, HoraFim), then Indice. Disciplina, Instrutor, QtdAulas and the linked
			// MapasAlunos are not written.
			ByteArrayOutputStream mem_stream = new ByteArrayOutputStream();
			DataOutputStream dos = new DataOutputStream(mem_stream);
			byte[] bytes = new byte[0];
			dos.writeInt(IDMapasAulas);
			dos.writeInt(IDUsuarios);
			dos.writeInt(IDMapas);
			dos.writeInt(IDVeiculos);
			dos.writeUTF(Placa);
			dos.writeUTF(Util.ParseDateString(Data));
			dos.writeUTF(Descricao);
			dos.writeUTF(HoraInicio);
			dos.writeUTF(HoraFim);
			dos.writeInt(Indice);
			return mem_stream.toByteArray();
		}

		public Serializavel deserializar(byte[] _dados)
		{
			// Reads the same sequence as serializar into this instance; fields outside the layout
			// keep their current values.
			DataInputStream dis = new DataInputStream(new ByteArrayInputStream(_dados));
			byte[] bytes = new byte[0];
			IDMapasAulas = dis.readInt();
			IDUsuarios = dis.readInt();
			IDMapas = dis.readInt();
			IDVeiculos = dis.readInt();
			Placa = dis.readUTF();
			Data = Util.ParseDateTime(dis.readUTF());
			Descricao = dis.readUTF();
			HoraInicio = dis.readUTF();
			HoraFim = dis.readUTF();
			Indice = dis.readInt();

			return this;
		}
		public override string GetDescription()
		{
			return Descricao;
		}

		public override int GetPK()
		{
			return IDMapasAulas;
		}

		public override void SetPK(int Valor)
		{
			IDMapasAulas = Valor;
		}

		public override object[] GetValues()
		{
			// The array has fifteen entries. The instructor and discipline ids (0 when the object
			// is null) follow IDMapas and come before IDVeiculos, and the Disciplina and Instrutor
			// objects themselves close the array after QtdAulas.
			return new object[] { IDMapasAulas,IDUsuarios,IDMapas, Instrutor != null? Instrutor.IDColaboradores:0,Disciplina != null ? Disciplina.IDDisciplinas:0, IDVeiculos,Placa,Data,Descricao,HoraInicio,HoraFim,Indice,QtdAulas,Disciplina,Instrutor };
		}
		#endregion

		#region MapaAulaDataMaster implementation

		/// <summary>
		/// This is the same list as mpAlunos, so adding through either name changes both.
		/// </summary>
		public List<MapasAlunos> lstChild
		{
			get { return mpAlunos; }
			set { mpAlunos = value; }
		}

		#endregion


	}
}
