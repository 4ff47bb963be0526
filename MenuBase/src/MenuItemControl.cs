/*
 * Loads menu entries from the data layer into MenuItem objects, validates and writes them, and
 * deletes them along with dependent records. Every loader shares the row parsing. ParseSingleRow
 * builds a flat item, ParseSingleRowThis fills an existing one, and ParseSingleRowWChilds adds the
 * subtree by calling GetAllChildrens, which parses each child the same way, so a whole tree costs
 * one query per entry. Writing always passes PopulaValidacoes first, and deletion walks a subtree
 * bottom-up, removing each entry's exception records before its row.
 */
namespace MenuBase
{
    using BLBase;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using Util;

    public class MenuItemControl
    {
        /// <summary>
        /// GetAllItemsMenu.
        /// </summary>
        /// <param name="id_programa">id_programa.</param>
        /// <returns>Lista.</returns>
        public List<MenuItem> GetAllItemsMenu(int id_programa)
        {
            List<MenuItem> validacoes = new List<MenuItem>();
            MenuItem msgValida = new MenuItem();
            DataTable dt = dbLayer.dbMenuItem.dbGetAllMenuItens(id_programa);

            // Each top-level row is expanded into its full subtree before it is added.
            foreach (DataRow dr in dt.Rows)
            {
                msgValida = ParseSingleRowWChilds(dr);
                validacoes.Add(msgValida);
            }

            return validacoes;
        }

        /// <summary>
        /// getMenuItemSistemaByFuncaoSis.
        /// </summary>
        /// <param name="Funcao">Funcao.</param>
        /// <returns>int.</returns>
        public int getMenuItemSistemaByFuncaoSis(string Funcao)
        {
            DataTable dt = new DataTable();
            dt = dbLayer.dbMenuItem.dbVerificaExistenciaMenuSistemaSis(Funcao);
            // A null table and an empty result both mean no entry and return 0. Otherwise the
            // first column of the first row is parsed as the id.
            if (dt == null) { return 0; }
            if (dt.Rows.Count == 0) { return 0; }
            return Util.ParseInt(dt.Rows[0][0]);
        }

        /// <summary>
        /// getMenuItemSistemaByFuncao.
        /// </summary>
        /// <param name="Funcao">Funcao.</param>
        /// <returns>Lista.</returns>
        public List<MenuItem> getMenuItemSistemaByFuncao(string Funcao)
        {
            DataTable dt = new DataTable();
            List<MenuItem> lstValida = new List<MenuItem>();
            // Items come back without children; only their own columns are parsed.
            dt = dbLayer.dbMenuItem.dbVerificaExistenciaMenuSistema(Funcao);

            foreach (DataRow dr in dt.Rows)
            {
                lstValida.Add(ParseSingleRow(dr));
            }

            return lstValida;
        }

        /// <summary>
        /// GetAllChildrens.
        /// </summary>
        /// <param name="id_programa">id_programa.</param>
        /// <param name="id_menu_programas">id_menu_programas.</param>
        /// <returns>Lista.</returns>
        public List<MenuItem> GetAllChildrens(int id_programa, int id_menu_programas)
        {
            List<MenuItem> lista = new List<MenuItem>();
            // Recursion stops at entries with no child rows. Each entry costs one query for its
            // children.
            DataTable dt = dbLayer.dbMenuItem.GetAllChildrens(id_programa, id_menu_programas);

            foreach (DataRow dr in dt.Rows)
            {
                lista.Add(ParseSingleRowWChilds(dr));
            }

            return lista;
        }

        /// <summary>
        /// GetMenuItemByID.
        /// </summary>
        /// <param name="id_item">id_item.</param>
        /// <returns>MenuItem.</returns>
        public MenuItem GetMenuItemByID(int id_item)
        {
            MenuItem m = new MenuItem();
            DataTable dt = dbLayer.dbMenuItem.dbGetMenuItemByID(id_item);

            // With no row, the caller gets a fresh MenuItem with constructor defaults: ids 0 and
            // empty texts.
            if (dt.Rows.Count > 0)
            {
                m = ParseSingleRow(dt.Rows[0]);
                m.FILHOS = new List<MenuItem>();
            }

            return m;
        }

