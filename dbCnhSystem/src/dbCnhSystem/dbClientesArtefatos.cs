/*
 * Reads and writes rows of clientes_artefatos_tbl through dbBase.SingleConnect; each row holds a
 * byte payload and its extension for a client, user and document type. Lookups build SQL text with
 * String.Format and return a DataTable. dbWrite unpacks an object array by position and hands it
 * to dbWriteSinc, which chooses INSERT or UPDATE and binds parameters. A row is removed either
 * physically or logically by stamping data_hora_exclusao. The queries that test data_hora_exclusao
 * IS NULL hide logically deleted rows.
 */
using System;
using System.Data;
using System.Data.Common;
using dbBase;
using Util;
namespace dbCnhSystem
{
    /// <summary>
    /// Implements IDBClass; GetPkName, GetTableName and GetFieldExclusao report the key, table and
    /// logical-delete column.
    /// </summary>
    public class dbClientesArtefatos: IDBClass
	{



    /// <summary>
    /// Returns the row for that key, or an empty table when none matches; logically deleted rows
    /// are included because data_hora_exclusao is not checked.
    /// </summary>
    public System.Data.DataTable dbGetByID(Int32 id)
        {
		DataTable _retorno = new DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_clientes_artefatos={0}", id));
		return _retorno;
	}
    /// <summary>
    /// Returns every artifact of one document type across all clients and users, logically deleted
    /// rows included.
    /// </summary>
    public System.Data.DataTable dbGetByIDTiposDocumentos(Int32 id_tipos_documentos)
        {
        DataTable _retorno = new DataTable();
        _retorno = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0}", id_tipos_documentos));
        return _retorno;
    }
    /// <summary>
    /// Narrows to one document type, client and user, and drops rows whose data_hora_exclusao is
    /// set.
    /// </summary>
    public System.Data.DataTable dbGetByIDTiposDocumentosClientes(Int32 id_tipos_documentos,int id_cliente,int id_usuario)
        {
        DataTable _retorno = new DataTable();
        _retorno = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_tipos_documentos={0} AND id_clientes={1} AND id_usuarios={2} AND data_hora_exclusao IS NULL", id_tipos_documentos,id_cliente,id_usuario));
        return _retorno;
    }

    /// <summary>
    /// Static, so it needs no instance; returns the whole table with no filter.
    /// </summary>
    public static System.Data.DataTable dbGetClientesArtefatos()
        {
        DataTable _retorno = new DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
		return _retorno;
	}

	/// <summary>
	/// Exclui efetivamente
	/// </summary>
	/// <param name="id_clientes_artefatos"></param>
	public void dbDelete(Int32 id_clientes_artefatos)
	{
		 // Removes the row outright, unlike the two-argument overload, which only stamps
		 // data_hora_exclusao.
		 dbBase.SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_clientes_artefatos = {0}", id_clientes_artefatos), true);
	}
    /// <summary>
    /// Args must hold eight values in this order: key, client, user, content bytes, extension,
    /// inclusion time, exclusion time, document type. The Int32 and DateTime slots are unboxed, so
    /// null or a boxed value of another type there throws. Because the action passed is always 'X',
    /// only a key of 0 leads to an insert.
    /// </summary>
    public int dbWrite(Object[] Args){
        Int32 ID_CLIENTES_ARTEFATOS = (Int32)Args[0];

        Int32 ID_CLIENTES = (Int32)Args[1];

        Int32 ID_USUARIOS = (Int32)Args[2];

        Byte[] CONTEUDO = (Byte[])Args[3];

        String EXTENSAO = (String)Args[4];

        DateTime DATA_HORA_INCLUSAO = (DateTime)Args[5];

        DateTime DATA_HORA_EXCLUSAO = (DateTime)Args[6];

        Int32 ID_TIPOS_DOCUMENTOS = (Int32)Args[7];

        return dbWriteSinc(ID_CLIENTES_ARTEFATOS, ID_CLIENTES, ID_USUARIOS, CONTEUDO, EXTENSAO, DATA_HORA_INCLUSAO, DATA_HORA_EXCLUSAO, ID_TIPOS_DOCUMENTOS, 'X');
    }
	/// <summary>
	/// Inserts when the key is 0 or Acao is 'I', otherwise overwrites every column of the row with
	/// that key. Returns the key it used, which for an insert is the one from dbUtil.GetUltId.
	/// </summary>
	public int dbWriteSinc(Int32 ID_CLIENTES_ARTEFATOS, Int32 ID_CLIENTES, Int32 ID_USUARIOS, Byte[] CONTEUDO, String EXTENSAO, DateTime DATA_HORA_INCLUSAO, DateTime DATA_HORA_EXCLUSAO, Int32 ID_TIPOS_DOCUMENTOS, char Acao)
	{

		System.Text.StringBuilder strComm;
        if (ID_CLIENTES_ARTEFATOS == 0 || Acao == 'I')
        {
            // Replaces the passed key, so with Acao 'I' a nonzero key is discarded in favour of
            // the one from GetUltId.
            ID_CLIENTES_ARTEFATOS = dbUtil.GetUltId(_tabela, "id_clientes_artefatos");
            strComm = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_clientes_artefatos, id_clientes, id_usuarios, conteudo, extensao, data_hora_inclusao, data_hora_exclusao, id_tipos_documentos)");
            strComm.Append("VALUES (@id_clientes_artefatos, @id_clientes, @id_usuarios, @conteudo, @extensao, @data_hora_inclusao, @data_hora_exclusao, @id_tipos_documentos)");
        }
        else
        {
            strComm = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_clientes =  @id_clientes, id_usuarios =  @id_usuarios, conteudo =  @conteudo, extensao =  @extensao, data_hora_inclusao =  @data_hora_inclusao, data_hora_exclusao =  @data_hora_exclusao, id_tipos_documentos =  @id_tipos_documentos");
            strComm.Append(" WHERE id_clientes_artefatos = @id_clientes_artefatos");
        }
		// The whole statement is lowercased, parameter names included, so any parameter added
		// later needs a lowercase name to match its AddParameter call.
		dbBase.IMyCommand myCmd = dbUtil.GetMyCommand(strComm.ToString().ToLower());
		myCmd.ChangeCommandType(CommandType.Text);
		myCmd.AddParameter("@id_clientes_artefatos", dbBase.MyDbTypes.Int32, ID_CLIENTES_ARTEFATOS);
		myCmd.AddParameter("@id_clientes", dbBase.MyDbTypes.Int32, ID_CLIENTES);
		myCmd.AddParameter("@id_usuarios", dbBase.MyDbTypes.Int32, ID_USUARIOS);
		myCmd.AddParameter("@conteudo", dbBase.MyDbTypes.Blob, CONTEUDO);
		myCmd.AddParameter("@extensao", dbBase.MyDbTypes.Varchar, EXTENSAO);
		myCmd.AddParameter("@data_hora_inclusao", dbBase.MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
		// The exclusion time is the only value routed through Util.Util.PreparaNull before
		// binding.
		myCmd.AddParameter("@data_hora_exclusao", dbBase.MyDbTypes.DateTime, Util.Util.PreparaNull(DATA_HORA_EXCLUSAO));
		myCmd.AddParameter("@id_tipos_documentos", dbBase.MyDbTypes.Int32, ID_TIPOS_DOCUMENTOS);
		dbBase.SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
		return ID_CLIENTES_ARTEFATOS;
	}
	/// <summary>
	/// Atualiza apenas a data de sincronizacao com o servidor
	/// </summary>
	/// <param name="id_clientes_artefatos"></param>
	public void dbAtualizaDtSinc(Int32 id_clientes_artefatos){
		 // Touches only data_sincronizacao, set from the database clock, and leaves every other
		 // column of the row as it is.
		 dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_clientes_artefatos = {0}", id_clientes_artefatos), true);
	}

