/*
 * Reads and writes address rows in base_cep_tbl, each holding a code, street, district, number
 * range and municipality id. Lookups build SQL text directly, and string values pass through
 * EscapaTexto so their single quotes are doubled. dbWriteSinc instead sends its values as typed
 * parameters. dbWrite unpacks a positional argument array for the IDBClass contract and hands it
 * to dbWriteSinc, which inserts when the id is zero or the action is 'I' and updates otherwise.
 * Deletes remove the row: GetFieldExclusao reports no exclusion column, and the timed dbDelete
 * ignores its date.
 */
using BLBase;
using dbBase;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace dbCnhSystem
{
    public class dbBaseCep : IDBClass
    {
        /// <summary>
        /// Table name shared by most queries; the cod_municipios lookup writes it out literally
        /// instead.
        /// </summary>
        private static string _tabela = "base_cep_tbl";

        public DataTable dbGetByID(int id)
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_base_cep={0}", id));
        }

        public static DataTable dbGetByCep(string Cep)
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE cep='{0}'", EscapaTexto(Cep)));
        }

        public static DataTable dbGetByIdMunicipios(int IdMunicipios)
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre(string.Format("select * from " + _tabela + " WHERE id_municipios={0}", IdMunicipios));
        }

        /// <summary>
        /// Buscar endereços pelo código do municipio
        /// </summary>
        /// <param name="cod_municipio">Código do Municipio</param>
        /// <returns>Datatable com os valores do endereço</returns>
        public static DataTable dbGetByCodMunicipios(string cod_municipio)
        {
            DataTable dtb = new DataTable();
            // LIMIT 1 keeps only one of the rows sharing the municipality code, and with no ORDER
            // BY the database picks which one.
            return SingleConnect.ExecuteQueryLivre(String.Format(" SELECT * FROM base_cep_tbl WHERE cod_municipios='{0}' LIMIT 1", EscapaTexto(cod_municipio)));
        }

        /// <summary>
        /// Doubles each single quote so the text stays inside its SQL literal, e.g. D'Ávila becomes
        /// D''Ávila. Null stays null, which string.Format prints as empty, giving cep=''.
        /// </summary>
        private static string EscapaTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public static DataTable dbGetBaseCep()
        {
            DataTable dtb = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        public void dbDelete(int id_base_cep)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_base_cep = {0}", id_base_cep), true);
        }

        public int dbWrite(object[] Args)
        {
            // Args order is id, code, street, district, start number, end number, municipality id.
            // A wrong type throws InvalidCastException, and null in an int slot throws
            // NullReferenceException on unboxing.
            int ID_BASE_CEP = (Int32)Args[0];
            string CEP = (String)Args[1];
            string ENDERECO = (String)Args[2];
            string BAIRRO = (String)Args[3];
            int FAIXA_NUMERO_INI = (Int32)Args[4];
            int FAIXA_NUMERO_FIN = (Int32)Args[5];
            int IdMunicipios = (Int32)Args[6];

            // 'X' is not 'I', so this path inserts only when the id is 0 and updates otherwise.
            return dbWriteSinc(ID_BASE_CEP, CEP, ENDERECO, BAIRRO, FAIXA_NUMERO_INI, FAIXA_NUMERO_FIN, 'X',IdMunicipios);
        }

        public int dbWriteSinc(int ID_BASE_CEP, string CEP, string ENDERECO, string BAIRRO, int FAIXA_NUMERO_INI, int FAIXA_NUMERO_FIN, char Acao, int IdMunicipios)
        {
            StringBuilder strSQL = null;

            if (ID_BASE_CEP == 0 || Acao == 'I')
            {//INSERT
                // A new row gets its id from dbUtil.GetUltId on this table's key column before the
                // insert, and that id is what the method returns.
                ID_BASE_CEP = dbUtil.GetUltId(_tabela, "id_base_cep");
                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_base_cep, cep, endereco, bairro, faixa_numero_ini, faixa_numero_fin,id_municipios)");
                strSQL.Append("VALUES (@id_base_cep, @cep, @endereco, @bairro, @faixa_numero_ini, @faixa_numero_fin,@id_municipios)");
            }
            else
            {
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET cep =  @cep, endereco =  @endereco, bairro =  @bairro, faixa_numero_ini =  @faixa_numero_ini, faixa_numero_fin =  @faixa_numero_fin,id_municipios=@id_municipios");
                strSQL.Append(" WHERE id_base_cep = @id_base_cep");
            }

            // The whole SQL text is lowercased, so the placeholder names must be lowercase to
            // match the AddParameter names below. Only names and keywords are in the text; the
            // values travel as parameters.
            IMyCommand MyQry = dbUtil.GetMyCommand(strSQL.ToString().ToLower());

            MyQry.ChangeCommandType(CommandType.Text);
            MyQry.AddParameter("@id_base_cep", MyDbTypes.Int32, ID_BASE_CEP);
            MyQry.AddParameter("@cep", MyDbTypes.String, CEP);
            MyQry.AddParameter("@endereco", MyDbTypes.String, ENDERECO);
            MyQry.AddParameter("@bairro", MyDbTypes.String, BAIRRO);
            // The number range goes through Util.Util.PreparaNull, while the other values are
            // passed as given.
            MyQry.AddParameter("@faixa_numero_ini", MyDbTypes.Int32, Util.Util.PreparaNull(FAIXA_NUMERO_INI));
            MyQry.AddParameter("@faixa_numero_fin", MyDbTypes.Int32, Util.Util.PreparaNull(FAIXA_NUMERO_FIN));
            MyQry.AddParameter("@id_municipios", MyDbTypes.Int32, IdMunicipios);


            SingleConnect.ExecuteCMDLivre(MyQry.GetCommand(), true);
            // For an update the caller's id comes back unchanged; whether a row matched is not
            // checked.
            return ID_BASE_CEP;
        }

        public void dbAtualizaDtSinc(int id_base_cep)
        {
            // Stamps the row with the database server's clock, not the client's.
            SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_base_cep = {0}", id_base_cep), true);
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
        /// The exclusion date is not stored; the single-argument dbDelete removes the row outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            this.dbDelete(id);
        }
    }
}
