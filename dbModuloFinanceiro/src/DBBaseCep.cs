/*
 * Reads and writes rows of base_cep_tbl, where each row pairs a CEP with a street, a
 * neighbourhood, a house-number range and a municipality id. Lookups build their SQL text directly
 * and return the DataTable from SingleConnect.ExecuteQueryLivre. Writes go through dbWrite or
 * dbWriteSinc, which build one parameterized INSERT or UPDATE and return the row's key.
 * GetFieldExclusao returns an empty name, and both dbDelete overloads remove the row outright.
 */
using System.Data;
using dbBase;
using Util;

namespace dbModuloFinanceiro
{
    public class dbBaseCep : IDBClass
    {
        private static string _tabela = "base_cep_tbl";

        /// <summary>
        /// Returns an empty table when no row has this id_base_cep.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_base_cep={0}", id));
            return ret;
        }

        public static DataTable dbGetByCep(string Cep)
        {
            DataTable ret = new DataTable();
            // Each single quote is doubled, so a quote inside the CEP stays part of the quoted
            // literal. A null Cep is formatted by string.Format as an empty string, so the query
            // then compares cep with ''.
            string cepSeguro = Cep == null ? null : Cep.Replace("'", "''");
            ret = SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE cep='{0}'", cepSeguro));
            return ret;
        }

        public static DataTable dbGetBaseCep()
        {
            DataTable ret = new DataTable();
            ret = SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
            return ret;
        }

        public void dbDelete(int id_base_cep)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_base_cep = {0}", id_base_cep), true);
        }

        /// <summary>
        /// Args must hold, in this order, id, CEP, street, neighbourhood, the start and end of the
        /// number range, and the municipality id. Each must be boxed as exactly int or string,
        /// because an unboxing cast to any other type throws InvalidCastException. Passing 'X' as
        /// Acao leaves the choice between insert and update to the id alone.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            int ID_BASE_CEP =  (int) Args[0];
            string CEP = (string) Args[1];
            string ENDERECO = (string) Args[2];
            string BAIRRO = (string) Args[3];
            int FAIXA_NUMERO_INI = (int) Args[4];
            int FAIXA_NUMERO_FIN = (int) Args[5];
            int IdMunicipios = (int)Args[6];
            return dbWriteSinc(ID_BASE_CEP, CEP, ENDERECO, BAIRRO, FAIXA_NUMERO_INI, FAIXA_NUMERO_FIN, 'X', IdMunicipios);
        }

        public int dbWriteSinc(int ID_BASE_CEP, string CEP, string ENDERECO, string BAIRRO, int FAIXA_NUMERO_INI, int FAIXA_NUMERO_FIN,char Acao, int IdMunicipios)
        {
            System.Text.StringBuilder Sql;
            // Example: id 0 with any Acao, or any id with Acao 'I', takes a fresh key from
            // dbUtil.GetUltId and inserts. Id 15 with 'X' updates row 15 and returns 15.
            if (ID_BASE_CEP == 0 || Acao == 'I')
            {
                ID_BASE_CEP = dbUtil.GetUltId(_tabela, "id_base_cep");
                Sql = new System.Text.StringBuilder("INSERT INTO " + _tabela + " (id_base_cep, cep, endereco, bairro, faixa_numero_ini, faixa_numero_fin,id_municipios)");
                Sql.Append("VALUES (@id_base_cep, @cep, @endereco, @bairro, @faixa_numero_ini, @faixa_numero_fin,@id_municipios)");
            }
            else
            {
                Sql = new System.Text.StringBuilder("UPDATE " + _tabela + " SET cep =  @cep, endereco =  @endereco, bairro =  @bairro, faixa_numero_ini =  @faixa_numero_ini, faixa_numero_fin =  @faixa_numero_fin,id_municipios=@id_municipios");
                Sql.Append(" WHERE id_base_cep = @id_base_cep");
            }
            // The whole statement is lower-cased; the parameter names added below are already
            // lowercase, so they still match the placeholders.
            IMyCommand myCommand = dbUtil.GetMyCommand(Sql.ToString().ToLower());

            myCommand.ChangeCommandType(CommandType.Text);

            myCommand.AddParameter("@id_base_cep", MyDbTypes.Int, ID_BASE_CEP);
            myCommand.AddParameter("@cep", MyDbTypes.Text, CEP);
            myCommand.AddParameter("@endereco", MyDbTypes.Text, ENDERECO);
            myCommand.AddParameter("@bairro", MyDbTypes.Text, BAIRRO);
            myCommand.AddParameter("@faixa_numero_ini", MyDbTypes.Int, Util.Util.PreparaNull(FAIXA_NUMERO_INI));
            myCommand.AddParameter("@faixa_numero_fin", MyDbTypes.Int, Util.Util.PreparaNull(FAIXA_NUMERO_FIN));
            myCommand.AddParameter("@id_municipios", MyDbTypes.Int, IdMunicipios);

            SingleConnect.ExecuteCMDLivre(myCommand.GetCommand(), true);
            return ID_BASE_CEP;
        }

        /// <summary>
        /// Stamps data_sincronizacao on one row with the database's current_timestamp.
        /// </summary>
        public void dbAtualizaDtSinc(int id_base_cep)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_base_cep = {0}",id_base_cep), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_base_cep";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// The date is not used: the row is removed outright.
        /// </summary>
        public void dbDelete(int id, System.DateTime dtExclusao)
        {
            dbDelete(id);
        }

    }
}
