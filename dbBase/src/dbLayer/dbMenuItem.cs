/*
 * Queries and maintains system menu items in menu_sistemas_vw. The items form a tree through
 * id_menu_sistemas_pai and are typed by the tipo column ('tab', 'tbs', 'btn', 'sys'). One group of
 * static methods reads a system's whole menu: the roots with no parent, then the children of each
 * parent id. A second group joins operadores_vw and operadores_acessos_vw to read only what one
 * operator is linked to. There, children are found through the access row's own parent id, so the
 * id_operadores_acessos returned for a root is what the child queries match. write and delete call
 * stored procedures, ExisteDep reports whether an item still has access rows or child items, and
 * dbMenuItemSinc lists items changed since their last synchronisation.
 */
using System;
using System.Data;
using dbBase;
using MySql.Data.MySqlClient;
using Mensagens;

namespace dbLayer
{
    public class dbMenuItem
    {

        /// <summary>
        /// Retorna os itens de menu raiz (sem pai) do sistema
        /// </summary>
        public static DataTable dbGetAllMenuItens(int id_programas)
        {
            DataTable dt = new DataTable();
            // Only roots of type 'tab' or 'tbs' with a null parent are returned, ordered by ordem.
            // Their children come from GetAllChildrens.
            string sql = @"select menu_sistemas_vw.id_menu_sistemas,descricao,menu_sistemas_vw.nome_item,funcao,tipo,menu_sistemas_vw.ordem,menu_sistemas_vw.id_menu_sistemas_pai,id_sistemas,imagem,menu_sistemas_vw.parametro,menu_sistemas_vw.data_ultima_alteracao,menu_sistemas_vw.data_sincronizacao from menu_sistemas_vw where id_sistemas = {0} and (tipo= 'tab' or tipo= 'tbs') and id_menu_sistemas_pai is null order by ordem";
            // id_programas is an int, so the formatted filter is always a numeric literal matched
            // against id_sistemas.
            sql = string.Format(sql, id_programas.ToString());
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        public static DataTable GetAllChildrens(int id_programas, int id_pai)
        {
            DataTable dt = new DataTable();
            // There is no tipo filter here, so every direct child of id_pai within the system is
            // returned, in ordem order.
            string sql = @"select menu_sistemas_vw.id_menu_sistemas,descricao,menu_sistemas_vw.nome_item,funcao,tipo,menu_sistemas_vw.ordem,menu_sistemas_vw.id_menu_sistemas_pai,id_sistemas,imagem,menu_sistemas_vw.parametro,menu_sistemas_vw.data_ultima_alteracao,menu_sistemas_vw.data_sincronizacao from menu_sistemas_vw where id_sistemas = {0} and id_menu_sistemas_pai = {1} order by ordem";
            sql = string.Format(sql, id_programas.ToString(), id_pai);
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        public static DataTable dbVerificaExistenciaMenuSistemaSis(string funcao)
        {
            IMyCommand cmdDB;
            DataTable dt = new DataTable();
            // Only the id column is read, and only for items of type 'tbs' or 'sys'. An empty
            // table means no such item has this funcao.
            string sql = @"select id_menu_sistemas from menu_sistemas_vw where funcao = @funcao and  (tipo= 'tbs' or tipo = 'sys')  order by ordem";
            cmdDB = dbUtil.GetMyCommand(sql);
            cmdDB.ChangeCommandType(CommandType.Text);
            cmdDB.AddParameter("@funcao", MyDbTypes.VarChar, funcao);
            dt = SingleConnect.ExecuteQueryLivre(cmdDB.GetCommand());
            return dt;
        }

        public static DataTable dbVerificaExistenciaMenuSistema(string funcao)
        {
            IMyCommand cmdDB;
            DataTable dt = new DataTable();
            // Same lookup as dbVerificaExistenciaMenuSistemaSis, but across all types and
            // returning every column.
            string sql = @"select * from menu_sistemas_vw where funcao = @funcao  order by ordem";
            cmdDB = dbUtil.GetMyCommand(sql);
            cmdDB.ChangeCommandType(CommandType.Text);
            cmdDB.AddParameter("@funcao", MyDbTypes.VarChar, funcao);
            dt = SingleConnect.ExecuteQueryLivre(cmdDB.GetCommand());
            return dt;
        }

        public static DataTable dbMenuItemSinc()
        {
            DataTable dt = new DataTable();
            // An item qualifies if it was never synchronised or was synchronised before its last
            // change, because a null sync date is replaced by data_ultima_alteracao-1. For
            // example, sync null with change T gives T-1 < T, so the item is selected; sync T-5
            // with change T is selected; sync T with change T is not.
            string sql = @"select * from menu_sistemas_vw where coalesce(data_sincronizacao,data_ultima_alteracao-1)<data_ultima_alteracao";
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        public static DataTable dbGetMenuItensMenu(int id_oper, int id_programas)
        {
            // id_operadores_acessos is returned with each item. GetChildrensOper filters on
            // id_operadores_acessos_pai, so this value is what identifies a root there.
            string sql = "select menu_sistemas_vw.id_menu_sistemas,descricao,menu_sistemas_vw.nome_item,funcao,tipo,menu_sistemas_vw.ordem,menu_sistemas_vw.id_menu_sistemas_pai,menu_sistemas_vw.id_sistemas,imagem,menu_sistemas_vw.parametro,operadores_acessos_vw.id_operadores_acessos,menu_sistemas_vw.data_ultima_alteracao,menu_sistemas_vw.data_sincronizacao  ";
            sql += "from operadores_vw ";
            sql += "inner join operadores_acessos_vw on operadores_acessos_vw.id_operadores  = operadores_vw.id_operadores ";
            sql += "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = operadores_acessos_vw.id_menu_sistemas";
            sql += " where menu_sistemas_vw.id_menu_sistemas_pai is null ";
            // An operator's roots are 'tab' items with no parent, sorted by the operator's own
            // access order rather than by the menu's ordem.
            sql += "and operadores_vw.id_operadores = {0} and menu_sistemas_vw.tipo='tab' and menu_sistemas_vw.id_sistemas = {1} order by operadores_acessos_vw.ordem";
            sql = string.Format(sql, id_oper, id_programas);
            return SingleConnect.ExecuteQueryLivre(sql);

        }

        public static DataTable dbGetMenuItensMenuSistema(int id_oper, int id_programas)
        {
            // Unlike dbGetMenuItensMenu, the ordem column returned here is the access row's, not
            // the menu item's.
            string sql = "select menu_sistemas_vw.id_menu_sistemas,descricao,menu_sistemas_vw.nome_item,funcao,tipo,operadores_acessos_vw.ordem,menu_sistemas_vw.id_menu_sistemas_pai,id_sistemas,imagem,menu_sistemas_vw.parametro,operadores_acessos_vw.id_operadores_acessos,menu_sistemas_vw.data_ultima_alteracao,menu_sistemas_vw.data_sincronizacao  ";
            sql += "from operadores_vw ";
            sql += "inner join operadores_acessos_vw on operadores_acessos_vw.id_operadores  = operadores_vw.id_operadores ";
            sql += "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = operadores_acessos_vw.id_menu_sistemas";
            sql += " where menu_sistemas_vw.id_menu_sistemas_pai is null ";
            // Same operator root query as dbGetMenuItensMenu, limited to 'tbs' items.
            sql += "and operadores_vw.id_operadores = {0} and menu_sistemas_vw.tipo='tbs' and menu_sistemas_vw.id_sistemas = {1} order by operadores_acessos_vw.ordem";
            sql = string.Format(sql, id_oper, id_programas);
            return SingleConnect.ExecuteQueryLivre(sql);

        }

        public static DataTable GetChildrensOper(int id_pai, int id_oper, int id_programas)
        {
            string sql = "select menu_sistemas_vw.id_menu_sistemas,descricao,menu_sistemas_vw.nome_item,funcao,tipo,operadores_acessos_vw.ordem,menu_sistemas_vw.id_menu_sistemas_pai,menu_sistemas_vw.id_sistemas,imagem,menu_sistemas_vw.parametro,operadores_acessos_vw.id_operadores_acessos,menu_sistemas_vw.data_ultima_alteracao,menu_sistemas_vw.data_sincronizacao  ";
            sql += "from operadores_vw ";
            sql += "inner join operadores_acessos_vw on operadores_acessos_vw.id_operadores  = operadores_vw.id_operadores ";
            sql += "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = operadores_acessos_vw.id_menu_sistemas";
            // id_pai is compared with the access row's parent, not with id_menu_sistemas_pai, so
            // it must be an id_operadores_acessos value. Only 'btn' children are returned, sorted
            // by the access order.
            sql += " where operadores_acessos_vw.id_operadores_acessos_pai = {0} and operadores_vw.id_operadores = {1} and menu_sistemas_vw.tipo='btn' and menu_sistemas_vw.id_sistemas = {2} order by operadores_acessos_vw.ordem";
            sql = string.Format(sql, id_pai, id_oper, id_programas);
            return SingleConnect.ExecuteQueryLivre(sql);

        }

        public static DataTable GetChildrensOperSistema(int id_pai, int id_oper, int id_programas)
        {
            // Unlike GetChildrensOper, this column list does not include id_operadores_acessos.
            string sql = "select menu_sistemas_vw.id_menu_sistemas,descricao,menu_sistemas_vw.nome_item,funcao,tipo,operadores_acessos_vw.ordem,menu_sistemas_vw.id_menu_sistemas_pai,menu_sistemas_vw.id_sistemas,imagem,menu_sistemas_vw.parametro,menu_sistemas_vw.data_ultima_alteracao,menu_sistemas_vw.data_sincronizacao   ";
            sql += "from operadores_vw ";
            sql += "inner join operadores_acessos_vw on operadores_acessos_vw.id_operadores  = operadores_vw.id_operadores ";
            sql += "inner join menu_sistemas_vw on menu_sistemas_vw.id_menu_sistemas = operadores_acessos_vw.id_menu_sistemas";
            // Same access-based child lookup as GetChildrensOper, but for 'sys' children.
            sql += " where operadores_acessos_vw.id_operadores_acessos_pai = {0} and operadores_vw.id_operadores = {1} and menu_sistemas_vw.tipo='sys' and menu_sistemas_vw.id_sistemas = {2} order by operadores_acessos_vw.ordem";
            sql = string.Format(sql, id_pai, id_oper, id_programas);
            return SingleConnect.ExecuteQueryLivre(sql);

        }

        public static DataTable dbGetMenuItemByID(int id_item)
        {
            DataTable dt = new DataTable();
            // An id that matches no item yields an empty table rather than an error.
            string sql = @"select menu_sistemas_vw.id_menu_sistemas,descricao,menu_sistemas_vw.nome_item,funcao,tipo,menu_sistemas_vw.ordem,menu_sistemas_vw.id_menu_sistemas_pai,id_sistemas,imagem,menu_sistemas_vw.parametro,menu_sistemas_vw.data_ultima_alteracao,menu_sistemas_vw.data_sincronizacao from menu_sistemas_vw where id_menu_sistemas = {0}";
            sql = string.Format(sql, id_item);
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        public static DataTable dbGetMaxIdMenu()
        {
            DataTable dt = new DataTable();
            // The result is one row with one unnamed column. On an empty view, SQL MAX yields
            // NULL, so the cell holds DBNull.
            string sql = @"select max(menu_sistemas_vw.id_menu_sistemas) from menu_sistemas_vw";
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        public static DataTable dbGetMaxOrdem(int id_programa)
        {
            DataTable dt = new DataTable();
            // Items of type 'tbs' and 'sys' are left out, so only the ordem values of other types
            // within the system count toward the maximum.
            string sql = @"select max(ordem) from menu_sistemas_vw where id_sistemas ={0} and tipo not in('tbs','sys')";
            sql = string.Format(sql, id_programa);
            dt = SingleConnect.ExecuteQueryLivre(sql);
            return dt;
        }

        public static Int32 write(Int32 id_menu_programas, string Nome, string Descricao, string Nome_atalho, string Controle, string Tipo, Int32 CLASSIFICACAO, string Acesso, string Image_nome
                                   , Int32 ID_MENU_PROGRAMAS_PAI, Int32 ID_PROGRAMA
                                   , byte[] IMAGEM2, string PARAMETRO)
        {

            IMyCommand cmdDB;
            string strSql = "write_menu_sistemas_sp";

            cmdDB = dbUtil.GetMyCommand(strSql);
            cmdDB.AddParameter("vid_menu_sistemas", MyDbTypes.Integer, id_menu_programas);
            cmdDB.AddParameter("vid_sistemas", MyDbTypes.Integer, ID_PROGRAMA);
            cmdDB.AddParameter("vid_menu_sistemas_pai", MyDbTypes.Integer, Util.Util.PreparaNull(ID_MENU_PROGRAMAS_PAI));
            // Lengths are read from the strings, so a null Descricao, Nome, Controle, Tipo or
            // PARAMETRO throws NullReferenceException before the procedure runs.
            cmdDB.AddParameter("vdescricao", MyDbTypes.VarChar, Descricao.Length, Descricao);
            cmdDB.AddParameter("vnome_item", MyDbTypes.VarChar, Nome.Length, Nome);
            cmdDB.AddParameter("vfuncao", MyDbTypes.VarChar, Controle.Length, Controle);
            cmdDB.AddParameter("vtipo", MyDbTypes.VarChar, Tipo.Length, Tipo);
            cmdDB.AddParameter("vordem", MyDbTypes.Integer, CLASSIFICACAO);
            // A null image becomes a one-byte zero array, so a binary value of length 1 is sent
            // instead of no value.
            if (IMAGEM2 == null)
            {
                IMAGEM2 = new byte[1];
            }
            cmdDB.AddParameter("vimagem", MyDbTypes.Binary, IMAGEM2.Length, IMAGEM2);
            cmdDB.AddParameter("vparametro", MyDbTypes.VarChar, PARAMETRO.Length, PARAMETRO);
            // The action sent to the procedure from this method is always 'N'.
            char acao = 'N';
            cmdDB.AddParameter("vacao", MyDbTypes.Char, acao);
            cmdDB.AddParameter("vidretorno", MyDbTypes.Integer, ParameterDirection.Output);
            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true);

            // The id reported through the output parameter replaces the argument and is what the
            // method returns.
            id_menu_programas = Util.Util.ParseInt(cmdDB.GetParameterValues("@vidretorno"));

            return id_menu_programas;

        }

        public static void delete(Int32 id_menu_programas)
        {
            string strSql = "delete_menu_sistemas_sp";
            IMyCommand cmdDB;

            cmdDB = dbUtil.GetMyCommand(strSql);
            cmdDB.AddParameter("vid_menu_sistemas", MyDbTypes.Integer, id_menu_programas);
            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true);

        }

        /// <summary>
        /// This is an instance method, unlike the rest of the class. It stamps the sync date
        /// through a stored procedure.
        /// </summary>
        public void dbAtualizaDtSinc(Int32 id_menu_sistemas)
        {
            string strSql = "update_dt_sinc_menu_sistemas_sp";
            IMyCommand cmdDB;

            cmdDB = dbUtil.GetMyCommand(strSql);
            cmdDB.AddParameter("vid_menu_sistemas", MyDbTypes.Integer, id_menu_sistemas);
            
            SingleConnect.ExecuteCMDLivre(cmdDB.GetCommand(), true);
            
        }

        /// <summary>
        /// Verifica nas tabelas de acesso e menu_sistemas se existe algum registro dependente
        /// </summary>
        public static bool ExisteDep(Int32 id_menu_programas)
        {
            DataTable dt = new DataTable();
            DataTable dt2 = new DataTable();
            string sql = "select * from operadores_acessos_vw where id_menu_sistemas = {0}";
            sql = string.Format(sql, id_menu_programas);
            // Both dependency queries run before either result is checked.
            dt = SingleConnect.ExecuteQueryLivre(sql);

            sql = "select * from menu_sistemas_vw where id_menu_sistemas_pai = {0}";
            sql = string.Format(sql, id_menu_programas);
            dt2 = SingleConnect.ExecuteQueryLivre(sql);

            // Returns true if any access row references the item; otherwise it returns true only
            // if some item names it as parent. A null table counts as no rows. For example, an
            // empty dt with two rows in dt2 gives true.
            if (dt != null && dt.Rows.Count != 0)
            {
                return true;
            }
            else if (dt2 != null)
            {
                if (dt2.Rows.Count != 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

    }
}
