using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLBase;
using blCnhSystem;
using Parametros2;

namespace ProjectControlsCnhSystem
{
    /// <summary>
    /// One system parameter on frmParametros2: its caption (Rotulo), the editor the screen gives it
    /// (ControlChild) and its stored value, read by key (Chave) for the signed-in user. The screen
    /// fills the editor from the value (CarregaControle) and reads it back (CarregaValor, which calls
    /// AtribuiValor); Gravar keeps a changed value as a new dated value of the parameter's history.
    /// "Histórico" adds a value from a base date (dlgParametroHist), kept by the next Gravar.
    /// </summary>
    public class ItemParametro : UserControl
    {
        private readonly Panel pnlRotulo = new Panel { Dock = DockStyle.Top, Height = 16 };
        private readonly Label lblRotulo = new Label { Dock = DockStyle.Fill };
        private readonly LinkLabel lnkHistorico = new LinkLabel { Text = "Histórico", AutoSize = true, Dock = DockStyle.Right };
        private readonly Panel pnlControle = new Panel { Dock = DockStyle.Fill };
        private Control _ControlChild;
        private Action<string> _CarregaControle;
        private Parametros parametro;

        public ItemParametro()
        {
            Controls.Add(pnlControle);
            Controls.Add(pnlRotulo);
            pnlRotulo.Controls.Add(lblRotulo);
            pnlRotulo.Controls.Add(lnkHistorico);
            lnkHistorico.LinkClicked += lnkHistorico_LinkClicked;
        }

        public string Chave { get; set; }
        public string Rotulo { get { return lblRotulo.Text; } set { lblRotulo.Text = value; } }
        public bool Obrigatorio { get; set; }
        public int IdOperador { get; set; }
        private string valor;

        /// <summary>The value the editor shows (read back through CarregaValor).</summary>
        public string Valor
        {
            get
            {
                if (CarregaValor != null) CarregaValor(this);
                return valor;
            }
        }

        public Action<Control> CarregaValor { get; set; }

        /// <summary>The editor, placed under the caption across the item's width.</summary>
        public Control ControlChild
        {
            get { return _ControlChild; }
            set
            {
                if (_ControlChild != null) pnlControle.Controls.Remove(_ControlChild);
                _ControlChild = value;
                if (value == null) return;
                value.Location = new Point(0, 0);
                if (value.Dock == DockStyle.None) value.Width = ClientSize.Width - Padding.Horizontal;
                pnlControle.Controls.Add(value);
            }
        }

        /// <summary>Set by the screen once the editor is in place: the stored value is read and shown.</summary>
        public Action<string> CarregaControle
        {
            get { return _CarregaControle; }
            set
            {
                _CarregaControle = value;
                if (value == null || DesignMode) return;
                parametro = new ParametrosControl().GetByChave(Chave, MenuBase.VariaveisSistema.IdUsuarios);
                valor = parametro.Valor ?? string.Empty;
                value(valor);
            }
        }

        public void AtribuiValor(string valor)
        {
            this.valor = valor;
        }

        /// <summary>A required parameter must have a value.</summary>
        public bool isValid()
        {
            return !Obrigatorio || !string.IsNullOrEmpty(Valor);
        }

        public void Gravar()
        {
            if (parametro == null) return;
            DateTime agora = Functions.GetDataHoraAtual();
            string novo = Valor;
            if (novo != (parametro.Valor ?? string.Empty))
                parametro.ParametrosValoresHist.Add(new ParametrosValores { Valor = novo, DataBase = agora });
            if (!parametro.ParametrosValoresHist.Any(v => v.GetPK() == 0)) return;

            foreach (ParametrosValores v in parametro.ParametrosValoresHist.Where(v => v.GetPK() == 0))
            {
                v.DataHoraCadastro = agora;
                v.IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios;
                v.IDOperadores = IdOperador;
            }
            parametro.Chave = Chave;
            parametro.IDUsuarios = MenuBase.VariaveisSistema.IdUsuarios;
            parametro.IDOperador = IdOperador;
            new ParametrosControl().write(parametro);
            parametro = new ParametrosControl().GetByChave(Chave, MenuBase.VariaveisSistema.IdUsuarios);
        }

        private void lnkHistorico_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (parametro == null) return;
            dlgParametroHist dlg = new dlgParametroHist(parametro.ParametrosValoresHist, parametro.GetPK(), MenuBase.VariaveisSistema.IdUsuarios);
            dlg.BackColor = FindForm().BackColor;
            dlg.StartPosition = FormStartPosition.CenterParent;
            if (dlg.ShowDialog(FindForm()) == DialogResult.OK)
                parametro.ParametrosValoresHist.Add(dlg.ParametrosV);
        }
    }
}
