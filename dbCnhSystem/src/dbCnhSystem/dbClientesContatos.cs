/*
 * Maintains client contacts in clientes_contatos_tbl; each contact has a type, a value, an
 * optional additional value and a principal flag, and is tied to a client and a user. Read methods
 * return DataTables from SQL built with String.Format. Writes go from the positional dbWrite array
 * into dbWriteSinc, which chooses INSERT or UPDATE and binds parameters. A row is removed
 * physically or by stamping data_hora_exclusao, and dbLimpaPrincipais resets the principal flag
 * across all of a client's contacts.
 */
using System;
using System.Data;
using System.Data.Common;
using dbBase;
using Util;
namespace dbCnhSystem
{
    public class dbClientesContatos: IDBClass
	{



    public System.Data.DataTable dbGetByID(Int32 id)
        {
		DataTable _retorno = new DataTable();
		// Returns the contact with that key whether or not it is logically deleted.
		_retorno = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_clientes_contatos={0}", id));
		return _retorno;
	}
    /// <summary>
    /// Static; returns every row with no filter.
    /// </summary>
    public static System.Data.DataTable dbGetClientesContatos()
        {
        DataTable _retorno = new DataTable();
		_retorno = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
		return _retorno;
	}
    /// <summary>
    /// A null Tipo becomes empty, and its quotes are doubled before it goes into the literal. With
    /// an empty Tipo the test ''='' is true, so every contact of the client is returned; with "E"
    /// only rows of tipo 'E' are. Deleted rows are not filtered.
    /// </summary>
    public static DataTable dbGetContatoRelevante(int idClientes,string Tipo)
    {
        DataTable _Retorno = new DataTable();
        _Retorno = SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_clientes={0} and (tipo='{1}' or '{1}'='')", idClientes, (Tipo ?? "").Replace("'", "''")));
        return _Retorno;
    }

