/*
 * Builds the application menu through one shared MenuManager. GeraMenu calls Carregar, which
 * creates the manager on first use with the given operator, user, program, form, application menu
 * and ribbon, and a null last argument. GeraMenu then calls CriaMenu(0) on that manager.
 */
using System;
using Util;
using MenuBase;
using BLBase;
using System.Windows.Forms;
using Elegant.Ui;
using System.Drawing.Imaging;
using Serializacao;
using FirebirdSql.Data.FirebirdClient;
using dbBase;

namespace MenuBase
{
    public static class SingleMenuManager
    {
        private static MenuManager MenuProp;
        private static Boolean Carregar(int IdOperador, int IdUsuario, int idProgramas,
          Form frmPrinc, ApplicationMenu AppMenu, Ribbon RibPrincipal)
        {
            // Only the first call constructs the manager, so later calls reuse it and ignore any
            // new arguments passed in.
            if (MenuProp == null)
                MenuProp = new MenuManager(IdOperador, IdUsuario, idProgramas, 
                    frmPrinc, AppMenu, RibPrincipal, null); 



            return (MenuProp != null);

        }
        public static void GeraMenu(int IdOperador, int IdUsuario, int idProgramas,
            Form frmPrinc, ApplicationMenu AppMenu, Ribbon RibPrincipal)

        {
                   if (Carregar(IdOperador, IdUsuario, idProgramas, 
                       frmPrinc, AppMenu, RibPrincipal))
                    MenuProp.CriaMenu(0);

            
        }
    
    }
}
