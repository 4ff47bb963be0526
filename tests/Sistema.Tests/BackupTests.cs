/*
 * Drives the backup and restore screens end to end against the live database. A marker row is
 * inserted, frmBkp writes one dump file per database into a new temporary folder, the row is
 * changed, and frmRestauracao loads the dumps so that the original text comes back. The screens'
 * private controls are reached by reflection and clicked, and DialogWatcher collects the messages
 * the screens show, so the tests can check for success or refusal text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ApplicativoBackupCNH;
using dbBase;
using MenuBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The backup and restore program (ApplicativoBackupCNH): frmBkp dumps both databases into a
    /// folder through BackMngr (mysqldump), frmRestauracao loads the dumps back (mysql); a folder
    /// left empty or missing is refused.
    /// </summary>
    public class BackupTests
    {
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;

        public BackupTests()
        {
            // A fixed pt-BR culture keeps number and date formatting in the screens independent of
            // the machine running the tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        }

        private static T Campo<T>(Form frm, string nome)
        {
            // Only fields declared on the form's own type are searched, because GetField does not
            // return private fields of a base class; a missing name gives a null FieldInfo, and
            // GetValue then throws.
            return (T)frm.GetType().GetField(nome, Privado).GetValue(frm);
        }

        /// <summary>Clicks the button and pumps messages until the screen is enabled again (its worker has ended).</summary>
        private static void Executa(Form frm, string botao)
        {
            Campo<Button>(frm, botao).PerformClick();
            // The screen is disabled while its worker runs. Because the loop is a do-while,
            // messages are pumped at least once, so a refusal that never disables the form still
            // gets its message shown. After two minutes the loop gives up, and the later asserts
            // fail instead of the run blocking.
            DateTime fim = DateTime.Now.AddMinutes(2);
            do Application.DoEvents(); while (!frm.Enabled && DateTime.Now < fim);
        }

        private static string Descricao()
        {
            // Rows[0] expects at least one marker row; the finally block of the test deletes them
            // all by the same prefix.
            return (string)SingleConnect.ExecuteQueryLivreUnhandled("select descricao from nacionalidades_tbl where descricao like 'Backup %'").Rows[0][0];
        }

        [Fact]
        public void BackupNaPastaERestauracaoDevolvemALinhaAlterada()
        {
            string pasta = Path.Combine(Path.GetTempPath(), "backup_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            SingleConnect.ExecuteCMDLivreUnhandled("insert into nacionalidades_tbl (descricao) values ('Backup original')", false);
            try
            {
                using (frmBkp frm = new frmBkp())
                using (DialogWatcher d = new DialogWatcher())
                {
                    frm.Show();
                    Campo<TextBox>(frm, "txtPathBackup").Text = pasta;
                    Executa(frm, "btnIniciar");
                    Assert.Contains(d.Textos, t => t.Contains("Backup criado com sucesso"));
                }
                // Single throws unless exactly one dump of each database was written to the
                // folder.
                string criarDb = Directory.GetFiles(pasta, "criar_db_bkp_*.sql").Single();
                string criarCnhsystemDb = Directory.GetFiles(pasta, "criar_cnhsystem_db_bkp_*.sql").Single();

                // The row is changed after the dump, so the restore can be seen to undo the
                // change.
                SingleConnect.ExecuteCMDLivreUnhandled("update nacionalidades_tbl set descricao = 'Backup alterada' where descricao = 'Backup original'", false);
                // The restore is refused while an operator is signed in (a signal within 20 s): one
                // left by an earlier test is let age out first.
                DateTime limite = DateTime.Now.AddSeconds(25);
                while (new OperadoresControl().GetLogins(new ConfiguracoesSisControl().Get().IdSistemas).Any(p => p.Online) && DateTime.Now < limite)
                    Thread.Sleep(1000);
                using (frmRestauracao frr = new frmRestauracao())
                using (DialogWatcher d = new DialogWatcher())
                {
                    frr.Show();
                    Campo<TextBox>(frr, "txtPathArqBkpCriarDB").Text = criarDb;
                    Campo<TextBox>(frr, "txtPathSelectCriarCnhsystemDb").Text = criarCnhsystemDb;
                    Executa(frr, "btnIniciarRestauracao");
                    Assert.Contains(d.Textos, t => t.Contains("Backup restaurado com sucesso"));
                }
                Assert.Equal("Backup original", Descricao());
            }
            finally
            {
                SingleConnect.ExecuteCMDLivreUnhandled("delete from nacionalidades_tbl where descricao like 'Backup %'", false);
                Directory.Delete(pasta, true);
            }
        }

        [Fact]
        public void BackupRecusaPastaVaziaOuInexistente()
        {
            using (frmBkp frm = new frmBkp())
            using (DialogWatcher d = new DialogWatcher())
            {
                frm.Show();
                // The first path is empty and the second is GUID-named and never created; both
                // must give the same refusal.
                foreach (string pasta in new[] { "", Path.Combine(Path.GetTempPath(), "nao_existe_" + Guid.NewGuid().ToString("N")) })
                {
                    Campo<TextBox>(frm, "txtPathBackup").Text = pasta;
                    Executa(frm, "btnIniciar");
                }
                Assert.Equal(2, d.Textos.Count(t => t.Contains("É necessário informar o caminho para salvar o backup")));
                Assert.DoesNotContain(d.Textos, t => t.Contains("sucesso"));
            }
        }
    }
}
