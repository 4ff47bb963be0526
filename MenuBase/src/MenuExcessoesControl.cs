/*
 * Controller for menu exception records, built on ControlMaster. Queries go through static
 * dbMenuExcessoes methods, and ParseSingleRowDataTable maps each returned row. The SetTipoBean and
 * SetTipoObjDB overrides tell the base class which bean type and data object to use. getById is
 * unsupported, there are no validation rules or reactivation checks, and deletes are always
 * allowed.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbBase;
using System.Data;
using Util;

namespace MenuBase
{
    public class MenuExcessoesControl : ControlMaster
    {
        public MenuExcessoesControl() : base(){}

        public List<MenuExcessoes> GetMenuExcessoes()
        {
            List<MenuExcessoes> lst = new List<MenuExcessoes>();

            DataTable dt = dbMenuExcessoes.dbGetMenuExcessoes();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MenuExcessoes me = new MenuExcessoes();
                me = (MenuExcessoes) ParseSingleRowDataTable(dt.Rows[i]);
                lst.Add(me);
            }

            return lst;
        }

        public MenuExcessoes GetMenuExcessoesByIdMenu(int IdMenu)
        {

            DataTable dt = dbMenuExcessoes.dbGetMenuExcessoesByIdMenu(IdMenu);

            // Only the first row is used; with no rows, a default object with both ids 0 is
            // returned.
            if (dt.Rows.Count > 0)
            {
                return (MenuExcessoes)ParseSingleRowDataTable(dt.Rows[0]);
            }
            else
            {
                return new MenuExcessoes();
            }
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {

            // A null row yields null, which the callers above cast and return or add as it is.
            if (dr != null)
            {
                MenuExcessoes me = new MenuExcessoes();

                me.IDMenuExcessoes = Util.Util.ParseInt(dr["id_menu_excessoes"]);
                me.IDMenu = Util.Util.ParseInt(dr["id_menu"]);

                return me;
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(MenuExcessoes);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbMenuExcessoes();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotSupportedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Mensagem is always empty, so this always returns true.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;

            return Mensagem == String.Empty;
        }

    }
}
