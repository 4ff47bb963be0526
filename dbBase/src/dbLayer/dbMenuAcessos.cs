/*
 * Reads and writes menu access rows, which hold the include, alter, delete and print flags,
 * start-screen flag, order and parent for one owner, either an operator or a profile. The
 * constructor fixes which kind of owner the instance serves as a one-letter code. All the read
 * queries, plus dbwrite and delete, send that code, so an instance only sees and changes rows of
 * its own kind. Reads join the access view to menu_sistemas_vw and return DataTables through
 * SingleConnect. Writes call stored procedures through IMyCommand.
 */
using System;
using System.Data;
using dbBase;

namespace dbLayer
{
    public class dbMenuAcessos
    {
        /// <summary>
        /// Name of the view that holds the access rows for both owner kinds; it is set once in the
        /// constructor.
        /// </summary>
        private string _Vw;
        /// <summary>
        /// One-letter owner code, "O" for operator or "P" for profile, matched against the view's
        /// tipo column in most queries and sent to the procedures.
        /// </summary>
        private string _Tp;

        public dbMenuAcessos(string Tipo)
        {
            // The check is an exact, case-sensitive match, so "operador" or "perfil" in lower case
            // throws here and no code is assigned.
            if (Tipo != "Operador" && Tipo != "Perfil")
                throw new ArgumentException("O tipo deve ser operador ou perfil");

            if (Tipo == "Operador")
                _Tp = "O";
            else
                _Tp = "P";

            _Vw = "menu_acessos_vw";
        }

        /// <summary>
        /// Returns the rows whose menu item tipo is 'tab' for this owner, ordered by ordem. Unlike
        /// the other readers, it takes nome_item straight from the menu view instead of aliasing
        /// descricao, and it has no parametro column.
        /// </summary>
        public DataTable dbGetListByIdOper(Int32 id_oper)
        {
            DataTable dtd = new DataTable();
            string sql = "select ";
            sql += "oper.id_pk,";
            sql += "oper.id_menu_sistemas,";
            sql += "oper.id_proprietario,";
            sql += "oper.incluir,";
            sql += "oper.alterar,";
            sql += "oper.excluir,";
            sql += "oper.imprimir,";
            sql += "oper.tela_inicial,";
            sql += "oper.ordem,";
            sql += "oper.id_pai id_pai,";
            sql += "menu.nome_item,";
            sql += "oper.data_ultima_alteracao,";
            sql += "oper.data_sincronizacao,  ";
            sql += "menu.imagem, ";
            sql += "menu.funcao, ";
            sql += "menu.tipo ";
            sql += "from  " + _Vw + " oper ";
            sql += "inner join menu_sistemas_vw menu on menu.id_menu_sistemas = oper.id_menu_sistemas ";
            // The owner id goes through the {0} placeholder at the Format call below, while the
            // type code is spliced into the text directly.
            sql += "where oper.id_proprietario ={0} ";
            sql += "and menu.tipo='tab' ";
            sql += "and oper.Tipo='" + _Tp + "' ";
            sql += "order by oper.ordem ";
            sql = string.Format(sql, id_oper);
            dtd = SingleConnect.ExecuteQueryLivre(sql);
            return dtd;
        }

        /// <summary>
        /// Same shape as dbGetListByIdOper but limited to menu items of tipo 'tbs'. It exposes
        /// descricao as nome_item and adds parametro, so callers read the same column names from
        /// both.
        /// </summary>
        public DataTable dbGetListByIdOperSystema(Int32 id_oper)
        {
            DataTable dtd = new DataTable();
            string sql = "select " +
                         " menu_acessos_vw.id_pk," +
                         "menu_acessos_vw.id_menu_sistemas," +
                         "menu_acessos_vw.id_proprietario,  " +
                         "menu_acessos_vw.incluir," +
                         "menu_acessos_vw.alterar," +
                         "menu_acessos_vw.excluir," +
                         "menu_acessos_vw.imprimir," +
                         " menu_acessos_vw.tela_inicial," +
                         "menu_acessos_vw.ordem, " +
                         "menu_acessos_vw.id_pai id_pai," +
                         "menu_sistemas_vw.descricao nome_item," +
                         "menu_acessos_vw.data_ultima_alteracao," +
                         "menu_acessos_vw.data_sincronizacao," +
                         "menu_sistemas_vw.imagem," +
                         "funcao," +
                         "menu_sistemas_vw.tipo," +
                         "menu_sistemas_vw.parametro " +
                         "from  " + _Vw + " " +
                         "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = menu_acessos_vw.id_menu_sistemas " +
                         "where id_proprietario ={0} and menu_sistemas_vw.tipo='tbs' and menu_acessos_vw.tipo='{1}' order by menu_acessos_vw.ordem";
            // Example: id_oper 7 on a profile instance gives "where id_proprietario =7 ...
            // menu_acessos_vw.tipo='P'".
            sql = string.Format(sql, id_oper, _Tp);
            dtd = SingleConnect.ExecuteQueryLivre(sql);

            return dtd;
        }

