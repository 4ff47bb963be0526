using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using dbBase;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The data classes of dbCnhSystem and dbModuloFinanceiro written and read back through their own
    /// code against the MariaDB schema (db/schema.sql).
    /// </summary>
    public class DadosTests
    {
        public DadosTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // dbClientes.dbWrite reads these parameters of the user (1) the tests write with, and
            // throws after saving the row when they are missing: first-run data, arranged here.
            using (new DialogWatcher())
                foreach (string chave in new[] { "ID_ARTEFATO_FOTO_CLIENTE", "ID_ARTEFATO_TEMPLATE_BIOMETRIA_CLIENTE" })
                {
                    DataTable p = dbCnhSystem.dbParametros.dbGetByChave(chave, 1);
                    int id = p.Rows.Count == 0 ? new dbCnhSystem.dbParametros().dbWrite(new object[] { 0, 1, chave, null, null, DateTime.Today }) : Convert.ToInt32(p.Rows[0]["id_parametros"]);
                    if (p.Rows.Count == 0 || !"1".Equals(p.Rows[0]["valor"]))
                        new dbCnhSystem.dbParametrosValores().dbWrite(new object[] { 0, id, "1", DateTime.Now.AddMinutes(-1), DateTime.Now, 1, 1 });
                }
        }

        // The values tried for a slot of a dbWrite Args array that the class cannot cast.
        private static readonly object[] Valores = { 1, "S", 'S', DateTime.MinValue, 1m, 1.0, false, new byte[] { 1 }, 1f, 1L, (short)1, new object[] { 1 } };

        /// <summary>
        /// Builds dbWrite's Args from what the class itself accepts: a slot (1) is added while dbWrite
        /// reads past the end; when a cast fails, the slot whose other value lets dbWrite get further is
        /// changed. Args[0], the id, is 0, so the write is an insert. Returns the id dbWrite gives back.
        /// </summary>
        private static int Escreve(IDBClass db, List<object> args)
        {
            while (args.Count < 150)
            {
                Exception e = Tenta(db, args, out int id);
                if (e == null) return id;
                int onde = Onde(e, db);
                if (e is IndexOutOfRangeException && e.TargetSite?.DeclaringType == db.GetType()) { args.Add(args.Count == 0 ? (object)0 : 1); continue; }
                if (onde < 0 || !(e is InvalidCastException || e is FormatException)) ExceptionDispatchInfo.Capture(e).Throw();
                bool achou = false;
                for (int j = args.Count - 1; j >= 0 && !achou; j--)
                {
                    object antes = args[j];
                    foreach (object v in Valores)
                    {
                        args[j] = v;
                        Exception e2 = Tenta(db, args, out id);
                        if (e2 == null) return id;
                        if (achou = Onde(e2, db) > onde || e2 is IndexOutOfRangeException && e2.TargetSite?.DeclaringType == db.GetType()) break;
                    }
                    if (!achou) args[j] = antes;
                }
                if (!achou) ExceptionDispatchInfo.Capture(e).Throw();
            }
            throw new InvalidOperationException("dbWrite não aceitou os argumentos");
        }

        private static Exception Tenta(IDBClass db, List<object> args, out int id)
        {
            id = 0;
            try { id = db.dbWrite(args.ToArray()); return null; }
            catch (Exception e) { return e; }
        }

        // Where in dbWrite itself the exception arose (IL offset), or -1 when it came from elsewhere.
        private static int Onde(Exception e, IDBClass db)
        {
            var f = new System.Diagnostics.StackTrace(e).GetFrames()?.FirstOrDefault(q => q.GetMethod()?.DeclaringType == db.GetType() && q.GetMethod().Name == "dbWrite");
            return f == null ? -1 : f.GetILOffset();
        }

        private static IDBClass Cria(string nome)
        {
            Type t = TodasAsClasses().First(c => c.FullName == nome);
            var ctor = t.GetConstructors().OrderBy(c => c.GetParameters().Length).First();
            return (IDBClass)ctor.Invoke(ctor.GetParameters().Select(p => p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray());
        }

        private static IEnumerable<Type> TodasAsClasses()
        {
            return new[] { typeof(dbCnhSystem.dbClientes).Assembly, typeof(dbModuloFinanceiro.dbAgentes).Assembly }
                .SelectMany(a => a.GetTypes()).Where(t => typeof(IDBClass).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
        }

        private static int Id(DataTable dt, IDBClass db) => dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0][db.GetPkName()]);

        /// <summary>
        /// Registration job path: insert with id 0, update of the same row, navigation with
        /// GetFirst/GetNext/GetPrevious/GetLast over the class's own table and key, then the delete the
        /// screens call (dbDelete with a date): the row is gone or, where the class names an exclusion
        /// field, stamped; either way navigation no longer finds it.
        /// </summary>
        [Theory]
        [InlineData("dbCnhSystem.dbClientes")]
        [InlineData("dbCnhSystem.dbProcesso")]
        [InlineData("dbCnhSystem.dbVeiculos")]
        [InlineData("dbCnhSystem.dbColaboradores")]
        [InlineData("dbCnhSystem.dbServicos")]
        [InlineData("dbCnhSystem.dbNacionalidades")]
        [InlineData("dbCnhSystem.dbMotivosCancelamento")]
        [InlineData("dbModuloFinanceiro.dbTitulos")]
        [InlineData("dbModuloFinanceiro.dbContas")]
        [InlineData("dbModuloFinanceiro.dbCondicoesPagamento")]
        [InlineData("dbCnhSystem.dbLocaisExames")]
        [InlineData("dbCnhSystem.dbColaboradoresContatos")]
        public void IncluiAlteraNavegaEExclui(string classe)
        {
            using (var dialogos = new DialogWatcher())
            {
                IDBClass db = Cria(classe);
                var args = new List<object>();
                int id1 = Escreve(db, args);
                int id2 = db.dbWrite(args.ToArray());
                Assert.True(id1 > 0 && id2 > id1, $"ids {id1}, {id2}");
                DataRow antes = db.dbGetByID(id1).Rows[0];

                // Update: the id goes in Args[0] and the texts change; the same row takes them.
                object[] alterado = args.Select((v, i) => i == 0 ? id1 : "S".Equals(v) ? "N" : v).ToArray();
                Assert.Equal(id1, db.dbWrite(alterado));
                DataRow depois = db.dbGetByID(id1).Rows[0];
                Assert.Contains(depois.Table.Columns.Cast<DataColumn>(), c => !Equals(antes[c.ColumnName], depois[c.ColumnName]));

                var nav = new dbBaseClass();
                string tab = db.GetTableName(), pk = db.GetPkName(), exc = db.GetFieldExclusao(), q = dbBaseClass.MontaQueryAdicionalDefault();
                bool logica = exc != "";
                Func<DataTable> ultimo = () => logica ? nav.GetLast(tab, pk, exc, q) : nav.GetLast(tab, pk, q);
                Func<int, DataTable> proximo = id => logica ? nav.GetNext(tab, pk, exc, id, q) : nav.GetNext(tab, pk, id, q);
                Assert.Equal(id2, Id(ultimo(), db));
                Assert.Equal(id2, Id(proximo(id1), db));
                Assert.Equal(id1, Id(logica ? nav.GetPrevious(tab, pk, exc, id2, q) : nav.GetPrevious(tab, pk, id2, q), db));
                Assert.InRange(Id(logica ? nav.GetFirst(tab, pk, exc, q) : nav.GetFirst(tab, pk, q), db), 1, id1);

                db.dbDelete(id2, DateTime.Now);
                DataTable excluido = db.dbGetByID(id2);
                Assert.True(excluido.Rows.Count == 0 || logica && excluido.Rows[0][exc] != DBNull.Value);
                Assert.Equal(id1, Id(ultimo(), db));
                Assert.Equal(id1, Id(proximo(id1), db));
                Assert.Empty(dialogos.Textos);
            }
        }

        /// <summary>
        /// Navigation over a table without an exclusion field (bancos_tbl) with the user filter the
        /// screens pass: the next and previous rows are the user's, not another user's in between.
        /// </summary>
        [Fact]
        public void NavegaSemCampoDeExclusaoSoNosRegistrosDoUsuario()
        {
            const int usuario = 9791, outro = 9792;
            SingleConnect.ExecuteCMDLivreUnhandled("delete from bancos_tbl where id_usuarios in (" + usuario + ", " + outro + ")", false);
            Func<int, int> insere = u => Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar("insert into bancos_tbl (codigo, nome, id_usuarios) values ('999', 'Dados Banco', " + u + "); select last_insert_id()"));
            int primeiro = insere(usuario), doOutro = insere(outro), segundo = insere(usuario);
            Assert.True(primeiro < doOutro && doOutro < segundo);

            var nav = new dbBaseClass();
            string q = dbBaseClass.MontaQueryAdicionalUsuario(usuario);
            Assert.Equal(segundo, Convert.ToInt32(nav.GetNext("bancos_tbl", "id_bancos", primeiro, q).Rows[0]["id_bancos"]));
            Assert.Equal(primeiro, Convert.ToInt32(nav.GetPrevious("bancos_tbl", "id_bancos", segundo, q).Rows[0]["id_bancos"]));
        }

        /// <summary>Only agents of type F or Q (Args[14]) are deleted; others stay active.</summary>
        [Fact]
        public void AgenteSoEhExcluidoSeForDoTipoFOuQ()
        {
            using (var dialogos = new DialogWatcher())
            {
                var db = new dbModuloFinanceiro.dbAgentes();
                var args = new List<object>();
                int outro = Escreve(db, args);
                args[14] = "F";
                int fornecedor = db.dbWrite(args.ToArray());
                db.dbDelete(outro, DateTime.Now);
                db.dbDelete(fornecedor, DateTime.Now);
                Assert.Equal(DBNull.Value, db.dbGetByID(outro).Rows[0]["data_hora_exclusao"]);
                Assert.NotEqual(DBNull.Value, db.dbGetByID(fornecedor).Rows[0]["data_hora_exclusao"]);
                Assert.Empty(dialogos.Textos);
            }
        }

        /// <summary>
        /// A student's open installments are the open titles of the agent with the student's CPF,
        /// not every open title of the school.
        /// </summary>
        [Fact]
        public void ParcelasAbertasSaoSoAsDoAluno()
        {
            const int usuario = 9793;
            Action limpa = () =>
            {
                foreach (string t in new[] { "titulos_tbl", "agentes_tbl", "clientes_tbl" })
                    SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where id_usuarios = " + usuario, false);
            };
            limpa();
            Func<string, int> insere = sql => Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar(sql + "; select last_insert_id()"));
            Func<string, int> titulo = cpf => insere("insert into titulos_tbl (id_agentes, id_usuarios, situacao) values (" +
                insere("insert into agentes_tbl (nome, cnpj_cpf, id_usuarios) values ('Dados Agente', '" + cpf + "', " + usuario + ")") + ", " + usuario + ", 'A')");
            int aluno = insere("insert into clientes_tbl (nome, inscricao, id_usuarios) values ('Dados Aluno', '11144477735', " + usuario + ")");
            insere("insert into clientes_tbl (nome, inscricao, id_usuarios) values ('Dados Outro', '52998224725', " + usuario + ")");
            int doAluno = titulo("11144477735");
            titulo("52998224725");
            try { Assert.Equal(new[] { doAluno }, dbCnhSystem.dbClientes.dbGetVerificaParcelasAbertas(aluno).Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0]))); }
            // The student's CPF is the one other tests register, so it is not left behind.
            finally { limpa(); }
        }

        /// <summary>
        /// The approvals' monthly counts and the passed students of a period take in the whole end
        /// date: an exam in the afternoon of the month's last day counts.
        /// </summary>
        [Fact]
        public void AprovacoesContamODiaFinalInteiro()
        {
            SingleConnect.ExecuteCMDLivreUnhandled("delete from aprovacoes_alunos_vw where year(data_hora_realizacao) = 2031", false);
            SingleConnect.ExecuteCMDLivreUnhandled("insert into aprovacoes_alunos_vw (data_hora_realizacao, descricao, id_clientes, situacao, situacao_filtro) values " +
                "('2031-03-01 09:00', 'EXAME PRÁTICO', 1, 'Aprovado', 'A'), ('2031-03-31 15:30', 'EXAME PRÁTICO', 2, 'Aprovado', 'A')", false);
            var mes = new blCnhSystem.AprovacoesAlunosControl().GetDadosTabela(new blCnhSystem.PainelCentralizador { DataInicial = new DateTime(2031, 3, 1), DataFinal = new DateTime(2031, 3, 1) });
            Assert.Equal(2, mes.Sum(a => a.NroAlunos));
            Assert.Equal(2, new dbCnhSystem.dbAprovacoesAlunos().dbGetAprovados("P", new DateTime(2031, 3, 1), new DateTime(2031, 3, 31)).Rows.Count);
        }

        /// <summary>
        /// The batched write of practical lesson slots, saved twice on the same control with the
        /// execute flag: each save stores its own slot once, under the id it gives back, with the
        /// plate and description as written. An edit through it saves the new date, plate, index
        /// and count.
        /// </summary>
        [Fact]
        public void AulaPraticaEmLoteGravaCadaHorarioUmaVez()
        {
            const int mapa = 979601;
            // A row added and removed last leaves the table's next automatic key past the highest key.
            SingleConnect.ExecuteCMDLivreUnhandled("insert into mapas_aulas_pratico_tbl (id_mapas_pratico) values (" + mapa + "); delete from mapas_aulas_pratico_tbl where id_mapas_pratico = " + mapa, false);
            var control = new blCnhSystem.MapasAulasPraticoControl();
            var ids = new List<int>();
            foreach (string h in new[] { "08:00", "09:00" })
                ids.Add(control.write(new blCnhSystem.MapasAulasPratico { IDUsuarios = 1, IDMapasPratico = mapa, Data = new DateTime(2031, 3, 3), HoraInicio = h, HoraFim = h.Replace(":00", ":50"), Placa = "ABC1D23", Descricao = "Aula {B}", SalvarPerfomance = true, ExecutarSalvar = true }));
            Assert.Equal(new[] { "08:00", "09:00" }, SingleConnect.ExecuteQueryLivre("select hora_inicio from mapas_aulas_pratico_tbl where id_mapas_pratico = " + mapa + " order by id_mapas_aulas_pratico").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            Assert.Equal(ids.Select(i => i + " ABC1D23 Aula {B}"), SingleConnect.ExecuteQueryLivre("select concat(id_mapas_aulas_pratico, ' ', placa, ' ', descricao) from mapas_aulas_pratico_tbl where id_mapas_pratico = " + mapa + " order by id_mapas_aulas_pratico").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            control.write(new blCnhSystem.MapasAulasPratico { IDMapasAulasPratico = ids[0], IDUsuarios = 1, IDMapasPratico = mapa, Data = new DateTime(2031, 3, 4), HoraInicio = "10:00", HoraFim = "11:40", Placa = "XYZ9K87", Indice = 2, SalvarPerfomance = true, ExecutarSalvar = true });
            Assert.Equal("2031-03-04 XYZ9K87 10:00 11:40 2 " + control.CalculaQtdAulas(new TimeSpan(10, 0, 0), new TimeSpan(11, 40, 0), "N"),
                SingleConnect.ExecuteQueryLivre("select concat(data, ' ', placa, ' ', hora_inicio, ' ', hora_fim, ' ', indice, ' ', qtd_aulas) from mapas_aulas_pratico_tbl where id_mapas_aulas_pratico = " + ids[0]).Rows[0][0].ToString());
        }

        /// <summary>
        /// Every data class once against the schema: its own dbWrite (insert) and dbGetByID, or, for the
        /// read-only report classes, a read of the table/view it names. A table or column the code
        /// needs and the schema lacks shows as a database error here.
        /// </summary>
        [Fact]
        public void TodasAsClassesGravamELeemNoEsquema()
        {
            var falhas = new List<string>();
            // The rows the written ids (1) point at where a class reads back through a join.
            SingleConnect.ExecuteCMDLivre("insert ignore into itens_tbl (id_itens, descricao) values (1, 'Item de teste')");
            foreach (Type t in TodasAsClasses().OrderBy(t => t.FullName))
            {
                using (var dialogos = new DialogWatcher())
                {
                    string erro = null;
                    try
                    {
                        IDBClass db = Cria(t.FullName);
                        int id;
                        try
                        {
                            id = Escreve(db, new List<object>());
                        }
                        catch (Exception e) when (e is NotImplementedException || e is NotSupportedException)
                        {
                            if (db.GetTableName() == "") continue;
                            SingleConnect.ExecuteQueryLivre($"select * from {db.GetTableName()} where 1 = 0");
                            id = -1;
                        }
                        if (id >= 0 && dialogos.Textos.Count == 0 && db.dbGetByID(id).Rows.Count == 0)
                            erro = $"id {id} gravado e não lido";
                    }
                    catch (Exception e)
                    {
                        erro = e.GetType().Name + ": " + e.Message;
                    }
                    if (dialogos.Textos.Count > 0) erro = string.Join(" | ", dialogos.Textos);
                    if (erro != null) falhas.Add(t.FullName + ": " + erro);
                }
            }
            Assert.True(falhas.Count == 0, falhas.Count + " classes:\n" + string.Join("\n", falhas));
        }
    }
}
