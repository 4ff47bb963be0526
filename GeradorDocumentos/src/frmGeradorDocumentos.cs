/*
 * Hosts the document generation form; once it loads, all its behavior comes from a
 * frmGeradorDocumentosControl that attaches handlers to its controls.
 */
using System;
using System.Windows.Forms;

namespace GeradorDocumentos
{
    [Util.Annotations.ExtendedProperties("GERDOC")]
    public partial class frmGeradorDocumentos : BaseForm.frmBaseSemRibbon
    {
        public frmGeradorDocumentos()
        {
            InitializeComponent();
        }

        private void frmGeradorDocumentos_Load(object sender, EventArgs e)
        {
            new frmGeradorDocumentosControl(this);
        }


    }
}
