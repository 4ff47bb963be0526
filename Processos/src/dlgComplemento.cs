/*
 * Dialog deriving from dlgBase with only its designer layout.
 */
using System.Windows.Forms;

namespace Processos
{
	public partial class dlgComplemento : BaseForm.dlgBase
	{
		public dlgComplemento()
		{
			InitializeComponent();
		}
	}
}
