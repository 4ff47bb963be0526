/*
 * An empty business object with no fields of its own: GetPK always returns 0 and SetPK ignores its
 * argument. GetValues and GetDescription return an empty array and an empty string.
 */
using System;
using System.Windows.Forms;

namespace BLBase
{
    public class PesquisaSatisfacao : busMaster
    {

        public override int GetPK()
        {
            return 0;
        }

        public override void SetPK(int Valor)
        {
       
        }

        public override object[] GetValues()
        {
            return new object[]{};
        }

        public override string GetDescription()
        {
            return String.Empty;
        }
    }
}
