/*
 * Exercises the SingleConnect data helpers on the MySql engine against the local MariaDB: a
 * command built with typed parameters, a free query, a scalar and the next-id lookup on a scratch
 * table, and a failing command that warns through a dialog and returns false.
 */
using System.Data;
using dbBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>dbBase.SingleConnect on the MySql engine against the local MariaDB.</summary>
    public class SingleConnectTests
    {
        [Fact]
        public void ComandoConsultaEEscalar()
        {
            Assert.True(SingleConnect.ExecuteCMDLivre("create table if not exists teste_singleconnect (id int primary key, nome varchar(40))"));
            // The table may survive a failed earlier run, because the drop at the end is skipped
            // when an assertion throws, so it is emptied first.
            Assert.True(SingleConnect.ExecuteCMDLivre("delete from teste_singleconnect"));
            IMyCommand cmd = dbUtil.GetMyCommand("insert into teste_singleconnect (id, nome) values (@id, @nome)");
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id", MyDbTypes.Int, 7);
            cmd.AddParameter("@nome", MyDbTypes.Varchar, "Maria");
            Assert.True(SingleConnect.ExecuteCMDLivre(cmd.GetCommand()));

            DataTable dt = SingleConnect.ExecuteQueryLivre("select id, nome from teste_singleconnect");
            Assert.Single(dt.Rows);
            Assert.Equal("Maria", dt.Rows[0]["nome"]);
            Assert.Equal(7L, System.Convert.ToInt64(SingleConnect.ExecuteCMDLivreEscalar("select max(id) from teste_singleconnect")));
            // With 7 as the only id, GetUltId returns 8, one more than the current maximum.
            Assert.Equal(8, dbUtil.GetUltId("teste_singleconnect", "id"));
            SingleConnect.ExecuteCMDLivre("drop table teste_singleconnect");
        }

        [Fact]
        public void ComandoInvalidoAvisaERetornaFalso()
        {
            // DialogWatcher records the text of the dialogs shown inside its scope, so the warning
            // can be checked without blocking the test.
            using (DialogWatcher dialogos = new DialogWatcher())
            {
                // An unknown table makes the command fail; ExecuteCMDLivre reports this by
                // returning false instead of throwing.
                Assert.False(SingleConnect.ExecuteCMDLivre("update tabela_que_nao_existe set x = 1"));
                Assert.Contains(dialogos.Textos, t => t.Contains("entre em contato com o suporte"));
            }
        }
    }
}
