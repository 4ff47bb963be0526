/*
 * Turns one access entry into a ribbon or menu control (a drop-down, a tab page or a button),
 * chosen from its children, its type, the nesting level and whether the target is the application
 * menu. For buttons, it also offers their click handler as a shortcut action when their function
 * appears in the shortcut list.
 */
namespace MenuBase
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Util;

    public static class ControlMenuFactory
    {
        public static Control GetInstance(ref int Nivel, ref bool AppMenu, Enums.TipoMenu TpMenu, ref MenuAcessos Ma, out System.ComponentModel.Component Container, ref int IdSistema, ref int IdUsuario, ref Form frmPrinc, MenuManager mm, List<KeyValuePair<string, string>> lstAtalhos, out KeyValuePair<string, EventHandler> FuncaoAtalho)
        {
            IControlMenu ControlSide = null;
            FuncaoAtalho = new KeyValuePair<string, EventHandler>("", null);
            bool Botao = false;

            // Any item with children becomes a drop-down, and so does a folder or separator in the
            // application menu or below level 0. A folder or separator at level 0 outside the
            // application menu becomes a tab page. Everything else becomes a button.
            if (Ma.FILHOS.Count > 0 || (IsPasta(ref TpMenu) && (AppMenu || (Nivel > 0))))
                ControlSide = new DropDownN() { Ma = Ma, DdClick = mm.DropDownBase_Click };
            else if (Ma.FILHOS.Count > 0 || (IsPasta(ref TpMenu) && (Nivel == 0)))
                ControlSide = new TabPageN() { Ma = Ma };
            else
            {
                ControlSide = new ButtonN();
                ((ButtonN)ControlSide).SetaVariaveis(Ma, IdSistema, IdUsuario, frmPrinc);
                Botao = true;
            }

            var Return = ControlSide.Generate(Ma.NOMEITEM, Ma.FuncaoItem, Ma.Icone, out Container);

            if (Botao)
                if (lstAtalhos != null)
                {
                    var Funcao = Ma.FuncaoItem;
                    // The first matching pair supplies the key. With no match, FuncaoAtalho keeps
                    // its empty key and null handler.
                    if ((lstAtalhos).Any(p => p.Value == Funcao))
                    {
                        FuncaoAtalho = new KeyValuePair<string, EventHandler>((lstAtalhos).First(p => p.Value == Funcao).Key, ((ButtonN)ControlSide).Click_Generico);
                    }
                }

            return Return;
        }

        private static bool IsPasta(ref Enums.TipoMenu TpMenu)
        {
            return (TpMenu == Enums.TipoMenu.Pasta || TpMenu == Enums.TipoMenu.Separador);
        }
    }
}
