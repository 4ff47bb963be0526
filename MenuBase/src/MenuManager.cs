/*
 * Builds the ribbon tabs and the application menu from the operator's access entries, and fills
 * deeper levels on demand. CriaMenu starts at level 0 with both targets. CriarMenu asks
 * ControlMenuFactory for a control per entry, attaches it with AddParent and recurses into
 * containers. The tab-change handler and DropDownBase_Click load and build the children of an
 * empty tab page or drop-down when it is opened.
 */
namespace MenuBase
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Elegant.Ui;

    public class MenuManager
    {
        private int IdOperador;
        private int IdUsuario;
        private int IdSistemas;
        private Form frmPrinc;
        private ApplicationMenu AppMenu;
        private Ribbon RibPrincipal;
        private MenuAcessosControl MAcessosCtl;
        private List<KeyValuePair<string, string>> lstAtalhos;
        private List<KeyValuePair<string, EventHandler>> lstFuncoesAtalhos;

        public MenuManager(int IdOperador, int IdUsuario, int idProgramas, Form frmPrinc, ApplicationMenu AppMenu, Ribbon RibPrincipal, List<KeyValuePair<string, string>> lstAtalhos)
        {
            this.IdOperador = IdOperador;
            this.IdUsuario = IdUsuario;
            IdSistemas = idProgramas;
            this.frmPrinc = frmPrinc;
            this.AppMenu = AppMenu;
            this.RibPrincipal = RibPrincipal;
            this.lstAtalhos = lstAtalhos;
            lstFuncoesAtalhos = new List<KeyValuePair<string, EventHandler>>();
            // Shared access loader for the build and for tab changes; DropDownBase_Click creates
            // its own.
            MAcessosCtl = new MenuAcessosControl("Operador");

            // The handler stays attached for the manager's lifetime; nothing here detaches it.
            RibPrincipal.CurrentTabPageChanged += RibPrincipal_CurrentTabPageChanged;
        }

        void RibPrincipal_CurrentTabPageChanged(object sender, EventArgs e)
        {
            if (RibPrincipal.CurrentTabPage != null)
            {
                if (RibPrincipal.CurrentTabPage.Tag != null)
                {
                    if (RibPrincipal.CurrentTabPage.Tag is MenuAcessos)
                    {
                        var item = (MenuAcessos)RibPrincipal.CurrentTabPage.Tag;
                        // Only an empty first child control triggers loading, so a built tab is
                        // not rebuilt. The tab page needs at least one child control, or the index
                        // throws.
                        if (RibPrincipal.CurrentTabPage.Controls[0].Controls.Count == 0)
                            if (MAcessosCtl.TemFilhos(item.IdProprietario, item.Id))
                            {
                                RibPrincipal.CurrentTabPage.Controls[0].Controls.Clear();
                                var Filhos = MAcessosCtl.GetFilhos(item.IdProprietario, item.Id, true);
                                // item.FILHOS and the list passed to CriarMenu are the same
                                // object, and CriarMenu empties it as it removes each built entry.
                                item.FILHOS = Filhos;
                                // Builds at level 1 with Deep set, so every child that is a
                                // container gets its subtree built immediately.
                                this.CriarMenu(item.Id, RibPrincipal.CurrentTabPage.Controls[0], null, 1, ref Filhos, true);
                            }
                    }
                }
            }
        }

        public void DropDownBase_Click(object sender, EventArgs e)
        {
            // The sender must be an application-menu right-pane popup; any other sender makes the
            // cast throw.
            var itControl = (ApplicationMenuRightPanePopupMenu)sender;
            if (itControl.Owner.Tag != null)
            {
                if (itControl.Owner.Tag is MenuAcessos)
                {
                    var item = (MenuAcessos)(itControl.Owner).Tag;
                    var MAcessos = new MenuAcessosControl("Operador");
                    // The same load-once check as for tab pages, based on the popup's item count.
                    if (itControl.Items.Count == 0)
                        if (MAcessos.TemFilhos(item.IdProprietario, item.Id))
                        {
                            itControl.Items.Clear();
                            var Filhos = MAcessos.GetFilhos(item.IdProprietario, item.Id, true);
                            item.FILHOS = Filhos;

                            CriarMenu(item.Id, itControl, null, 1, ref Filhos, true);
                        }
                }
            }
        }

        public void CriaMenu(int IdPai)
        {
            var Filhos = MAcessosCtl.GetFilhos(IdOperador, IdPai, false);
            var FilhosAtalhos = new List<MenuAcessos>();
            FilhosAtalhos.AddRange(Filhos);
            // Builds at level 0 with the ribbon as first target and the application menu as
            // second. Only the second counts as the application menu, so a folder becomes a tab
            // page in the ribbon and a drop-down in the application menu.
            this.CriarMenu(IdPai, RibPrincipal, AppMenu, 0, ref Filhos, false);
        }

        public void CriarMenu(int IdPai, System.ComponentModel.Component CtlPai, System.ComponentModel.Component CtlPai2, int Nivel, ref List<MenuAcessos> Acessos, bool Deep = false)
        {
            // Saved so that each sibling starts at this call's level after a recursion has
            // incremented Nivel.
            int NivelOrigem = Nivel;
            bool Main = (CtlPai as ApplicationMenu) != null;
            bool Main2 = (CtlPai2 != null) && ((CtlPai2 as ApplicationMenu) != null);
#pragma warning disable 219
            MenuAcessos ma;
            System.Windows.Forms.Control ctl;
            System.Windows.Forms.Control ctl2 = null;
            System.ComponentModel.Component container;
            System.ComponentModel.Component container2 = null;
#pragma warning restore 219
            // Total is fixed before the loop because each pass removes the front entry. Acessos is
            // read at index 0 every time and is empty afterwards.
            int Total = Acessos.Count;
            for (int i = 0; i < Total; i++)
            {
                ma = Acessos[0];
                KeyValuePair<string, EventHandler> Atalho;
                ctl = ControlMenuFactory.GetInstance(ref Nivel, ref Main, ma.TipoItem, ref ma, out container, ref IdSistemas, ref IdUsuario, ref frmPrinc, this, lstAtalhos, out Atalho);
                if (Atalho.Key == string.Empty)
                    lstFuncoesAtalhos.Add(Atalho);
                // The second target gets its own control for the same entry, built with Main2, so
                // the two controls may differ in kind.
                if (CtlPai2 != null)
                {
                    KeyValuePair<string, EventHandler> Atalho2;
                    ctl2 = ControlMenuFactory.GetInstance(ref Nivel, ref Main2, ma.TipoItem, ref ma, out container2, ref IdSistemas, ref IdUsuario, ref frmPrinc, this, lstAtalhos, out Atalho2);
                    if (Atalho2.Key == string.Empty)
                        lstFuncoesAtalhos.Add(Atalho2);
                }
                // Only containers recurse. Without Deep, only the first sibling's subtree is built
                // now, and the rest wait for the on-demand handlers. The recursion passes Deep as
                // false and the entry's IdMenuProgramas as parent id.
                if (container != null)
                    if (i == 0 || Deep)
                    {
                        var Fil = MAcessosCtl.GetFilhos(IdOperador, ma.Id, false);
                        this.CriarMenu(ma.IdMenuProgramas, container, container2, ++Nivel, ref Fil, false);
                    }

                // Undoes ++Nivel. Without this, later siblings would count as deeper and become
                // drop-downs instead of tab pages.
                Nivel = NivelOrigem;
                AddParent(CtlPai, ctl, ma);
                if (CtlPai2 != null)
                    AddParent(CtlPai2, ctl2, ma);

                Acessos.RemoveAt(0);
            }
        }

        /// <summary>
        /// Popup menus take the child in Items, and a ribbon takes a tab page in TabPages. Other
        /// pairs fall through to Controls.Add when the parent is a Control; otherwise nothing is
        /// added.
        /// </summary>
        void AddParent(System.ComponentModel.Component CtlPai, Control ctlFilho, MenuAcessos item)
        {
            if (CtlPai is PopupMenu)
                ((PopupMenu)CtlPai).Items.Add(ctlFilho);
            else if (CtlPai is Ribbon && ctlFilho is RibbonTabPage)
                ((Ribbon)CtlPai).TabPages.Add((RibbonTabPage)ctlFilho);
            else if (CtlPai is Control)
                ((Control)CtlPai).Controls.Add(ctlFilho);
        }
    }
}