	public String GetPkName()
	{
		return "id_clientes_artefatos";
	}
	public String GetTableName()
	{
		return _tabela;
	}

    public void dbDelete(Int32 id,DateTime dtExclusao)
    {
        // Logical delete: dtExclusao is written as a quoted literal in yyyy-MM-dd H:m:s, where
        // hour, minute and second are unpadded (9:05:03 becomes 9:5:3). The row stays but drops
        // out of queries that require data_hora_exclusao IS NULL.
        dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_exclusao ='{0}' where id_clientes_artefatos = {1}", dtExclusao.ToString("yyyy-MM-dd H:m:s"), id), true);
    }

    /// <summary>
    /// Names the column that the two-argument dbDelete sets.
    /// </summary>
    public String GetFieldExclusao()
    {
        return "data_hora_exclusao";
    }
    /// <summary>
    /// Returns one client's live artifacts for one user, newest data_hora_inclusao first.
    /// </summary>
    public static System.Data.DataTable dbGetClientesByIdClientes(int id_clientes,int id_usuario)
        {
        System.Data.DataTable _retorno = new System.Data.DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre(
		 string.Format(@"select 
                          *
                          from clientes_artefatos_tbl where  id_clientes={0} and id_usuarios = {1} AND data_hora_exclusao IS NULL order by data_hora_inclusao desc",id_clientes,id_usuario));
		return _retorno;
    }
    /// <summary>
    /// Same as dbGetClientesByIdClientes, narrowed further to one document type.
    /// </summary>
    public static System.Data.DataTable dbGetClientesByIdClientesTpDoc(int id_clientes, int id_usuario,int id_tipos_documentos)
        {
        System.Data.DataTable _retorno = new System.Data.DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre(
		 string.Format(@"select 
                          *
                          from clientes_artefatos_tbl where  id_clientes={0} and id_usuarios = {1} and id_tipos_documentos = {2} AND data_hora_exclusao IS NULL order by data_hora_inclusao desc", id_clientes, id_usuario,id_tipos_documentos));
		return _retorno;
    }
    /// <summary>
    /// Example: (5, 1, 2) queries id_clientes=5 AND id_tipos_documentos NOT IN (1,2). Logically
    /// deleted rows are not filtered out here.
    /// </summary>
    public static DataTable dbGetByIdClientesExclusao(int id_clientes, params int[] artefatos)
        {
        DataTable _retorno = new DataTable();
        _retorno = SingleConnect.ExecuteQueryLivre(
         string.Format(@"
            SELECT * 
            FROM clientes_artefatos_tbl 
            WHERE id_clientes={0}
            AND id_tipos_documentos NOT IN ({1})", id_clientes,string.Join(",",artefatos)));
        return _retorno;
    }
    /// <summary>
    /// Returns the same rows as dbGetByIDTiposDocumentos, from a static entry point.
    /// </summary>
    public static System.Data.DataTable dbGetTipoDocumentosByIdTiposDocumentos(int id_Tipo_documentos)
        {
        System.Data.DataTable _retorno = new System.Data.DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre(
		 @"select 
                          *
                          from clientes_artefatos_tbl" + string.Format(" where  id_tipos_documentos={0}", id_Tipo_documentos));
		return _retorno;
    }

	/// <summary>
	/// Read by every instance method and the static queries that build SQL from it; the queries
	/// that spell out clientes_artefatos_tbl directly do not read it.
	/// </summary>
	private static string _tabela = "clientes_artefatos_tbl";		

    }
}
