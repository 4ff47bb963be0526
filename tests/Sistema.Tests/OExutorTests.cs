/*
 * Each test starts from an empty temporary scripts folder, points the runner's VariaveiSistema at
 * it and at a local database, and makes sure criar_db.sistemas_tbl has a row whose description
 * contains CNH, adding one only when there is none. VersaoAtualInt is read only after IsValid has
 * succeeded. New scripts go under a folder one above that version, while one script sits in the
 * current version's own folder. Scripts run either through frmExecucao's button or through
 * CarregalstScripts and then Executar, and the tests check each ScriptExecutar, the sistemas_tbl
 * scripts flag and the dated log.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dbBase;
using OExutor;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The script runner (OExutor): its window and Executor run the .sql files of the version
    /// folders newer than the database's version on the local MariaDB, and log the failures.
    /// </summary>
    public class OExutorTests : IDisposable
    {
        private const string Con = "Server=localhost;Database=criar_cnhsystem_db;Uid=sistema;Pwd=sistema";
        // One folder for all tests: the log (SingleLog) keeps the folder it was first opened in.
        private static readonly string Pasta = Path.Combine(Path.GetTempPath(), "oexutor_testes");
        /// <summary>
        /// Stays 0 when a row already existed, so Dispose deletes only a row this test added.
        /// </summary>
        private readonly int idSistema;
        private readonly string versaoNova;

        public OExutorTests()
        {
            // The contents are cleared so that scripts and logs of an earlier test do not carry
            // over; the path itself stays the same.
            if (Directory.Exists(Pasta))
                Directory.Delete(Pasta, true);
            Directory.CreateDirectory(Pasta);
            VariaveiSistema.ConnectionString = Con;
            VariaveiSistema.PathScripts = Pasta;
            // The runner needs the system's row with its version; one is added when there is none.
            if (SingleConnect.ExecuteQueryLivreUnhandled("SELECT versao FROM criar_db.sistemas_tbl WHERE descricao like '%CNH%'").Rows.Count == 0)
            {
                IMyCommand cmd = dbUtil.GetMyCommand("INSERT INTO criar_db.sistemas_tbl (descricao, versao) VALUES (@descricao, @versao); SELECT last_insert_id();");
                cmd.ChangeCommandType(CommandType.Text);
                cmd.AddParameter("@descricao", MyDbTypes.Varchar, "Autoescola CNH");
                cmd.AddParameter("@versao", MyDbTypes.Varchar, "1.0.0");
                idSistema = Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(cmd.GetCommand()));
            }
            string msg;
            Assert.True(new Executor().IsValid(out msg), msg);
            // E.g. with version 15, the new scripts go in folder "16".
            versaoNova = (VariaveiSistema.VersaoAtualInt + 1).ToString();
            // This script is in the current version's folder, not a newer one; the first test's
            // listing of exactly two scripts shows that it is skipped.
            Script(VariaveiSistema.VersaoAtualInt.ToString(), "00_antigo.sql", "create table teste_exutor_antigo (id int);");
        }

        public void Dispose()
        {
            // One test switches to a wrong password, so the connection is restored before cleaning
            // up.
            VariaveiSistema.ConnectionString = Con;
            SingleConnect.ExecuteCMDLivreUnhandled("DROP TABLE IF EXISTS teste_exutor_tbl; DROP PROCEDURE IF EXISTS teste_exutor_sp;");
            if (idSistema > 0)
            {
                IMyCommand cmd = dbUtil.GetMyCommand("DELETE FROM criar_db.sistemas_tbl WHERE id_sistemas = @id");
                cmd.ChangeCommandType(CommandType.Text);
                cmd.AddParameter("@id", MyDbTypes.Int, idSistema);
                SingleConnect.ExecuteCMDLivreUnhandled(cmd.GetCommand());
            }
        }

        private static void Script(string versao, string nome, string texto)
        {
            Directory.CreateDirectory(Path.Combine(Pasta, versao));
            File.WriteAllText(Path.Combine(Pasta, versao, nome), texto);
        }

        private const string CriaTabela = "create table if not exists teste_exutor_tbl (id int primary key, nome varchar(40));\ninsert into teste_exutor_tbl values (1, 'Ana');";
        /// <summary>
        /// Uses DELIMITER lines the way the mysql command-line client does, then calls the
        /// procedure, which adds the table's second row.
        /// </summary>
        private const string Procedure = "DELIMITER $$\ncreate or replace procedure teste_exutor_sp()\nbegin\n  insert into teste_exutor_tbl values (2, 'Bia');\nend$$\nDELIMITER ;\ncall teste_exutor_sp();";

        [Fact]
        public void JanelaListaExecutaEMostraDoisScripts()
        {
            // The scripts are written out of name order; the grid must still list them by name.
            Script(versaoNova, "02_procedure.sql", Procedure);
            Script(versaoNova, "01_cria_tabela.sql", CriaTabela);
            using (frmExecucao frm = new frmExecucao())
            {
                frm.Show();
                DataGridView dgv = (DataGridView)frm.Controls.Find("dgvScripts", true)[0];
                Assert.Equal(new[] { "01_cria_tabela.sql", "02_procedure.sql" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => Path.GetFileName((string)r.Cells["colNomeScript"].Value)));
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Não executado", r.Cells["colSituacao"].Value));

                ((Button)frm.Controls.Find("btnExecutar", true)[0]).PerformClick();

                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("Executado com sucesso", r.Cells["colSituacao"].Value));
                // colVersao holds the name of the version folder each script came from.
                Assert.All(dgv.Rows.Cast<DataGridViewRow>(), r => Assert.Equal(versaoNova, r.Cells["colVersao"].Value));
                ProgressBar pgb = (ProgressBar)frm.Controls.Find("pgbExecucao", true)[0];
                // The bar's maximum is the number of scripts, and its value the number run.
                Assert.Equal(2, pgb.Value);
                Assert.Equal(2, pgb.Maximum);
            }
            // One row comes from the table script and one from the procedure's call.
            Assert.Equal(2, SingleConnect.ExecuteQueryLivreUnhandled("select id from teste_exutor_tbl").Rows.Count);
            // The scripts flag becomes "S" when every script succeeds; compare "N" when one fails.
            Assert.Equal("S", SingleConnect.ExecuteQueryLivreUnhandled("SELECT scripts FROM criar_db.sistemas_tbl").Rows[0][0]);
        }

        [Fact]
        public void ScriptComErroFicaNoLogEOsOutrosSeguem()
        {
            Script(versaoNova, "01_erro.sql", "insert into tabela_que_nao_existe values (1);");
            Script(versaoNova, "02_cria_tabela.sql", CriaTabela);
            Executor exec = new Executor();
            BindingList<ScriptExecutar> lst = new BindingList<ScriptExecutar>();
            exec.CarregalstScripts(lst);
            string avisos = "";
            exec.ScriptExecuted += (s, e) => avisos += e.TotalExecutados + "/" + e.TotalScripts + " ";
            string msg;

            // Executar still returns true when a script fails; each failure is kept on its own
            // ScriptExecutar.
            Assert.True(exec.Executar(out msg, lst));

            // The event fires after every script, the failing one included, with the running count
            // over the total.
            Assert.Equal("1/2 2/2 ", avisos);
            Assert.True(lst[0].Executado);
            Assert.False(lst[0].Sucesso);
            // Situacao holds the error text, which names the missing table.
            Assert.Contains("tabela_que_nao_existe", lst[0].Situacao);
            Assert.True(lst[1].Sucesso);
            // The later script still ran and added its single row.
            Assert.Single(SingleConnect.ExecuteQueryLivreUnhandled("select id from teste_exutor_tbl").Rows);
            Assert.Equal("N", SingleConnect.ExecuteQueryLivreUnhandled("SELECT scripts FROM criar_db.sistemas_tbl").Rows[0][0]);
            // The log is one file per day in the scripts folder, named LogExecutor_ followed by
            // the date as yyyy-MM-dd.
            string log = File.ReadAllText(Path.Combine(Pasta, "LogExecutor_" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt"));
            Assert.Contains("Erro na execução do script " + lst[0].NomeScript, log);
            Assert.Contains("tabela_que_nao_existe", log);
        }

        [Fact]
        public void PastaInexistenteEConexaoRecusadaSaoAvisadasJuntas()
        {
            VariaveiSistema.PathScripts = Path.Combine(Pasta, "nao_existe");
            VariaveiSistema.ConnectionString = Con.Replace("Pwd=sistema", "Pwd=errada");
            string msg;

            Assert.False(new Executor().IsValid(out msg));
            // The folder error comes first, then the connection error on the next line.
            Assert.StartsWith("Diretório de scripts inexistente" + Environment.NewLine + "Erro ao connectar: ", msg);
            // Executar refuses under the same conditions, even with a script in the list.
            Assert.False(new Executor().Executar(out msg, new BindingList<ScriptExecutar> { new ScriptExecutar("x.sql") }));
        }

        [Fact]
        public void PastaDeVersaoNaoNumericaAvisaAoCarregar()
        {
            Script(versaoNova, "01_cria_tabela.sql", CriaTabela);
            Directory.CreateDirectory(Path.Combine(Pasta, "antigos"));
            BindingList<ScriptExecutar> lst = new BindingList<ScriptExecutar>();
            using (DialogWatcher d = new DialogWatcher())
            {
                new Executor().CarregalstScripts(lst);
                // Mono's MessageBox draws its text, so only the box itself is seen.
                Assert.Single(d.Textos);
            }
            // The list stays empty: the valid script in the numeric folder is not loaded either.
            Assert.Empty(lst);
        }
    }
}