        /// <summary>
        /// GetMenuItemByIDthis: fills the given item from the stored row.
        /// </summary>
        /// <param name="id_item">id_item.</param>
        /// <param name="m">The item filled.</param>
        public void GetMenuItemByIDthis(int id_item, MenuItem m)
        {
            // Children are reset before the lookup, so they end up empty even when the id has no
            // row.
            m.FILHOS = new List<MenuItem>();
            DataTable dt = dbLayer.dbMenuItem.dbGetMenuItemByID(id_item);

            if (dt.Rows != null && dt.Rows.Count != 0)
            {
                // Only the columns ParseSingleRowThis reads are overwritten. ID_PROGRAMA and
                // ID_MENU_ACESSOS keep whatever m already held.
                ParseSingleRowThis(dt.Rows[0], m);
            }
        }

        /// <summary>
        /// GetMaxIdMenu.
        /// </summary>
        /// <returns>int.</returns>
        public int GetMaxIdMenu()
        {
            DataTable dt = dbLayer.dbMenuItem.dbGetMaxIdMenu();
            // Assumes the query returns at least one row; indexing an empty row collection throws.
            int Retorno = Util.ParseInt(dt.Rows[0][0]);
            return Retorno;
        }

        /// <summary>
        /// GetMenuItemSinc.
        /// </summary>
        /// <returns>Lista.</returns>
        public List<MenuItem> GetMenuItemSinc()
        {
            List<MenuItem> lstMenu = new List<MenuItem>();
            // Items are returned flat, without children.
            DataTable dt = dbLayer.dbMenuItem.dbMenuItemSinc();
            MenuItem mi;
            foreach (DataRow dr in dt.Rows)
            {
                mi = new MenuItem();
                mi = ParseSingleRow(dr);
                lstMenu.Add(mi);
            }
            return lstMenu;
        }

        /// <summary>
        /// ExisteDep.
        /// </summary>
        /// <param name="id_menu_programas">id_menu_programas.</param>
        /// <returns>bool.</returns>
        public bool ExisteDep(int id_menu_programas)
        {
            // Tells the user about dependencies with a message box and returns true. Otherwise it
            // returns false without any message.
            if (dbLayer.dbMenuItem.ExisteDep(id_menu_programas))
            {
                MessageBox.Show("Existem dependencias para esse item");
                return true;
            }
            return false;
        }

        /// <summary>
        /// GetMaxOdem.
        /// </summary>
        /// <param name="id_programa">id_programa.</param>
        /// <returns>int.</returns>
        public int GetMaxOdem(int id_programa)
        {
            DataTable dt = dbLayer.dbMenuItem.dbGetMaxOrdem(id_programa);
            // Like GetMaxIdMenu, this needs at least one row in the result.
            return Util.ParseInt(dt.Rows[0][0]);
        }

        /// <summary>
        /// ParseSingleRow.
        /// </summary>
        /// <param name="dr">dr.</param>
        /// <returns>MenuItem.</returns>
        public MenuItem ParseSingleRow(DataRow dr)
        {
            // Maps columns to properties: id_menu_sistemas to ID_MENU_PROGRAMAS, DESCRICAO to
            // TEXTOITEM, id_menu_sistemas_PAI to ID_PAI and id_sistemas to ID_PROGRAMA. A missing
            // column makes the DataRow indexer throw. ID_MENU_ACESSOS is not read and stays 0.
            return new MenuItem()
            {
                ID_MENU_PROGRAMAS = Util.ParseInt(dr["id_menu_sistemas"]),
                NOMEITEM = dr["NOME_ITEM"].ToString(),
                TEXTOITEM = dr["DESCRICAO"].ToString(),
                TIPOITEM = Util.ParseTipoMenu(dr["TIPO"]),
                IMAGEMITEM = CsLibImag.ImgMngr.ParseImagePNG(dr["IMAGEM"]),
                FUNCAOITEM = dr["FUNCAO"].ToString(),
                ORDEMITEM = Util.ParseInt(dr["ORDEM"]),
                ID_PAI = Util.ParseInt(dr["id_menu_sistemas_PAI"]),
                PARAMETRO = dr["PARAMETRO"].ToString(),
                DATA_ULTIMA_ALTERACAO = Util.ParseDateTime(dr["data_ultima_alteracao"]),
                DATA_SINCRONIZACAO = Util.ParseDateTime(dr["data_sincronizacao"]),
                ID_PROGRAMA = Util.ParseInt(dr["id_sistemas"])
            };
        }

