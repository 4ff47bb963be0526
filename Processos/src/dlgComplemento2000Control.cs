/*
 * Drives the 2000 complement dialog for one Processo. The constructor binds the certificate-type
 * combo to TipoCertificado, puts colaborator searches on the director and instructor pickers, and
 * keeps the process for later lookups. CarregaTela finds the process's certificate of type "1" and
 * its minute book, and uses them to prefill book, page, certificate number and date. Shown then
 * selects the first certificate type. CarregaObjeto resolves both pickers to colaborators and
 * builds a Comp2000 from their Inscricao codes and the form fields.
 */
using System;
using System.Linq;
using BaseForm;
using System.Drawing;
using BLBase;
using blCnhSystem;
using blCnhSystem.OperacoesXML;
using Util;
using ListaPesquisas;

namespace Processos
{
    public class dlgComplemento2000Control : dlgControlMaster
    {
        private Processo proc;
        private new dlgComplementoOperacao2000 frmEsp;

        #region Métodos

        public dlgComplemento2000Control(string NomeEntidade, busMaster obj, ControlMaster Control, 
                                                string Acao, Color BackColor, dlgBase frm, Processo proc)
            : base(NomeEntidade, obj, Control, Acao, BackColor, frm)
        {
            this.frmEsp = (dlgComplementoOperacao2000)frm;
            this.frmEsp.cmbTpCertificado.Combo.DisplayMember = "Value";
            this.frmEsp.cmbTpCertificado.Combo.ValueMember = "Key";
            this.frmEsp.Shown += new EventHandler(frmEsp_Shown);
            this.frmEsp.cmbTpCertificado.Combo.DataSource = EnumHelper.ToList(typeof(TipoCertificado));
            this.frmEsp.ldrDiretor.ConfigPesquisa = new ConfigPesqColaborador();
            this.frmEsp.ldrInstrutor.ConfigPesquisa = new ConfigPesqColaborador();
            this.proc = proc;
        }
        
        void ldrLivroAta_ObjChanged(object sender, EventArgs e)
        {
            ProcessosCertificados certificado = new ProcessosCertificadosControl().GetProcessosCertificadosByIdProcessoTipo(this.proc.IDProcesso, "1");
            LivroAta livroatanovo = (LivroAta)new LivroAtaControl().getById(certificado.IDLivrosAta);
            this.frmEsp.txtNumLivro.Text = livroatanovo.Numero.ToString();
            this.frmEsp.txtNumFolha.Text = certificado.LivroAtaPagina.ToString();
            this.frmEsp.txtNumCertificado.Text = certificado.Numero.ToString();
        }

        private void frmEsp_Shown(object sender, EventArgs e)
        {
            // DataSource was bound in the constructor, so the list is already populated here.
            // Index 0 is the first entry that EnumHelper.ToList produced.
            this.frmEsp.cmbTpCertificado.Combo.SelectedIndex = 0;
        }

        protected override void CarregaObjeto()
        {
            TipoCertificado? tpCert = null;
            // A null SelectedValue is treated as S, and S itself maps to a null TipoCertificado.
            if ((TipoCertificado)(this.frmEsp.cmbTpCertificado.Combo.SelectedValue ?? TipoCertificado.S) != TipoCertificado.S)
                tpCert = (TipoCertificado)this.frmEsp.cmbTpCertificado.Combo.SelectedValue;

            // Each picker's Codigo is reloaded through its own new ColaboradoresControl, and only
            // the resulting Inscricao is stored in Comp2000.
            Colaboradores colDirEnsino = (Colaboradores)new ColaboradoresControl("", true).getById(this.frmEsp.ldrDiretor.Codigo);
            Colaboradores colInstrutor = (Colaboradores)new ColaboradoresControl("", true).getById(this.frmEsp.ldrInstrutor.Codigo);

            this.obj = new Comp2000()
            {
                CodDirEnsino = colDirEnsino.Inscricao,
                CodInstrutor = colInstrutor.Inscricao,
                DtEmissao = Util.Util.ParseDateTime(this.frmEsp.mskData.Text),
                NumFolha = this.frmEsp.txtNumFolha.Text,
                NumLivro = this.frmEsp.txtNumLivro.Text,
                NumeroCerficicado = this.frmEsp.txtNumCertificado.Text,
                TipoCertificado = tpCert
            };
        }

        protected override void CarregaTela()
        {
            ProcessosCertificados certificado = new ProcessosCertificadosControl().GetProcessosCertificadosByIdProcessoTipo(this.proc.IDProcesso, "1");
            LivroAta livroata = (LivroAta)new LivroAtaControl().getById(certificado.IDLivrosAta);
            // The book number is written only when the minute-book lookup returns an object.
            if (livroata != null)
            { 
                this.frmEsp.txtNumLivro.Text = livroata.Numero.ToString(); 
            }
            // An IDProcessosCertificados of 0 or less counts as no stored certificate. In that
            // case the page, number and date fields keep their current text.
            if (certificado.IDProcessosCertificados > 0)
            {
                this.frmEsp.txtNumFolha.Text = certificado.LivroAtaPagina.ToString();
                this.frmEsp.txtNumCertificado.Text = certificado.Numero.ToString();
                this.frmEsp.mskData.Text = certificado.DataCertificado.ToShortDateString();
            }
        }

        protected override void FocusPrimeiroCampoEditor()
        {
            this.frmEsp.cmbTpCertificado.Focus();
        }

        #endregion
    }
}
