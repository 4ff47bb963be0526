/*
 * Controller for menu exception states, built on ControlMaster like MenuExcessoesControl. Static
 * dbMenuExcessoesEstados queries return either all states or those of one exception, and
 * ParseSingleRowDataTable maps their rows one by one. SetTipoBean and SetTipoObjDB give the base
 * class its bean type and data object. getById throws NotSupportedException, validation lists stay
 * empty and deletion is always allowed.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbBase;
using System.Data;
using Util;

namespace MenuBase
{
    public class MenuExcessoesEstadosControl : ControlMaster
    {
        public MenuExcessoesEstadosControl() : base(){}

        public List<MenuExcessoesEstados> GetMenuExcessoesEstados()
        {
            List<MenuExcessoesEstados> lst = new List<MenuExcessoesEstados>();

            DataTable dt = dbMenuExcessoesEstados.dbGetMenuExcessoesEstados();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MenuExcessoesEstados me = new MenuExcessoesEstados();
                me = (MenuExcessoesEstados) ParseSingleRowDataTable(dt.Rows[i]);
                lst.Add(me);
            }

            return lst;
        }

        public List<MenuExcessoesEstados> GetMenuExcessoesEstadosByIdMenuExcessoes(int IdMenuExcessoes)
        {
            // Returns every state of the given exception; with no rows the list is empty, not
            // null.
            List<MenuExcessoesEstados> lst = new List<MenuExcessoesEstados>();
            DataTable dt = dbMenuExcessoesEstados.dbGetMenuExcessoesEstadosByIdMenuExecessoes(IdMenuExcessoes);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                MenuExcessoesEstados me = new MenuExcessoesEstados();
                me = (MenuExcessoesEstados)ParseSingleRowDataTable(dt.Rows[i]);
                lst.Add(me);
            }

            return lst;
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {

            // A null row yields null, which the list methods above add as it is.
            if (dr != null)
            {
                MenuExcessoesEstados me = new MenuExcessoesEstados();

                me.IDMenuExcessoesEstados = Util.Util.ParseInt(dr["id_menu_excessoes_estados"]);
                me.IDMenuExcessoes = Util.Util.ParseInt(dr["id_menu_excessoes"]);
                me.Estado = Util.Util.ParseString(dr["estado"]);

                return me;
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(MenuExcessoesEstados);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbMenuExcessoesEstados();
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
            // Clears any earlier messages and adds none, so every object passes validation.
            obj.Validacoes = new List<Validacao>();
        }

        /// <summary>
        /// Always returns true with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;

            return Mensagem == String.Empty;
        }

    }
}
