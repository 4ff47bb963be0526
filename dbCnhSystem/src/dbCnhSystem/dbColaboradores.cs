/*
 * Handles collaborator records in colaboradores_tbl: personal and document data, instructor
 * registration and expiry, employment dates, address, contacts, photo and a biometric flag.
 * Several lookups exclude logically deleted rows through GetFieldExclusao. The lookups by function
 * also drop rows with data_rescisao set or SITUACAO 'I'. dbWrite unpacks a 34-entry object array
 * into dbWriteSinc, which inserts or updates with bound parameters, and dbGetColaboradoesDT reads
 * pages from any table it is given. Function id lists that arrive as text pass through ListaIds
 * before they are spliced into SQL.
 */
using System;
using System.Data;
using System.Data.Common;
using dbBase;
using Util;
namespace dbCnhSystem
{
    public class dbColaboradores: IDBClass
	{



    /// <summary>
    /// Unlike the client tables, this lookup hides logically deleted rows, so a deleted key yields
    /// an empty table.
    /// </summary>
    public System.Data.DataTable dbGetByID(Int32 id)
        {
		DataTable _retorno = new DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_colaboradores={0} and " + GetFieldExclusao() + " is null", id));
		return _retorno;
	}
    /// <summary>
    /// Returns every row, logically deleted ones included.
    /// </summary>
    public static System.Data.DataTable dbGetColaboradoes()
        {
        DataTable _retorno = new DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
		return _retorno;
	}
    /// <summary>
    /// Keeps live collaborators with at most one row in colaboradores_horarios_tbl, so those with
    /// no schedule row at all are returned as well as those with exactly one.
    /// </summary>
    public DataTable dbGetColaboradoesAtivoComCargaHoraria()
        {
        DataTable _retorno = new DataTable();
        _retorno  = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " col where " + GetFieldExclusao() + " is null \r\n" +
                                                                                            @"AND 1>=(SELECT 
                                                                                                        COUNT(*) 
                                                                                                    FROM colaboradores_horarios_tbl hr 
                                                                                                        WHERE col.id_colaboradores=hr.id_colaboradores)");
        return _retorno;
    }
    /// <summary>
    /// Lists live collaborators with situacao 'A' whose registro_instrutor_vencimento falls on or
    /// before today plus Dias, compared against a yyyy-MM-dd literal; already expired registrations
    /// match too. Replace binds only to the last string literal, the one holding {0}.
    /// </summary>
    public System.Data.DataTable dbGetColaboradoesRegistroAVencer(int Dias)
        {
        DataTable _retorno = new DataTable();
        _retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + " where " + GetFieldExclusao() + " is null and registro_instrutor_vencimento <= '{0}' and situacao='A'".Replace("{0}", DateTime.Now.AddDays(Dias).ToString("yyyy-MM-dd")));
        return _retorno;
    }

    /// <summary>
    /// Finds only logically deleted rows with that inscricao; a null value becomes empty and quotes
    /// are doubled.
    /// </summary>
    public DataTable dbGetByCpfInativo(string cpf)
        {
        DataTable _retorno = new DataTable();
        string cpfSql = (cpf ?? "").Replace("'", "''");
        _retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + $" where inscricao='{cpfSql}' and " + GetFieldExclusao() + " is not null");
        return _retorno;
    }

    /// <summary>
    /// Matches inscricao across all rows, deleted or not.
    /// </summary>
    public DataTable dbGetByCpf(string cpf)
        {
        DataTable _retorno = new DataTable();
        string cpfSql = (cpf ?? "").Replace("'", "''");
        _retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela + $" where inscricao='{cpfSql}' ");
        return _retorno;
    }


    /// <summary>
    /// Builds one keyset page. Each field is lowercased and cast to char(200) under its own name,
    /// rows are kept when FieldPK is greater than id (compared as a quoted literal) and sorted by
    /// FieldPK, and dbUtil.AdaptaQueryTopN applies qtdRegistros. Example: Fields {"Nome"}, FieldPK
    /// "id_colaboradores", id "10" give select cast(nome as char(200)) as nome from {0} WHERE 1=1
    /// AND id_colaboradores &gt; '10' order by {0}.id_colaboradores asc.
    /// </summary>
    public static DataTable dbGetColaboradoesDT(string Table, string FieldPK, string[] Fields, Int32 qtdRegistros,string id)
        {
        DataTable _retorno = new DataTable();
        string SQL = "select ";
        int i = 0;
        foreach (string F in Fields)
        {
            if (i != 0)
                SQL += ",";
            SQL += "cast(" + F.ToLower() + " as char(200)) as " + F.ToLower();
            i++;
        }
        SQL += " from {0}";

		// 1=1 lets the optional key condition be appended with AND. An id of "" omits that
		// condition, giving the first page; a null id still adds it, with an empty literal.
		SQL += " WHERE 1=1 ";
		if (id != "")
			SQL += " AND " + FieldPK + " > '" + (id ?? "").Replace("'", "''") + "'";

        SQL += " order by {0}." + FieldPK + " asc";
        SQL = dbUtil.AdaptaQueryTopN(SQL, qtdRegistros);
        // Format runs after AdaptaQueryTopN and fills both {0} placeholders, in FROM and ORDER BY,
        // with the lowercased table name, so those placeholders must still be in the text
        // AdaptaQueryTopN returns.
        SQL = String.Format(SQL, Table.ToLower());
        _retorno = SingleConnect.ExecuteQueryLivre(SQL);
        return _retorno;
    }


	/// <summary>
	/// Exclui efetivamente
	/// </summary>
	/// <param name="id_colaboradores"></param>
	public void dbDelete(Int32 id_colaboradores)
	{
		 // Removes the row outright; the two-argument overload stamps the exclusion column with
		 // current_timestamp instead.
		 dbBase.SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_colaboradores = {0}", id_colaboradores), true);
	}
    public void dbDelete(Int32 id_colaboradores,DateTime data_hora_exclusao)
    {
        dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set "+GetFieldExclusao()+" = current_timestamp where id_colaboradores = {0}", id_colaboradores), true);
    }
    /// <summary>
    /// Args must have 34 entries in the order unpacked below. SITUACAO and BIOMETRIA are unboxed as
    /// char, so passing them as strings throws InvalidCastException, and null in any Int32,
    /// DateTime or char slot throws NullReferenceException.
    /// </summary>
    public int dbWrite(Object[] Args){
        Int32 ID_COLABORADORES = (Int32)Args[0];

        Int32 ID_USUARIOS = (Int32)Args[1];

        Int32 ID_OPERADORES = (Int32)Args[2];

        String NOME = (String)Args[3];

        String APELIDO = (String)Args[4];

        String INSCRICAO = (String)Args[5];

        String REGISTRO = (String)Args[6];

        String CTPS = (String)Args[7];

        String CTPS_SERIE = (String)Args[8];

        String PIS = (String)Args[9];

        String CNH = (String)Args[10];

        String CNH_CATEGORIA = (String)Args[11];

        DateTime CNH_VENCIMENTO = (DateTime)Args[12];

        String REGISTRO_INSTRUTOR = (String)Args[13];
        DateTime REGISTRO_INSTRUTOR_VENCIMENTO = (DateTime)Args[14];

        DateTime DATA_ADMISSAO = (DateTime)Args[15];

        DateTime DATA_RESCISAO = (DateTime)Args[16];

        Char SITUACAO = (char)Args[17];

        Int32 ID_FUNCOES = (Int32)Args[18];

        String ENDERECO = (String)Args[19];

        String NUMERO = (String)Args[20];

        String COMPLEMENTO = (String)Args[21];

        String BAIRRO = (String)Args[22];

        Int32 ID_MUNICIPIOS = (Int32)Args[23];

        String UF = (String)Args[24];

        String CEP = (String)Args[25];

        String TELEFONE = (String)Args[26];

        String CELULAR = (String)Args[27];

        DateTime DATA_HORA_INCLUSAO = (DateTime)Args[28];

        Int32 ID_OPERADORES_INCLUSAO = (Int32)Args[29];

        Byte[] FOTO = (Byte[])Args[30];

        Char BIOMETRIA = (char)Args[31];

        String TEMPLATE = (String)Args[32];
        String OBSERVACOES = (String)Args[33];

        return dbWriteSinc(ID_COLABORADORES, ID_USUARIOS, ID_OPERADORES, NOME, APELIDO, INSCRICAO, REGISTRO, CTPS, CTPS_SERIE, PIS, CNH, CNH_CATEGORIA, CNH_VENCIMENTO, REGISTRO_INSTRUTOR,REGISTRO_INSTRUTOR_VENCIMENTO, DATA_ADMISSAO, DATA_RESCISAO, SITUACAO, ID_FUNCOES, ENDERECO, NUMERO, COMPLEMENTO, BAIRRO, ID_MUNICIPIOS, UF, CEP, TELEFONE, CELULAR, DATA_HORA_INCLUSAO, ID_OPERADORES_INCLUSAO, FOTO, BIOMETRIA, TEMPLATE,OBSERVACOES, 'X');
    }
	/// <summary>
	/// A key of 0 or Acao 'I' inserts under a new key from dbUtil.GetUltId. Otherwise every listed
	/// column of that key is overwritten, data_hora_inclusao and foto included. The key used is
	/// returned.
	/// </summary>
	public int dbWriteSinc(Int32 ID_COLABORADORES, Int32 ID_USUARIOS, Int32 ID_OPERADORES, String NOME, String APELIDO, String INSCRICAO, String REGISTRO, String CTPS, String CTPS_SERIE, String PIS, String CNH, String CNH_CATEGORIA, DateTime CNH_VENCIMENTO, String REGISTRO_INSTRUTOR, DateTime REGISTRO_INSTRUTOR_VENCIMENTO, DateTime DATA_ADMISSAO, DateTime DATA_RESCISAO, Char SITUACAO, Int32 ID_FUNCOES, String ENDERECO, String NUMERO, String COMPLEMENTO, String BAIRRO, Int32 ID_MUNICIPIOS, String UF, String CEP, String TELEFONE, String CELULAR, DateTime DATA_HORA_INCLUSAO, Int32 ID_OPERADORES_INCLUSAO, Byte[] FOTO, Char BIOMETRIA, String TEMPLATE,string OBSERVACOES,char Acao)
	{

		System.Text.StringBuilder strComm;
        if (ID_COLABORADORES == 0 || Acao == 'I')
        {
            ID_COLABORADORES = dbUtil.GetUltId(_tabela, "id_colaboradores");
            strComm = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_colaboradores, id_usuarios, id_operadores, nome, apelido, inscricao, registro, ctps, ctps_serie, pis, cnh, cnh_categoria, cnh_vencimento, registro_instrutor, registro_instrutor_vencimento, data_admissao, data_rescisao, situacao, id_funcoes, endereco, numero, complemento, bairro, id_municipios, uf, cep, telefone, celular, data_hora_inclusao, id_operadores_inclusao, foto, regulamentado, biometria, observacoes)");
            // The insert fixes regulamentado to 'N'; the update never touches that column.
            strComm.Append("VALUES (@id_colaboradores, @id_usuarios, @id_operadores, @nome, @apelido, @inscricao, @registro, @ctps, @ctps_serie, @pis, @cnh, @cnh_categoria, @cnh_vencimento, @registro_instrutor, @registro_instrutor_vencimento, @data_admissao, @data_rescisao, @situacao, @id_funcoes, @endereco, @numero, @complemento, @bairro, @id_municipios, @uf, @cep, @telefone, @celular, @data_hora_inclusao, @id_operadores_inclusao, @foto, 'N', @biometria, @observacoes)");
        }
        else
        {
            strComm = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_usuarios =  @id_usuarios, id_operadores =  @id_operadores, nome =  @nome, apelido =  @apelido, inscricao =  @inscricao, registro =  @registro, ctps =  @ctps, ctps_serie =  @ctps_serie, pis =  @pis, cnh =  @cnh, cnh_categoria =  @cnh_categoria, cnh_vencimento =  @cnh_vencimento, registro_instrutor =  @registro_instrutor, registro_instrutor_vencimento =  @registro_instrutor_vencimento, data_admissao =  @data_admissao, data_rescisao =  @data_rescisao, situacao =  @situacao, id_funcoes =  @id_funcoes, endereco =  @endereco, numero = @numero, complemento = @complemento, bairro =  @bairro, id_municipios =  @id_municipios, uf =  @uf, cep =  @cep, telefone =  @telefone, celular =  @celular, data_hora_inclusao =  @data_hora_inclusao, id_operadores_inclusao =  @id_operadores_inclusao, foto = @foto, biometria = @biometria, observacoes = @observacoes");
            strComm.Append(" WHERE id_colaboradores = @id_colaboradores");
        }
		// The statement is lowercased as a whole, so parameter names must be lowercase to match
		// their AddParameter calls.
		dbBase.IMyCommand myCmd = dbUtil.GetMyCommand(strComm.ToString().ToLower());
		myCmd.ChangeCommandType(CommandType.Text);
		myCmd.AddParameter("@id_colaboradores", dbBase.MyDbTypes.Int32, ID_COLABORADORES);
		myCmd.AddParameter("@id_usuarios", dbBase.MyDbTypes.Int32, ID_USUARIOS);
		myCmd.AddParameter("@id_operadores", dbBase.MyDbTypes.Int32, ID_OPERADORES);
		myCmd.AddParameter("@nome", dbBase.MyDbTypes.Varchar, NOME);
		myCmd.AddParameter("@apelido", dbBase.MyDbTypes.Varchar, APELIDO);
		myCmd.AddParameter("@inscricao", dbBase.MyDbTypes.Varchar, INSCRICAO);
		myCmd.AddParameter("@registro", dbBase.MyDbTypes.Varchar, REGISTRO);
		myCmd.AddParameter("@ctps", dbBase.MyDbTypes.Varchar, CTPS);
		myCmd.AddParameter("@ctps_serie", dbBase.MyDbTypes.Varchar, CTPS_SERIE);
		myCmd.AddParameter("@pis", dbBase.MyDbTypes.Varchar, PIS);
		myCmd.AddParameter("@cnh", dbBase.MyDbTypes.Varchar, CNH);
		myCmd.AddParameter("@cnh_categoria", dbBase.MyDbTypes.Varchar, CNH_CATEGORIA);
		myCmd.AddParameter("@cnh_vencimento", dbBase.MyDbTypes.DateTime, CNH_VENCIMENTO);
		myCmd.AddParameter("@registro_instrutor", dbBase.MyDbTypes.Varchar, REGISTRO_INSTRUTOR);
		// The instructor expiry and the rescission date go through Util.Util.PreparaNull; the
		// other dates are bound as given.
		myCmd.AddParameter("@registro_instrutor_vencimento", dbBase.MyDbTypes.DateTime, Util.Util.PreparaNull(REGISTRO_INSTRUTOR_VENCIMENTO));
		myCmd.AddParameter("@data_admissao", dbBase.MyDbTypes.DateTime, DATA_ADMISSAO);
		myCmd.AddParameter("@data_rescisao", dbBase.MyDbTypes.DateTime, Util.Util.PreparaNull(DATA_RESCISAO));
		myCmd.AddParameter("@situacao", dbBase.MyDbTypes.Char, SITUACAO);
		myCmd.AddParameter("@id_funcoes", dbBase.MyDbTypes.Int32, ID_FUNCOES);
		myCmd.AddParameter("@endereco", dbBase.MyDbTypes.Varchar, ENDERECO);
		myCmd.AddParameter("@numero", dbBase.MyDbTypes.Varchar, NUMERO);
		myCmd.AddParameter("@complemento", dbBase.MyDbTypes.Varchar, COMPLEMENTO);
		myCmd.AddParameter("@bairro", dbBase.MyDbTypes.Varchar, BAIRRO);
		myCmd.AddParameter("@id_municipios", dbBase.MyDbTypes.Int32, ID_MUNICIPIOS);
		myCmd.AddParameter("@uf", dbBase.MyDbTypes.Varchar, UF);
		myCmd.AddParameter("@cep", dbBase.MyDbTypes.Varchar, CEP);
		myCmd.AddParameter("@telefone", dbBase.MyDbTypes.Varchar, TELEFONE);
		myCmd.AddParameter("@celular", dbBase.MyDbTypes.Varchar, CELULAR);
		myCmd.AddParameter("@data_hora_inclusao", dbBase.MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
		myCmd.AddParameter("@id_operadores_inclusao", dbBase.MyDbTypes.Int32, ID_OPERADORES_INCLUSAO);
        myCmd.AddParameter("@observacoes", dbBase.MyDbTypes.Varchar, OBSERVACOES);
        // A null photo becomes an empty array, so the blob parameter always carries a byte array.
        if (FOTO == null) {
			FOTO = new Byte[0];
		}		
		myCmd.AddParameter("@foto", dbBase.MyDbTypes.Blob, FOTO);
		// BIOMETRIA is a char but is bound with the Varchar type.
		myCmd.AddParameter("@biometria", dbBase.MyDbTypes.Varchar, BIOMETRIA);
		dbBase.SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
		return ID_COLABORADORES;
	}

	private Byte[] ParseString(String str)
	{
		var encoding = new System.Text.ASCIIEncoding();
		return encoding.GetBytes(str);
	}

	/// <summary>
	/// Atualiza apenas a data de sincronizacao com o servidor
	/// </summary>
	/// <param name="id_colaboradores"></param>
	public void dbAtualizaDtSinc(Int32 id_colaboradores){
		 // Updates only data_sincronizacao from the database clock.
		 dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_colaboradores = {0}", id_colaboradores), true);
	}

	public String GetPkName()
	{
        return "id_colaboradores";
	}
	public String GetTableName()
	{
        // Reports cad_instrutores_vw, not the colaboradores_tbl held in _tabela that the class's
        // own commands use.
        return "cad_instrutores_vw";
	}

    public String GetFieldExclusao()
    {
        return "data_hora_exclusao";
    }
    /// <summary>
    /// Returns active collaborators of one function: not deleted, not rescinded and SITUACAO other
    /// than 'I'.
    /// </summary>
    public static System.Data.DataTable dbGetColaboradorBydId_funcoes(int id_funcoes)
        {
        DataTable _retorno = new DataTable();
        _retorno = SingleConnect.ExecuteQueryLivre(
            @"select 
                         *
                          from colaboradores_tbl " + string.Format(" where data_hora_exclusao IS NULL AND data_rescisao IS NULL AND SITUACAO <> 'I' AND id_funcoes = {0}", id_funcoes));
        return _retorno;
    }

    /// <summary>
    /// Applies the same active filter, limited to one user and joined to funcoes_tbl. A null or
    /// empty ids_funcoes applies no function filter; otherwise the list from ListaIds limits
    /// fun.id_funcoes.
    /// </summary>
    public static System.Data.DataTable dbGetColaboradorPratico(string ids_funcoes, int id_usuarios)
        {
        DataTable _retorno = new DataTable();
        string SQL = "";
        if (string.IsNullOrEmpty(ids_funcoes))
        {
            SQL = @"select 
                         colaboradores_tbl.*
                          from colaboradores_tbl inner join funcoes_tbl fun on fun.id_funcoes = colaboradores_tbl.id_funcoes ";
            SQL += string.Format(" where data_hora_exclusao IS NULL AND data_rescisao IS NULL AND SITUACAO <> 'I' AND colaboradores_tbl.id_usuarios = {0} ", id_usuarios);
        }
        else
        {
            SQL = @"select 
                         colaboradores_tbl.*
                          from colaboradores_tbl inner join funcoes_tbl fun on fun.id_funcoes = colaboradores_tbl.id_funcoes ";
            SQL += string.Format(" where data_hora_exclusao IS NULL AND data_rescisao IS NULL AND SITUACAO <> 'I' AND colaboradores_tbl.id_usuarios = {0} AND fun.id_funcoes in ({1}) ", id_usuarios, ListaIds(ids_funcoes));
        }
		_retorno = SingleConnect.ExecuteQueryLivre(SQL);
		return _retorno;
	}
    /// <summary>
    /// Unlike dbGetColaboradorPratico, this applies the function IN filter whether or not
    /// ids_funcoes is empty.
    /// </summary>
    public static System.Data.DataTable dbGetColaboradorTeorico(string ids_funcoes, int id_usuarios)
        {
        DataTable _retorno = new DataTable();
        _retorno = SingleConnect.ExecuteQueryLivre(
         @"select 
                         colaboradores_tbl.*
                          from colaboradores_tbl inner join funcoes_tbl fun on fun.id_funcoes = colaboradores_tbl.id_funcoes " + string.Format(" where data_hora_exclusao IS NULL AND data_rescisao IS NULL AND SITUACAO <> 'I' AND colaboradores_tbl.id_usuarios = {0} AND fun.id_funcoes in ({1}) ", id_usuarios, ListaIds(ids_funcoes)));
        return _retorno;
    }

    /// <summary>
    /// Rewrites a comma-separated list as plain integers, so only integers and commas reach the
    /// SQL; for example " 3, 07 " becomes "3,7". Null or empty returns "". An empty item, as in
    /// "3,,7", or a non-number throws FormatException, and a value outside Int32 throws
    /// OverflowException.
    /// </summary>
    private static string ListaIds(string ids)
    {
        if (string.IsNullOrEmpty(ids))
            return "";
        string[] partes = ids.Split(',');
        for (int i = 0; i < partes.Length; i++)
            partes[i] = Int32.Parse(partes[i].Trim(), System.Globalization.CultureInfo.InvariantCulture).ToString(System.Globalization.CultureInfo.InvariantCulture);
        return string.Join(",", partes);
    }

	/// <summary>
	/// Static table name used by the instance commands and some queries; the static finders that
	/// name colaboradores_tbl directly do not read it.
	/// </summary>
	private static string _tabela = "colaboradores_tbl";		

    }
}
