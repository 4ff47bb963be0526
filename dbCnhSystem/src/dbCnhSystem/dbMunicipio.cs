/*
 * Reads and writes municipio rows through the name in _tabela, municipios_vw, while GetTableName
 * reports municipios_tbl to generic IDBClass callers. dbWrite unpacks five positional values,
 * including both date columns. dbWriteSinc then inserts under a new key or updates an existing row
 * with bound parameters. dbAtualizaDtSinc can later restamp data_sincronizacao with the server
 * clock. One further query returns the municipio linked to a given user.
 */
using System;
using System.Linq;
using System.Text;

using dbBase;
using System.Data;
namespace dbCnhSystem
{
    public class dbMunicipio : IDBClass 
    {
        /// <summary>
        /// Every statement in this class, the insert, update and delete included, targets this view
        /// name.
        /// </summary>
        private static String _tabela = "municipios_vw";

        #region IDBClass Members

        public System.Data.DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            // The id is formatted into the text; id 12 yields "select * from municipios_vw WHERE
            // id_municipios=12".
            return SingleConnect.ExecuteQueryLivre(String.Format("select * from " + _tabela + " WHERE id_municipios={0}", id));
        }


        public static System.Data.DataTable dbGetMunicipio()
        {
            DataTable dt = new DataTable();
            return SingleConnect.ExecuteQueryLivre("select * from " + _tabela);
        }

        public void dbDelete(int id_municipios)
        {
            SingleConnect.ExecuteCMDLivre(string.Format("delete from " + _tabela + " where id_municipios = {0}", id_municipios), true);
        }

        /// <summary>
        /// The timestamp is ignored; the call becomes the plain delete above.
        /// </summary>
        public void dbDelete(int id_exames, DateTime data_hora_exclusao)
        {
            dbDelete(id_exames);
        }


        /// <summary>
        /// Slots: 0 id, 1 municipio, 2 uf, 3 data_ultima_alteracao, 4 data_sincronizacao. The two
        /// date slots must hold boxed DateTime values; a null there throws on unboxing.
        /// </summary>
        public int dbWrite(object[] Args)
        {
            Int32 @ID_MUNICIPIOS = (Int32)Args[0];
            String @MUNICIPIO = (String)Args[1];
            String @UF = (String)Args[2];
            DateTime @DATA_ULTIMA_ALTERACAO = (DateTime)Args[3];
            DateTime @DATA_SINCRONIZACAO = (DateTime)Args[4];

            return dbWriteSinc(@ID_MUNICIPIOS, @MUNICIPIO, @UF, @DATA_ULTIMA_ALTERACAO, @DATA_SINCRONIZACAO, 'X');

        }

        /// <summary>
        /// Both dates are written exactly as the caller gives them, on insert and on update. Here
        /// data_sincronizacao is caller-supplied, while dbAtualizaDtSinc sets it from the server's
        /// current_timestamp.
        /// </summary>
        public int dbWriteSinc(Int32 @ID_MUNICIPIOS, String @MUNICIPIO, String @UF, DateTime @DATA_ULTIMA_ALTERACAO, DateTime @DATA_SINCRONIZACAO, char Acao)
        {
            StringBuilder sqlString;
            // Id 0 or Acao 'I' takes the insert branch with a key from GetUltId; otherwise the row
            // with this id is updated.
            if (@ID_MUNICIPIOS == 0 || Acao == 'I')
            {
                @ID_MUNICIPIOS = dbUtil.GetUltId(_tabela, "id_municipios");
                sqlString = new StringBuilder("INSERT INTO " + _tabela + " (id_municipios, municipio, uf, data_ultima_alteracao, data_sincronizacao)");
                sqlString.Append("VALUES (@id_municipios, @municipio, @uf, @data_ultima_alteracao, @data_sincronizacao)");
            }
            else
            {
                sqlString = new StringBuilder("UPDATE " + _tabela + " SET municipio =  @municipio, uf =  @uf, data_ultima_alteracao =  @data_ultima_alteracao, data_sincronizacao =  @data_sincronizacao");
                sqlString.Append(" WHERE id_municipios = @id_municipios");
            }


            // The statement is lower-cased, so its placeholders match the lower-case names passed
            // to AddParameter.
            var cmm = dbUtil.GetMyCommand(sqlString.ToString().ToLower());
            cmm.ChangeCommandType(System.Data.CommandType.Text);

            cmm.AddParameter("@id_municipios", MyDbTypes._int, @ID_MUNICIPIOS);
            cmm.AddParameter("@municipio", MyDbTypes._longvarchar, @MUNICIPIO);
            cmm.AddParameter("@uf", MyDbTypes._longvarchar, @UF);
            cmm.AddParameter("@data_ultima_alteracao", MyDbTypes._date, @DATA_ULTIMA_ALTERACAO);
            cmm.AddParameter("@data_sincronizacao", MyDbTypes._date, @DATA_SINCRONIZACAO);


            dbBase.SingleConnect.ExecuteCMDLivre(cmm.GetCommand(), true);
            // Returns the key used, new or existing.
            return ID_MUNICIPIOS;

        }


        public void dbAtualizaDtSinc(int id_municipios)
        {
            dbBase.SingleConnect.ExecuteCMDLivre(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_municipios = {0}", id_municipios), true);
        }

        #endregion
        #region IDBClass Members


        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_municipios";
        }

        public string GetTableName()
        {
            return "municipios_tbl";
        }

        #endregion

        public DataTable dbGetMunicipioByIdUsuario(int id_usuario)
        {
            DataTable dt = new DataTable();
            // Joins on usuarios_vw.id_municipios, giving the municipio row of that user. No rows
            // come back when the user is absent or points at no municipio.
            return SingleConnect.ExecuteQueryLivre(String.Format("select municipios_vw.* from municipios_vw inner join usuarios_vw on usuarios_vw.id_municipios = municipios_vw.id_municipios where usuarios_vw.id_usuarios = {0}", id_usuario));
        }
    }
}
