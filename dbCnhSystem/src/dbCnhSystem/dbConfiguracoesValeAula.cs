/*
 * Keeps print-layout settings in configuracoes_vale_aula_tbl, each row holding margins, spacing,
 * size, font size, a user id, a one-character tipo and an imprime_cabecalho flag. Readers fetch by
 * key, by user, by user and tipo, or the whole table. Writes go through dbWrite, which unpacks a
 * positional array, and dbWriteSinc, which chooses INSERT or UPDATE. Every statement is built as
 * text, bound through dbUtil.GetMyCommand and run by SingleConnect, and deletion is always
 * physical because the timed overload forwards to the plain one.
 */
using System;
using System.Data;
using System.Text;
using dbBase;

namespace dbCnhSystem
{
    public class dbConfiguracoesValeAula : IDBClass
    {
        #region IDBClass Members

        /// <summary>
        /// Table name used by every statement and by GetTableName; it is static so the static
        /// readers can use it.
        /// </summary>
        static string _tabela = "configuracoes_vale_aula_tbl";

        /// <summary>
        /// Fetches one row by key; the format text has no placeholder, so id is sent only as the
        /// bound parameter.
        /// </summary>
        public DataTable dbGetByID(int id)
        {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("select * from " + _tabela + " WHERE id_configuracoes_vale_aula = @id_configuracoes_vale_aula",
                id).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_configuracoes_vale_aula", MyDbTypes.Integer, id);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Returns all rows of one user, whatever their tipo.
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
        /// Narrows the per-user lookup to a single tipo character; both values travel as bound
        /// parameters, and ToLower touches only the SQL text, not the char.
        /// </summary>
        public static DataTable dbGetByIDUsuariosTipo(int id_usuarios, char TpValeAula)
        {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand((@"select * from " + _tabela + @" WHERE id_usuarios = @id_usuarios and tipo=@tipo").ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_usuarios", MyDbTypes.Integer, id_usuarios);
            objCmd.AddParameter("@tipo", MyDbTypes.Char, TpValeAula);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Loads the whole table with no filter.
        /// </summary>
        public static DataTable dbGetConfiguracoesValeAula() {
            DataTable dt = new DataTable();
            IMyCommand objCmd = dbUtil.GetMyCommand(("select * from " + _tabela).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            dt = SingleConnect.ExecuteQueryLivre(objCmd.GetCommand());
            return dt;
        }

        /// <summary>
        /// Physically deletes the row with this key.
        /// </summary>
        public void dbDelete(int id_configuracoes_vale_aula) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("delete from " + _tabela + " where id_configuracoes_vale_aula = @id_configuracoes_vale_aula",
                id_configuracoes_vale_aula).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("id_configuracoes_vale_aula", MyDbTypes.Integer, id_configuracoes_vale_aula);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        /// <summary>
        /// Index 12 is the tipo and must be a boxed char: the string "A" there throws
        /// InvalidCastException, as does a boxed double in any float slot. Index 13 is the
        /// imprime_cabecalho string, and the order of all fourteen slots must match the casts
        /// below.
        /// </summary>
        public int dbWrite(object[] Args) {
            int IDConfiguracoesValeAula = (int)Args[0];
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
            char TpValeAula = (char)Args[12];
            string ImprimeCabecalho = (string)Args[13];
            // In dbWriteSinc's list, Acao and TpValeAula are both char and adjacent, so swapping
            // them would still compile; 'X' must come first.
            return dbWriteSinc(IDConfiguracoesValeAula, MargemSuperior, MargemInferior, MargemDireita, MargemEsquerda, QtdeItensLinha, EspacoHorizontal, EspacoVertical, Largura, Altura, TamanhoFonte, IDUsuarios, 'X', TpValeAula, ImprimeCabecalho);
        }

        /// <summary>
        /// Writes one settings row and returns its key. Key 0 or Acao 'I' inserts under a key from
        /// dbUtil.GetUltId. Any other key with 'X' updates that row: key 9 updates row 9, while key
        /// 9 with 'I' inserts a new row and drops the 9.
        /// </summary>
        public int dbWriteSinc(int IDConfiguracoesValeAula, float MargemSuperior, float MargemInferior, float MargemDireita, float MargemEsquerda, int QtdeItensLinha, float EspacoHorizontal, float EspacoVertical, float Largura, float Altura, int TamanhoFonte, int IDUsuarios, char Acao, char TpValeAula, string ImprimeCabecalho)
        {
            StringBuilder strSQL;
            
            if (IDConfiguracoesValeAula == 0 || Acao == 'I')
            {
                // Replaces the caller's key, so the value returned is the one the insert used.
                IDConfiguracoesValeAula = dbBase.dbUtil.GetUltId(_tabela, "id_configuracoes_vale_aula");
                strSQL = new StringBuilder("INSERT INTO " + _tabela + " (id_configuracoes_vale_aula, margem_superior, margem_inferior, margem_direita, margem_esquerda, qtde_itens_linha, espaco_horizontal, espaco_vertical, largura, altura, tamanho_fonte, id_usuarios, tipo, imprime_cabecalho)");
                strSQL.Append("VALUES (@id_configuracoes_vale_aula, @margem_superior, @margem_inferior, @margem_direita, @margem_esquerda, @qtde_itens_linha, @espaco_horizontal, @espaco_vertical, @largura, @altura, @tamanho_fonte, @id_usuarios, @tipo, @imprime_cabecalho)");
            }
            else
            {
                // The update sets tipo and every measurement together, so a caller changing one
                // field must pass the current values of the rest.
                strSQL = new StringBuilder("UPDATE " + _tabela + " SET margem_superior =  @margem_superior, margem_inferior =  @margem_inferior, margem_direita =  @margem_direita, margem_esquerda =  @margem_esquerda, qtde_itens_linha =  @qtde_itens_linha, espaco_horizontal =  @espaco_horizontal, espaco_vertical =  @espaco_vertical, largura =  @largura, altura =  @altura, tamanho_fonte =  @tamanho_fonte, id_usuarios =  @id_usuarios, tipo = @tipo, imprime_cabecalho = @imprime_cabecalho");
                strSQL.Append(" WHERE id_configuracoes_vale_aula = @id_configuracoes_vale_aula");
            }

            // Lower-casing keeps the statement valid because every parameter name bound below is
            // lowercase.
            IMyCommand objCmd = dbUtil.GetMyCommand(strSQL.ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@id_configuracoes_vale_aula", MyDbTypes.Integer, IDConfiguracoesValeAula);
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
            // tipo is bound from a char and imprime_cabecalho below from a string, both as
            // MyDbTypes.Char.
            objCmd.AddParameter("@tipo", MyDbTypes.Char, TpValeAula);
            objCmd.AddParameter("@imprime_cabecalho", MyDbTypes.Char, ImprimeCabecalho);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
            return IDConfiguracoesValeAula;
        }

        /// <summary>
        /// Sets data_sincronizacao to the database's current_timestamp for the row with this key.
        /// </summary>
        public void dbAtualizaDtSinc(int IDConfiguracoesValeAula) {
            IMyCommand objCmd = dbUtil.GetMyCommand(string.Format("update " + _tabela + " set data_sincronizacao = current_timestamp where id_configuracoes_vale_aula = @id_configuracoes_vale_aula",
                IDConfiguracoesValeAula).ToString().ToLower());
            objCmd.ChangeCommandType(CommandType.Text);
            objCmd.AddParameter("@id_configuracoes_vale_aula", MyDbTypes.Integer, IDConfiguracoesValeAula);
            SingleConnect.ExecuteCMDLivre(objCmd.GetCommand(), true);
        }

        public string GetFieldExclusao()
        {
            return string.Empty;
        }

        public string GetPkName()
        {
            return "id_configuracoes_vale_aula";
        }

        public string GetTableName()
        {
            return _tabela;
        }

        /// <summary>
        /// dtExclusao is not used; the row is removed outright.
        /// </summary>
        public void dbDelete(int id, DateTime dtExclusao)
        {
            dbDelete(id);
        }
        #endregion
    }
}
