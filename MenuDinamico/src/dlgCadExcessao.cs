/*
 * Edits the exception states of one menu item. The constructor loads the item's exception record
 * and joins its states into the text box. OK writes the record again, deletes each stored state,
 * then writes one row per typed state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MenuBase;

namespace MenuDinamico
{
    /// <summary>
    /// The states (UF) recorded as exceptions of one menu item (frmCadMenu, debugging only): typed
    /// separated by commas; OK writes the item's exception and replaces its states.
    /// </summary>
    public class dlgCadExcessao : Form
    {
        private readonly int IdMenu;
        private readonly TextBox txtEstados = new TextBox { Left = 10, Top = 28, Width = 260 };

        public dlgCadExcessao(int IdMenu)
        {
            this.IdMenu = IdMenu;
            Text = "Exceções do item de menu";
            ClientSize = new System.Drawing.Size(280, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            var btnOK = new Button { Text = "OK", Left = 195, Top = 60, DialogResult = DialogResult.OK };
            btnOK.Click += btnOK_Click;
            Controls.Add(new Label { Text = "Estados (UF, separados por vírgula)", Left = 10, Top = 8, Width = 260 });
            Controls.Add(txtEstados);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            var me = new MenuExcessoesControl().GetMenuExcessoesByIdMenu(IdMenu);
            txtEstados.Text = string.Join(",", new MenuExcessoesEstadosControl().GetMenuExcessoesEstadosByIdMenuExcessoes(me.IDMenuExcessoes).Select(p => p.Estado));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The record is read again rather than kept from the constructor, and the id that
            // write returns is the one the new states are attached to.
            var me = new MenuExcessoesControl().GetMenuExcessoesByIdMenu(IdMenu);
            me.IDMenu = IdMenu;
            me.IDMenuExcessoes = new MenuExcessoesControl().write(me);
            var ctlEstados = new MenuExcessoesEstadosControl();
            // Stored states are deleted before writing, so the typed list replaces them rather
            // than adding to them.
            foreach (var est in ctlEstados.GetMenuExcessoesEstadosByIdMenuExcessoes(me.IDMenuExcessoes))
                new dbBase.dbMenuExcessoesEstados().dbDelete(est.IDMenuExcessoesEstados);
            // Example: " sp, rs,," splits into " sp", " rs", "", "" and writes SP and RS; empty
            // pieces are skipped, but a repeated state is written twice.
            foreach (var uf in txtEstados.Text.Split(',').Select(p => p.Trim().ToUpper()).Where(p => p != string.Empty))
                ctlEstados.write(new MenuExcessoesEstados { IDMenuExcessoes = me.IDMenuExcessoes, Estado = uf });
        }
    }
}