	/// <summary>
	/// Exclui efetivamente
	/// </summary>
	/// <param name="id_clientes_contatos"></param>
	public void dbDelete(Int32 id_clientes_contatos)
	{
		 // Removes the row outright; the two-argument overload only stamps data_hora_exclusao.
		 dbBase.SingleConnect.ExecuteCMDLivre(String.Format("delete from " + _tabela + " where id_clientes_contatos = {0}", id_clientes_contatos), true);
	}
    public void dbDelete(Int32 id_clientes_contatos,DateTime data_hora_exclusao)
    {
        // Logical delete stamped with the database's current_timestamp.
        dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_hora_exclusao = current_timestamp where id_clientes_contatos = {0}", id_clientes_contatos), true);
    }
    public void dbLimpaPrincipais(int id_clientes)
    {
        // Sets principal to 'N' on every contact of the client, logically deleted ones included,
        // since no exclusion filter is applied.
        dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set principal = 'N' where id_clientes = {0}", id_clientes), true);
    }
    /// <summary>
    /// Args holds, in order: key, client, user, type, value, additional value, principal flag,
    /// inclusion time. The type is read through ToString, so any non-null object such as a char is
    /// accepted. The string slots accept null, but null in the Int32 or DateTime slots throws.
    /// </summary>
    public int dbWrite(Object[] Args){
        Int32 ID_CLIENTES_CONTATOS = (Int32)Args[0];

        Int32 ID_CLIENTES = (Int32)Args[1];

        Int32 ID_USUARIOS = (Int32)Args[2];

        String TIPO = Args[3].ToString();

        String VALOR = (String)Args[4];

        String ValorAdicional = (String)Args[5];

        String Principal = (String)Args[6];
        
        DateTime DATA_HORA_INCLUSAO = (DateTime)Args[7];

        return dbWriteSinc(ID_CLIENTES_CONTATOS, ID_CLIENTES, ID_USUARIOS, TIPO, VALOR, DATA_HORA_INCLUSAO, 'X',ValorAdicional,Principal);
    }
    /// <summary>
    /// A key of 0 or Acao 'I' inserts under a key from dbUtil.GetUltId; anything else updates by
    /// key. The key used is returned.
    /// </summary>
    public int dbWriteSinc(Int32 ID_CLIENTES_CONTATOS, Int32 ID_CLIENTES, Int32 ID_USUARIOS, String TIPO, String VALOR, DateTime DATA_HORA_INCLUSAO, char Acao, string ValorAdicional, string Principal)
	{

		System.Text.StringBuilder strComm;
        if (ID_CLIENTES_CONTATOS == 0 || Acao == 'I')
        {
            ID_CLIENTES_CONTATOS = dbUtil.GetUltId(_tabela, "id_clientes_contatos");
            strComm = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_clientes_contatos, id_clientes, id_usuarios, tipo, valor, data_hora_inclusao,valor_adicional,principal)");
            strComm.Append("VALUES (@id_clientes_contatos, @id_clientes, @id_usuarios, @tipo, @valor, @data_hora_inclusao,@valor_adicional,@principal)");
        }
        else
        {
            strComm = new System.Text.StringBuilder("UPDATE " + _tabela + " SET id_clientes =  @id_clientes, id_usuarios =  @id_usuarios, tipo =  @tipo, valor =  @valor, data_hora_inclusao =  @data_hora_inclusao,valor_adicional=@valor_adicional,principal=@principal ");
            strComm.Append(" WHERE id_clientes_contatos = @id_clientes_contatos");
        }
		// The whole command is lowercased, parameter names included, so new parameters need
		// lowercase names.
		dbBase.IMyCommand myCmd = dbUtil.GetMyCommand(strComm.ToString().ToLower());
		myCmd.ChangeCommandType(CommandType.Text);
		myCmd.AddParameter("@id_clientes_contatos", dbBase.MyDbTypes.Int32, ID_CLIENTES_CONTATOS);
		myCmd.AddParameter("@id_clientes", dbBase.MyDbTypes.Int32, ID_CLIENTES);
		myCmd.AddParameter("@id_usuarios", dbBase.MyDbTypes.Int32, ID_USUARIOS);
		myCmd.AddParameter("@tipo", dbBase.MyDbTypes.Varchar, TIPO);
		myCmd.AddParameter("@valor", dbBase.MyDbTypes.Varchar, VALOR);
        myCmd.AddParameter("@data_hora_inclusao", dbBase.MyDbTypes.DateTime, DATA_HORA_INCLUSAO);
        // Only the additional value passes through Util.Util.PreparaNull; principal is bound with
        // the Char type from a string.
        myCmd.AddParameter("@valor_adicional", dbBase.MyDbTypes.Varchar,Util.Util.PreparaNull(ValorAdicional));
        myCmd.AddParameter("@principal", dbBase.MyDbTypes.Char, Principal);
		dbBase.SingleConnect.ExecuteCMDLivre(myCmd.GetCommand(), true);
		return ID_CLIENTES_CONTATOS;
	}
	/// <summary>
	/// Atualiza apenas a data de sincronizacao com o servidor
	/// </summary>
	/// <param name="id_clientes_contatos"></param>
	public void dbAtualizaDtSinc(Int32 id_clientes_contatos){
		 // Updates only data_sincronizacao and leaves the rest of the row as it is.
		 dbBase.SingleConnect.ExecuteCMDLivre(String.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_clientes_contatos = {0}", id_clientes_contatos), true);
	}

    /// <summary>
    /// Lists a client's live contacts sorted by principal descending, so rows whose flag sorts
    /// after 'N' come before those reset by dbLimpaPrincipais.
    /// </summary>
    public static System.Data.DataTable dbGetClientesByIdClientes(int id_clientes)
        {
        System.Data.DataTable _retorno = new System.Data.DataTable();
        _retorno = SingleConnect.ExecuteQueryLivre(
         @"select 
                          *
                          from clientes_contatos_tbl" + string.Format(" where  id_clientes={0} AND data_hora_exclusao IS NULL order by principal desc", id_clientes));
        return _retorno;
    }

    public String GetPkName()
    {
        return "id_clientes_contatos";
    }
    public String GetTableName()
    {
        // Returns the literal, which matches _tabela.
        return "clientes_contatos_tbl";
    }

    public String GetFieldExclusao()
    {
        return "data_hora_exclusao";
    }
	private static string _tabela = "clientes_contatos_tbl";		

    }
}