        /// <summary>
        /// Looks up one access row by its id_pk. A row that belongs to the other owner kind returns
        /// an empty table, because the tipo filter still applies.
        /// </summary>
        public DataTable GetById(Int32 id_menu_acessos)
        {
            DataTable dtd = new DataTable();
            string sql = "select " +
                         "menu_acessos_vw.id_pk,menu_acessos_vw.id_menu_sistemas," +
                         " menu_acessos_vw.id_proprietario,  " +
                         "menu_acessos_vw.incluir, " +
                         " menu_acessos_vw.alterar,  " +
                         "menu_acessos_vw.excluir,  " +
                         "menu_acessos_vw.imprimir,  " +
                         "menu_acessos_vw.tela_inicial,  menu_acessos_vw.ordem, " +
                         "menu_acessos_vw.id_pai id_pai,menu_sistemas_vw.descricao nome_item,menu_acessos_vw.data_ultima_alteracao,menu_acessos_vw.data_sincronizacao,menu_sistemas_vw.imagem,funcao,menu_sistemas_vw.tipo,menu_sistemas_vw.parametro " +
                         "from  " + _Vw + " " +
                         "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = menu_acessos_vw.id_menu_sistemas " +
                         "where id_pk ={0} and menu_acessos_vw.tipo='{1}'";
            sql = string.Format(sql, id_menu_acessos, _Tp);
            dtd = SingleConnect.ExecuteQueryLivre(sql);
            return dtd;
        }

        /// <summary>
        /// Returns the access row, if any, that links one owner to one menu item. An empty table
        /// means that owner has no entry for the item.
        /// </summary>
        public DataTable GetByIdOperAndIdMenuProgr(Int32 id_oper, int id_menu_programa)
        {
            DataTable dtd = new DataTable();
            string sql = "select " +
                         "menu_acessos_vw.id_pk,menu_acessos_vw.id_menu_sistemas," +
                         "menu_acessos_vw.id_proprietario,  " +
                         "menu_acessos_vw.incluir,  " +
                         "menu_acessos_vw.alterar,  " +
                         "menu_acessos_vw.excluir,  " +
                         "menu_acessos_vw.imprimir, " +
                         "menu_acessos_vw.tela_inicial,  menu_acessos_vw.ordem, " +
                         "menu_acessos_vw.id_pai id_pai,menu_sistemas_vw.descricao nome_item,menu_acessos_vw.data_ultima_alteracao,menu_acessos_vw.data_sincronizacao,menu_sistemas_vw.imagem,funcao,menu_sistemas_vw.tipo,menu_sistemas_vw.parametro " +
                         "from  " + _Vw + " " +
                         "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = menu_acessos_vw.id_menu_sistemas " +
                         "where id_proprietario ={0} and menu_acessos_vw.id_menu_sistemas = {1} and menu_acessos_vw.tipo='{2}'";
            sql = string.Format(sql, id_oper, id_menu_programa, _Tp);
            dtd = SingleConnect.ExecuteQueryLivre(sql);
            return dtd;
        }

        /// <summary>
        /// This query filters on the type code, so it returns start-screen rows only for the
        /// owner of this instance's type whose id matches.
        /// </summary>
        public DataTable dbGetTelaInicial(Int32 id_oper)
        {
            DataTable dtd = new DataTable();
            string sql = "select " +
                         "menu_acessos_vw.id_pk,menu_acessos_vw.id_menu_sistemas," +
                         "menu_acessos_vw.id_proprietario,  " +
                         "menu_acessos_vw.incluir,  " +
                         "menu_acessos_vw.alterar,  " +
                         "menu_acessos_vw.excluir,  " +
                         "menu_acessos_vw.imprimir," +
                         " menu_acessos_vw.tela_inicial,  menu_acessos_vw.ordem, " +
                         "menu_acessos_vw.id_pai id_pai,menu_sistemas_vw.descricao nome_item,menu_acessos_vw.data_ultima_alteracao,menu_acessos_vw.data_sincronizacao,menu_sistemas_vw.imagem,funcao,menu_sistemas_vw.tipo,menu_sistemas_vw.parametro " +
                         "from  " + _Vw + " " +
                         "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = menu_acessos_vw.id_menu_sistemas " +
                         "where id_proprietario ={0} and tela_inicial='S' and menu_acessos_vw.tipo='{1}'";
            sql = string.Format(sql, id_oper, _Tp);
            dtd = SingleConnect.ExecuteQueryLivre(sql);

            return dtd;
        }

