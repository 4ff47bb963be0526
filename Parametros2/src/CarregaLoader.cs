/*
 * Holds a control, form and foreign-key loader; Carrega turns the string key into an int, fetches
 * the entity through the control and hands it to the loader.
 */
using ListaPesquisas;
using System.Windows.Forms;

namespace Parametros2
{
    public class CarregaLoader
    {
        private BLBase.ControlMaster ctl;
        private frmParametros2 frm;
        private LoaderForeignNew ldr;

        public CarregaLoader(BLBase.ControlMaster ctl, frmParametros2 frm, LoaderForeignNew ldr)
        {
            this.ctl = ctl;
            this.frm = frm;
            this.ldr = ldr;
        }

        public void Carrega(string p)
        {
            ldr.SetaValor(ctl.getById(Util.Util.ParseInt(p)));
        }
    }
}
