/*
 * Loads special permissions from the database through dbMenuPermEspecial into MenuPermEspecial
 * objects and deletes them by id. ParseSingleRowDataTable converts each row's columns, turning the
 * 'S'/'N' acessa column into a bool. No validations or reactivation checks apply here, and delete
 * validation always passes.
 */
using System.Collections.Generic;
using BLBase;
using System.Data;
using Util;
using dbBase;

namespace MenuBase
{
    /// <summary>
    /// Classe de Controle para a Classe MenuPermEspecial
    /// </summary>
    public class MenuPermEspecialControl : ControlMaster
    {
        /// <summary>
        /// Used by delete; the base class's objDB is created separately in SetTipoObjDB.
        /// </summary>
        private dbMenuPermEspecial db;

        public MenuPermEspecialControl()
        {
            this.db = new dbMenuPermEspecial();
        }

        /// <summary>
        /// Método que busca as permissões especiais
        /// </summary>
        public List<MenuPermEspecial> GetMenuPermEspecial()
        {
            List<MenuPermEspecial> lstMenuPermEspecial = new List<MenuPermEspecial>();

            // Builds one object per row, in table order.
            DataTable dt = dbMenuPermEspecial.dbGetMenuPermEspecial();
            MenuPermEspecial objMenuPermEspecial;

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                objMenuPermEspecial = new MenuPermEspecial();
                objMenuPermEspecial = (MenuPermEspecial)ParseSingleRowDataTable(dt.Rows[i]);
                lstMenuPermEspecial.Add(objMenuPermEspecial);
            }

            return lstMenuPermEspecial;
        }

        public List<MenuPermEspecial> GetMenuPermEspecialByIdMenuPermissao(int IdMenuPermissao)
        {
            return ParseListDataTable<MenuPermEspecial>(dbMenuPermEspecial.dbGetMenuPermEspecialByIdMenuPermissao(IdMenuPermissao));
        }

        /// <summary>
        /// Método que interpreta o datarow retornado do banco
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                MenuPermEspecial objMenuPermEspecial = new MenuPermEspecial();
                objMenuPermEspecial.IDMenuPermEspecial = Util.Util.ParseInt(dr["id_menu_perm_especial"]);
                objMenuPermEspecial.Chave = Util.Util.ParseString(dr["chave"]);
                // Any value other than 'S' gives false.
                objMenuPermEspecial.Acessa = Util.Util.ParseChar(dr["acessa"]) == 'S';
                objMenuPermEspecial.IDMenuPermissao = Util.Util.ParseInt(dr["id_menu_permissao"]);
                return objMenuPermEspecial;
            }

            // Null is returned only for a null row.
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(MenuPermEspecial);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbMenuPermEspecial();
        }

        #region overrides
        public override busMaster getById(object[] args)
        {
            // args[0] must be a boxed int; any other type makes the unboxing cast throw.
            return getById((int)args[0]);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }


        public override void PopulaValidacoes(busMaster obj)
        {
            // Replaces any existing list with an empty one, so no validations apply.
            obj.Validacoes = new List<Validacao>();
            
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // Always true, since Mensagem was just set to empty.
            return (Mensagem == string.Empty);
        }

        #endregion


        public void delete(int id_menu_perm_especial)
        {
            this.db.dbDelete(id_menu_perm_especial);
        }
    }
}