        /// <summary>
        /// Lists the children of a parent access row for one owner, ordered by ordem. A parent of 0
        /// means the top level, which matches rows whose id_pai is null.
        /// </summary>
        public DataTable dbGetFilhosListByIdOper(Int32 id_oper, Int32 id_pai)
        {
            DataTable dtd = new DataTable();
            string sql = "select ";
            sql += "menu_acessos_vw.id_pk,";
            sql += "menu_acessos_vw.id_menu_sistemas,";
            sql += "menu_acessos_vw.id_proprietario,  ";
            sql += "menu_acessos_vw.incluir,  ";
            sql += "menu_acessos_vw.alterar,  ";
            sql += "menu_acessos_vw.excluir,  ";
            sql += "menu_acessos_vw.imprimir,  ";
            sql += "menu_acessos_vw.tela_inicial,  ";
            sql += "menu_acessos_vw.ordem, ";
            sql += "menu_acessos_vw.id_pai id_pai,menu_sistemas_vw.descricao nome_item,menu_acessos_vw.data_ultima_alteracao,menu_acessos_vw.data_sincronizacao,menu_sistemas_vw.imagem,funcao,menu_sistemas_vw.tipo,menu_sistemas_vw.parametro ";
            sql += "from  " + _Vw + " ";
            sql += "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = menu_acessos_vw.id_menu_sistemas ";
            sql += "where 	menu_acessos_vw.id_proprietario =@id_operador ";
            // The SQL text changes with id_pai, so the parameters added below must change the same
            // way: @id_pai is only added when the text refers to it.
            if (id_pai == 0)
                sql += "and menu_acessos_vw.id_pai is null ";
            else
                sql += "and menu_acessos_vw.id_pai =@id_pai ";
            sql += " and menu_acessos_vw.tipo=@tp";
            sql += " order by menu_acessos_vw.ordem";
            // This is the only reader that uses named parameters instead of string formatting. It
            // builds the command from the SQL text itself.
            IMyCommand cmd = dbUtil.GetMyCommand(sql);
            cmd.AddParameter("@id_operador", MyDbTypes.Integer, id_oper);
            if (id_pai != 0)
                cmd.AddParameter("@id_pai", MyDbTypes.Integer, id_pai);
            cmd.AddParameter("@tp", MyDbTypes.VarChar, _Tp);
            // The command holds an inline SELECT, so it is switched to plain text. Otherwise it
            // would be run the way the procedure names in the methods below are run.
            cmd.ChangeCommandType(CommandType.Text);
            dtd = SingleConnect.ExecuteQueryLivre(cmd.GetCommand());
            return dtd;
        }

        /// <summary>
        /// Returns every row of this owner kind that still has to be synchronised, with no owner
        /// filter.
        /// </summary>
        public DataTable dbGetOperadoresAcessosSinc()
        {
            DataTable dtd = new DataTable();
            // The coalesce makes a never-synchronised row count as pending. A null
            // data_sincronizacao becomes one unit before data_ultima_alteracao, which is always
            // smaller. A synchronised row is pending only when it was changed after its sync date;
            // for example, synced 10:00 and changed 11:00 is returned, synced 12:00 is not.
            string sql = "select " +
                         "menu_acessos_vw.id_pk," +
                         "menu_acessos_vw.id_menu_sistemas," +
                         "menu_acessos_vw.id_proprietario,  " +
                         "menu_acessos_vw.incluir,  " +
                         "menu_acessos_vw.alterar,  " +
                         "menu_acessos_vw.excluir,  " +
                         "menu_acessos_vw.imprimir, " +
                         "menu_acessos_vw.tela_inicial,  menu_acessos_vw.ordem, " +
                         "menu_acessos_vw.id_pai id_pai,menu_sistemas_vw.descricao nome_item,menu_acessos_vw.data_ultima_alteracao,menu_acessos_vw.data_sincronizacao,menu_sistemas_vw.imagem,funcao,menu_sistemas_vw.tipo,menu_sistemas_vw.parametro " +
                         " from " + _Vw + " 	" +
                         "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = menu_acessos_vw.id_menu_sistemas " +
                         " where coalesce(menu_acessos_vw.data_sincronizacao,menu_acessos_vw.data_ultima_alteracao-1)<menu_acessos_vw.data_ultima_alteracao and menu_acessos_vw.tipo='{0}'";
            sql = string.Format(sql, _Tp);
            dtd = SingleConnect.ExecuteQueryLivre(sql);
            return dtd;
        }

