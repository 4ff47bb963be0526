/*
 * Stores print-layout settings in configuracoes_recibo_tbl: four margins, items per line,
 * horizontal and vertical spacing, width, height, font size, a user id and the imprime_cabecalho
 * and papel_timbrado flags. Lookups and writes build SQL text, bind parameters through
 * dbUtil.GetMyCommand and run it via SingleConnect. dbWrite unpacks an object array and delegates
 * to dbWriteSinc, which inserts or updates by key. Both dbDelete overloads remove the row
 * outright.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbConfiguracoesRecibo : IDBClass
    {
        #region IDBClass Members

        /// <summary>
        /// Table name used by every statement and by GetTableName; it is static so the static
        /// readers can use it.
        /// </summary>
        static string _tabela = "configuracoes_recibo_tbl";

        /// <summary>
        /// Fetches one settings row by key; the format call has no placeholder, so id is sent only
        /// as the parameter.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("select * from " + _tabela + " WHERE id_configuracoes_recibo = @id_configuracoes_recibo",
                id).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_configuracoes_recibo", MyDbTypes.Integer, id);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Returns every row with this user id; nothing in this class limits a user to one row.
        /// </summary>
        public static DataTable dbGetByIDUsuarios(int id_usuarios)
        {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand((@"select * from " + _tabela + @" WHERE id_usuarios = @id_usuarios").ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_usuarios", MyDbTypes.Integer, id_usuarios);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Loads every settings row, unfiltered.
        /// </summary>
        public static DataTable dbGetConfiguracoesRecibo() {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(("select * from " + _tabela).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Hard delete by key; the timed overload below also ends up here.
        /// </summary>
        public void dbDelete(int id_configuracoes_recibo) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("delete from " + _tabela + " where id_configuracoes_recibo = @id_configuracoes_recibo",
                id_configuracoes_recibo).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_configuracoes_recibo", MyDbTypes.Integer, id_configuracoes_recibo);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// Index 0 is the key, 1 to 4 the margins, 5 items per line, 6 and 7 the spacings, 8 and 9
        /// width and height, 10 font size, 11 user, and 12 and 13 the imprime_cabecalho and
        /// papel_timbrado strings. Float slots need boxed floats: a boxed double 2.5 throws
        /// InvalidCastException, while 2.5f works.
        /// </summary>
        public int dbWrite(object[] Args) {
            int IDConfiguracoesRecibo = (int)Args[0];
            float MargemSuperior = (float)Args[1];
            float MargemInferior = (float)Args[2];
            float MargemDireita = (float)Args[3];
            float MargemEsquerda = (float)Args[4];
            int QtdeItensLinha = (int)Args[5];
            float EspacoHorizontal = (float)Args[6];
            float EspacoVertical = (float)Args[7];
            float Largura = (float)Args[8];
            float Altura = (float)Args[9];
            int TamanhoFonte = (int)Args[10];
            int IDUsuarios = (int)Args[11];
            string ImprimeCabecalho = (string)Args[12];
            string PapelTimbrado = (string)Args[13];
            // Passing 'X' leaves the insert-or-update choice to the key alone.
            return dbWriteSinc(IDConfiguracoesRecibo, MargemSuperior, MargemInferior, MargemDireita, MargemEsquerda, QtdeItensLinha, EspacoHorizontal, EspacoVertical, Largura, Altura, TamanhoFonte, IDUsuarios, 'X', ImprimeCabecalho, PapelTimbrado);
        }

        /// <summary>
        /// Inserts when the key is 0 or Acao is 'I', otherwise updates the row with that key, and
        /// returns the key written. Example: key 0 inserts under a key from dbUtil.GetUltId, and
        /// key 4 updates row 4.
        /// </summary>
        public int dbWriteSinc(int IDConfiguracoesRecibo, float MargemSuperior, float MargemInferior, float MargemDireita, float MargemEsquerda, int QtdeItensLinha, float EspacoHorizontal, float EspacoVertical, float Largura, float Altura, int TamanhoFonte, int IDUsuarios, char Acao, string ImprimeCabecalho, string PapelTimbrado)
        {
            StringBuilder strSQL;
            
            if (IDConfiguracoesRecibo == 0 || Acao == 'I')
            {
                // The caller's key is replaced here, which is why the return value must be read to
                // learn the new row's key.
                IDConfiguracoesRecibo = dbBase.dbUtil.GetUltId(_tabela, "id_configuracoes_recibo");
                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_configuracoes_recibo, margem_superior, margem_inferior, margem_direita, margem_esquerda, qtde_itens_linha, espaco_horizontal, espaco_vertical, largura, altura, tamanho_fonte, id_usuarios, imprime_cabecalho, papel_timbrado)");
                strSQL.Append("VALUES (@id_configuracoes_recibo, @margem_superior, @margem_inferior, @margem_direita, @margem_esquerda, @qtde_itens_linha, @espaco_horizontal, @espaco_vertical, @largura, @altura, @tamanho_fonte, @id_usuarios, @imprime_cabecalho, @papel_timbrado)");
            }
            else
            {
                // Every setting column, id_usuarios included, is rewritten together, so changing
                // one value needs the current values read first, for example through dbGetByID.
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET margem_superior =  @margem_superior, margem_inferior =  @margem_inferior, margem_direita =  @margem_direita, margem_esquerda =  @margem_esquerda, qtde_itens_linha =  @qtde_itens_linha, espaco_horizontal =  @espaco_horizontal, espaco_vertical =  @espaco_vertical, largura =  @largura, altura =  @altura, tamanho_fonte =  @tamanho_fonte, id_usuarios =  @id_usuarios, imprime_cabecalho = @imprime_cabecalho, papel_timbrado = @papel_timbrado");
                strSQL.Append(" WHERE id_configuracoes_recibo = @id_configuracoes_recibo");
            }

            // The statement is lower-cased before binding; the parameter names below are already
            // lowercase, so they still match.
            IMyCommand objCmd = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@id_configuracoes_recibo", MyDbTypes.Integer, IDConfiguracoesRecibo);
            // Measurements are bound as MyDbTypes.Float from their float values, and counts and
            // sizes below as MyDbTypes.Integer.
            objCmd.AddParameter("@margem_superior", MyDbTypes.Float, MargemSuperior);
            objCmd.AddParameter("@margem_inferior", MyDbTypes.Float, MargemInferior);
            objCmd.AddParameter("@margem_direita", MyDbTypes.Float, MargemDireita);
            objCmd.AddParameter("@margem_esquerda", MyDbTypes.Float, MargemEsquerda);
            objCmd.AddParameter("@qtde_itens_linha", MyDbTypes.Integer, QtdeItensLinha);
            objCmd.AddParameter("@espaco_horizontal", MyDbTypes.Float, EspacoHorizontal);
            objCmd.AddParameter("@espaco_vertical", MyDbTypes.Float, EspacoVertical);
            objCmd.AddParameter("@largura", MyDbTypes.Float, Largura);
            objCmd.AddParameter("@altura", MyDbTypes.Float, Altura);
            objCmd.AddParameter("@tamanho_fonte", MyDbTypes.Integer, TamanhoFonte);
            objCmd.AddParameter("@id_usuarios", MyDbTypes.Integer, IDUsuarios);
            // Both string flags are bound as MyDbTypes.Char.
            objCmd.AddParameter("@imprime_cabecalho", MyDbTypes.Char, ImprimeCabecalho);
            objCmd.AddParameter("@papel_timbrado", MyDbTypes.Char, PapelTimbrado);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
            return IDConfiguracoesRecibo;
        }

        /// <summary>
        /// Sets data_sincronizacao from the database server's clock for the row with this key.
        /// </summary>
        public void dbAtualizaDtSinc(int IDConfiguracoesRecibo) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_configuracoes_recibo = @id_configuracoes_recibo",
                IDConfiguracoesRecibo).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@id_configuracoes_recibo", MyDbTypes.Integer, IDConfiguracoesRecibo);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_configuracoes_recibo";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// dtExclusao is ignored; the row is deleted outright through the one-argument overload.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
        #endregion
    }
}