        /// <summary>
        /// ParseSingleRowThis.
        /// </summary>
        /// <param name="dr">dr.</param>
        /// <param name="obj">obj.</param>
        public void ParseSingleRowThis(DataRow dr, MenuItem obj)
        {
            // Applies the same mapping as ParseSingleRow to an existing object, except that
            // id_sistemas is not read.
            obj.ID_MENU_PROGRAMAS = Util.ParseInt(dr["id_menu_sistemas"]);
            obj.NOMEITEM = dr["NOME_ITEM"].ToString();
            obj.TEXTOITEM = dr["DESCRICAO"].ToString();
            obj.TIPOITEM = Util.ParseTipoMenu(dr["TIPO"]);
            obj.IMAGEMITEM = CsLibImag.ImgMngr.ParseImagePNG(dr["IMAGEM"]);
            obj.FUNCAOITEM = dr["FUNCAO"].ToString();
            obj.ORDEMITEM = Util.ParseInt(dr["ORDEM"]);
            obj.ID_PAI = Util.ParseInt(dr["id_menu_sistemas_PAI"]);
            obj.PARAMETRO = dr["PARAMETRO"].ToString();
            obj.DATA_ULTIMA_ALTERACAO = Util.ParseDateTime(dr["data_ultima_alteracao"]);
            obj.DATA_SINCRONIZACAO = Util.ParseDateTime(dr["data_sincronizacao"]);
        }

        /// <summary>
        /// ParseSingleRowWChilds.
        /// </summary>
        /// <param name="dr">dr.</param>
        /// <returns>MenuItem.</returns>
        public MenuItem ParseSingleRowWChilds(DataRow dr)
        {
            // The children are fetched with the item's own program and entry ids, which recurses
            // through GetAllChildrens down the whole subtree.
            MenuItem menu = ParseSingleRow(dr);
            menu.FILHOS = GetAllChildrens(menu.ID_PROGRAMA, menu.ID_MENU_PROGRAMAS);
            return menu;
        }

        /// <summary>
        /// write.
        /// </summary>
        /// <param name="obj">obj.</param>
        /// <returns>int.</returns>
        public int write(MenuItem obj)
        {
            // Nothing is written when validation fails. The result is then 0, and the reasons are
            // left in obj.Validacoes.
            if (this.PopulaValidacoes(obj))
            {
                string Tpite;

                // Uses the same type codes as MenuItem.ParseTpIte; for example, a Separador
                // reaches the data layer as tbs.
                switch (obj.TIPOITEM)
                {
                    case Enums.TipoMenu.Pasta:
                        Tpite = "tab";
                        break;
                    case Enums.TipoMenu.Separador:
                        Tpite = "tbs";
                        break;
                    case Enums.TipoMenu.Sistema:
                        Tpite = "sys";
                        break;
                    default:
                        Tpite = "btn";
                        break;
                }

                // TEXTOITEM fills two arguments and two others get empty strings. The return value
                // is whatever the data layer's write returns.
                return dbLayer.dbMenuItem.write(
                    obj.ID_MENU_PROGRAMAS
                    , obj.NOMEITEM
                    , obj.TEXTOITEM
                    , obj.TEXTOITEM
                    , obj.FUNCAOITEM
                    , Tpite
                    , obj.ORDEMITEM
                    , string.Empty
                    , string.Empty
                    , obj.ID_PAI
                    , obj.ID_PROGRAMA
                    , CsLibImag.ImgMngr.ParseByteArrayImagePNG(obj.IMAGEMITEM)
                    , obj.PARAMETRO);
            }
            return 0;
        }

        /// <summary>
        /// isValid.
        /// </summary>
        /// <param name="obj">Objeto.</param>
        /// <returns>bool.</returns>
        public bool isValid(MenuItem obj)
        {
            return this.PopulaValidacoes(obj);
        }