        /// <summary>
        /// Saves one access row through write_menu_acessos_sp and returns the id that the procedure
        /// puts in its output parameter. ID_MENU_ACESSOS is sent as vid_pk, and that output value
        /// replaces it as the method's result.
        /// </summary>
        public int dbwrite(
            int ID_MENU_PROGRAMAS, 
            int id_proprietario, 
            char INCLUIR, 
            char ALTERAR, 
            char EXCLUIR, 
            char IMPRIMIR, 
            char TELAINICIAL,
            int ORDEM_ATALHO, 
            int ID_MENU_ACESSOS, 
            int ID_PAI)
        {
            IMyCommand cmd;
            string StrProcStore = "write_menu_acessos_sp";
            cmd = dbUtil.GetMyCommand(StrProcStore);
            cmd.AddParameter("vid_pk", MyDbTypes.Integer, ID_MENU_ACESSOS);
            cmd.AddParameter("vid_menu_sistemas", MyDbTypes.Integer, ID_MENU_PROGRAMAS);
            cmd.AddParameter("vid_proprietario", MyDbTypes.Integer, id_proprietario);
            // The parent id goes through Util.PreparaNull before it is sent, while every other
            // integer is sent as it is.
            cmd.AddParameter("vid_pai", MyDbTypes.Integer, Util.Util.PreparaNull(ID_PAI));
            cmd.AddParameter("vincluir", MyDbTypes.Char, INCLUIR);
            cmd.AddParameter("valterar", MyDbTypes.Char, ALTERAR);
            cmd.AddParameter("vexcluir", MyDbTypes.Char, EXCLUIR);
            cmd.AddParameter("vimprimir", MyDbTypes.Char, IMPRIMIR);
            cmd.AddParameter("vordem", MyDbTypes.Integer, ORDEM_ATALHO);
            // The action code sent to the procedure is always 'N' from this method. Callers cannot
            // choose it.
            char c = 'N';
            cmd.AddParameter("vacao", MyDbTypes.Char, c);
            // Sends the owner code with the row, so the procedure knows which owner kind the row
            // is for.
            cmd.AddParameter("tipo", MyDbTypes.Char, _Tp);
            cmd.AddParameter("vtela_inicial", MyDbTypes.Char, TELAINICIAL);
            cmd.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
            // The result is read back only after the command has run, because only then does the
            // output parameter hold a value.
            ID_MENU_ACESSOS = Util.Util.ParseInt(cmd.GetParameterValues("@vidretorno"));

            return ID_MENU_ACESSOS;
        }

        /// <summary>
        /// Deletes one access row by id_pk and sends the owner code, so the same id on an instance
        /// of the other kind is passed with a different tipo.
        /// </summary>
        public void delete(Int32 id_menu_acessos)
        {
            IMyCommand cmd;
            string StrProcStore = "delete_menu_acessos_sp";
            cmd = dbUtil.GetMyCommand(StrProcStore);
            cmd.AddParameter("vid_pk", MyDbTypes.Integer, id_menu_acessos);
            cmd.AddParameter("tipo", MyDbTypes.Char, _Tp);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

        /// <summary>
        /// Deleta os Acessos do Operador
        /// </summary>
        /// <param name="IdOperador">IdOperador</param>
        public static void deleteByIdOperador(Int32 IdOperador)
        {
            // Static and without a type code, so the call depends only on the operator id and not
            // on how any instance was built.
            IMyCommand cmd;
            string StrProcStore = "delete_operadores_acessos_by_oper_sp";
            cmd = dbUtil.GetMyCommand(StrProcStore);
            cmd.AddParameter("vid_operador", MyDbTypes.Integer, IdOperador);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

        /*Atualiza a data de sincronização dos acessos
        */
        public void dbAtualizaDtSinc(Int32 id_pk)
        {
            // Marks one row as synchronised by its id_pk, with no owner code sent. After this
            // runs, the row drops out of dbGetOperadoresAcessosSinc until data_ultima_alteracao
            // moves past the new sync date.
            IMyCommand cmd;
            string StrProcStore = "update_dt_sinc_operadores_acessos_sp";
            cmd = dbUtil.GetMyCommand(StrProcStore);
            cmd.AddParameter("vid_pk", MyDbTypes.Integer, id_pk);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand(), true);
        }

    }
}
