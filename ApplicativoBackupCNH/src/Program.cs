/*
 * Starts the backup program with frmBkp as its main window.
 */
using System;
using System.Windows.Forms;

namespace ApplicativoBackupCNH
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmBkp());
        }
    }
}