        /// <summary>
        /// PopulaValidacoes.
        /// </summary>
        /// <param name="obj">Objeto.</param>
        /// <returns>bool.</returns>
        public bool PopulaValidacoes(MenuItem obj)
        {
            // A new list on each call drops messages from earlier validations, so the result
            // reflects only the object's current state.
            obj.Validacoes = new List<Validacao>();

            // Failures on order, name and program id carry a generic support message with an empty
            // key. Text, function and parameter failures are keyed txtDescricao, cmbFuncao and
            // cmbTipo.
            if (obj.ORDEMITEM <= 0)
            {
                obj.Validacoes.Add(new Validacao(string.Empty, "Problema de sistema, entrem em contato com o suporte."));
            }

            if ((obj.NOMEITEM == string.Empty) || obj.NOMEITEM == null)
            {
                obj.Validacoes.Add(new Validacao(string.Empty, "Problema de sistema, entrem em contato com o suporte."));
            }

            if ((obj.TEXTOITEM == string.Empty) || (obj.TEXTOITEM == null))
            {
                obj.Validacoes.Add(new Validacao("txtDescricao", "Informe um texto para o item."));
            }

            if ((obj.FUNCAOITEM == string.Empty) || obj.FUNCAOITEM == null)
            {
                // Folders and separators need no function. For example, a Pasta with order 3, a
                // name, a text and program 5 but no function passes every check.
                if ((obj.TIPOITEM != Enums.TipoMenu.Pasta) && (obj.TIPOITEM != Enums.TipoMenu.Separador))
                {
                    obj.Validacoes.Add(new Validacao("cmbFuncao", "Informe a função para o item."));
                }
            }

            if (obj.ID_PROGRAMA == 0)
            {
                obj.Validacoes.Add(new Validacao(string.Empty, "Problema de sistema, entrem em contato com o suporte."));
            }

            // PARAMETRO is compared only with the empty string, so a null PARAMETRO passes even
            // when a parameter is required.
            if (obj.NecessitaParametro && (obj.PARAMETRO == string.Empty))
            {
                obj.Validacoes.Add(new Validacao("cmbTipo", "Informe o tipo para o item."));
            }

            // Valid only when no rule added a message.
            return obj.Validacoes.Count == 0;
        }

        /// <summary>
        /// delete.
        /// </summary>
        /// <param name="id_menu_programas">id_menu_programas.</param>
        public void delete(int id_menu_programas)
        {
            // Removes the layers from the bottom up: the exception states first, then their
            // exception record, and only then the menu row.
            var me = new MenuExcessoesControl().GetMenuExcessoesByIdMenu(id_menu_programas);
            // With no exception record, only the menu row is deleted.
            if (me != null)
            {
                var men = new MenuExcessoesEstadosControl().GetMenuExcessoesEstadosByIdMenuExcessoes(me.IDMenuExcessoes);

                foreach (var menest in men)
                {
                    new dbBase.dbMenuExcessoesEstados().dbDelete(menest.IDMenuExcessoesEstados);
                }

                new dbBase.dbMenuExcessoes().dbDelete(me.IDMenuExcessoes);
            }

            dbLayer.dbMenuItem.delete(id_menu_programas);
        }

        /// <summary>
        /// DeleteWChildrens.
        /// </summary>
        /// <param name="id_menu_programas">id_menu_programas.</param>
        public void DeleteWChildrens(int id_menu_programas, int id_sistemas)
        {
            // Post-order walk that deletes every descendant before its parent. For A with child B
            // and grandchild C, the order is C, B, A. The same program id is used for the whole
            // tree.
            List<MenuItem> lstMenuItem = this.GetAllChildrens(id_sistemas, id_menu_programas);

            foreach (MenuItem menu in lstMenuItem)
            {
                this.DeleteWChildrens(menu.ID_MENU_PROGRAMAS, id_sistemas);
            }

            this.delete(id_menu_programas);
        }

        /// <summary>
        /// AtualizaDtSinc.
        /// </summary>
        public void AtualizaDtSinc(List<MenuItem> lstMenuItem)
        {
            // Creates one data-layer object and runs one update per item. An empty list does
            // nothing.
            dbLayer.dbMenuItem dbMenuI;
            foreach (MenuItem menu in lstMenuItem)
            {
                dbMenuI = new dbLayer.dbMenuItem();
                dbMenuI.dbAtualizaDtSinc(menu.ID_MENU_PROGRAMAS);
            }
        }
    }
}
