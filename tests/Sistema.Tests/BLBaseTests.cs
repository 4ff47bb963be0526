/*
 * Tests for the business layer. The local bean Ficha writes its fields through DataOutputStream
 * and reads them back through DataInputStream in the same order. Le and IdaEVolta run one
 * write-and-read cycle, and the typed tests push edge values through it. The database tests share
 * relatorio_dinamico_tbl: each one creates rows through RelatorioDinamicoControl, checks them with
 * direct SQL, and removes them with Apaga in a finally block. The reactivation tests start from a
 * row made by RelatorioExcluido and answer the confirmation dialog through DialogWatcher.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BLBase;
using dbBase;
using Serializacao;
using Serializacao.io;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The rules the business layer's jobs rest on: beans written through the Serializacao streams
    /// read back the same, ControlMaster's write/delete guards, and the reactivation of a
    /// soft-deleted row in MariaDB.
    /// </summary>
    public class BLBaseTests
    {
        /// <summary>
        /// A bean that writes itself the way the program's beans do (fields in a fixed order, an
        /// image as its length and then its bytes, one more field after it).
        /// </summary>
        private class Ficha : busMaster, Serializavel
        {
            public int Codigo { get; set; }
            public string Nome { get; set; }
            public double Valor { get; set; }
            public char Situacao { get; set; }
            public bool Regulamentado { get; set; }
            [Util.Annotations.IsComparable(false)]
            public byte[] Foto { get; set; }
            public string Observacao { get; set; }

            /// <summary>
            /// Nome, Observacao and Foto start non-null, so a fresh Ficha can be serialized as is;
            /// serializar reads Foto.Length directly.
            /// </summary>
            public Ficha()
            {
                Nome = Observacao = "";
                Foto = new byte[] { };
            }

            public string getNomeClasse() { return "Ficha"; }

            /// <summary>
            /// The write order here must match the read order in deserializar field for field;
            /// swapping any two writes shifts every later read.
            /// </summary>
            public byte[] serializar()
            {
                ByteArrayOutputStream bo = new ByteArrayOutputStream();
                DataOutputStream d = new DataOutputStream(bo);
                d.writeInt(Codigo);
                d.writeUTF(Nome);
                d.writeDouble(Valor);
                d.writeChar(Situacao);
                d.writeBoolean(Regulamentado);
                // The image goes out as its length first, so the reader knows how many bytes
                // belong to Foto before Observacao starts.
                d.writeInt(Foto.Length);
                d.write(Foto, 0, Foto.Length);
                d.writeUTF(Observacao);
                return bo.toByteArray();
            }

            /// <summary>
            /// Fills this instance and returns it, so callers cast the result back to Ficha.
            /// </summary>
            public Serializavel deserializar(byte[] _dados)
            {
                DataInputStream d = new DataInputStream(new ByteArrayInputStream(_dados));
                Codigo = d.readInt();
                Nome = d.readUTF();
                Valor = d.readDouble();
                Situacao = d.readChar();
                Regulamentado = d.readBoolean();
                // The array is sized from the stored length, so an empty image comes back as a
                // zero-length array rather than null.
                Foto = new byte[d.readInt()];
                d.read(Foto, 0, Foto.Length);
                Observacao = d.readUTF();
                return this;
            }

            /// <summary>
            /// The primary key is Codigo; SetPK writes it back there.
            /// </summary>
            public override int GetPK() { return Codigo; }
            public override void SetPK(int Valor) { Codigo = Valor; }
            /// <summary>
            /// Only Codigo and Nome are reported as the bean's values.
            /// </summary>
            public override object[] GetValues() { return new object[] { Codigo, Nome }; }
        }

        /// <summary>
        /// Round trip without an equality check, for cases where the value read is meant to differ
        /// from the one written (null Nome).
        /// </summary>
        private static Ficha Le(Ficha original)
        {
            return (Ficha)new Ficha().deserializar(original.serializar());
        }

        /// <summary>
        /// Round trip that also asserts the whole bean read equals the original before returning it
        /// for field checks.
        /// </summary>
        private static Ficha IdaEVolta(Ficha original)
        {
            Ficha lida = Le(original);
            Assert.Equal(original, lida);
            return lida;
        }

        /// <summary>
        /// Zero, minus one and both ends of the int range check that sign and all four bytes
        /// survive.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(-1)]
        [InlineData(16777471)]
        [InlineData(int.MaxValue)]
        [InlineData(int.MinValue)]
        public void InteiroVoltaIgual(int valor)
        {
            Assert.Equal(valor, IdaEVolta(new Ficha { Codigo = valor }).Codigo);
        }

        /// <summary>
        /// A null Nome is expected back as an empty string, so this test uses Le instead of
        /// IdaEVolta. The other cases cover accented text, an embedded NUL and a character outside
        /// the Basic Multilingual Plane.
        /// </summary>
        [Theory]
        [InlineData("", "")]
        [InlineData(null, "")]
        [InlineData("Auto Escola São João - Ação", "Auto Escola São João - Ação")]
        [InlineData("a\0b", "a\0b")]
        [InlineData("R$ 10,00 € 𝄞", "R$ 10,00 € 𝄞")]
        public void TextoVoltaIgualENuloVoltaVazio(string valor, string esperado)
        {
            Assert.Equal(esperado, Le(new Ficha { Nome = valor }).Nome);
        }

        [Fact]
        public void TextoDeMaisDe65535BytesERecusado()
        {
            // 65535 ASCII characters take 65535 bytes in UTF-8, exactly at the limit, and still
            // round-trip.
            Assert.Equal(65535, IdaEVolta(new Ficha { Nome = new string('x', 65535) }).Nome.Length);
            // 40000 'ç' take two UTF-8 bytes each, which is 80000 bytes, over 65535, so serializar
            // must throw IOException.
            Assert.Throws<System.IO.IOException>(() => new Ficha { Nome = new string('ç', 40000) }.serializar());
        }

        /// <summary>
        /// Covers zero, sign, the largest value, the smallest subnormal and NaN; the NaN case
        /// passes because double equality counts NaN equal to itself.
        /// </summary>
        [Theory]
        [InlineData(0.0)]
        [InlineData(1234.56)]
        [InlineData(-0.1)]
        [InlineData(double.MaxValue)]
        [InlineData(double.Epsilon)]
        [InlineData(double.NaN)]
        public void RealVoltaIgual(double valor)
        {
            Assert.Equal(valor, IdaEVolta(new Ficha { Valor = valor }).Valor);
        }

        [Theory]
        [InlineData('S')]
        [InlineData('ç')]
        [InlineData('\0')]
        [InlineData('\uFFFF')]
        public void CaractereVoltaIgual(char valor)
        {
            Assert.Equal(valor, IdaEVolta(new Ficha { Situacao = valor }).Situacao);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void LogicoVoltaIgual(bool valor)
        {
            Assert.Equal(valor, IdaEVolta(new Ficha { Regulamentado = valor }).Regulamentado);
        }

        /// <summary>
        /// Sizes 0, 1 and 300000 exercise the empty, single-byte and large image.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(300000)]
        public void BytesVoltamIguaisEOCampoSeguinteAlinhado(int tamanho)
        {
            byte[] foto = new byte[tamanho];
            // Seeding Random with the size makes each case's bytes reproducible.
            new Random(tamanho).NextBytes(foto);
            Ficha lida = IdaEVolta(new Ficha { Foto = foto, Observacao = "depois da foto" });
            Assert.Equal(foto, lida.Foto);
            // Observacao reads back intact only if the reader consumed exactly Foto.Length bytes
            // for the image.
            Assert.Equal("depois da foto", lida.Observacao);
        }

        [Fact]
        public void LerAlemDoQueFoiEscritoFalha()
        {
            byte[] dados = new Ficha { Nome = "Maria" }.serializar();
            // Dropping the last three bytes cuts into the trailing fields, so a read runs past the
            // end of the data.
            Array.Resize(ref dados, dados.Length - 3);
            Assert.Throws<System.IO.EndOfStreamException>(() => new Ficha().deserializar(dados));
        }

        /// <summary>A record exported as text (Textualizavel), one field per property.</summary>
        private class Registro : Textualizavel<Registro>
        {
            public int Codigo { get; set; }
            public string Nome { get; set; }
            public Registro() { Nome = ""; }
            public override int GetPK() { return Codigo; }
            public override void SetPK(int Valor) { Codigo = Valor; }
            public override object[] GetValues() { return new object[] { Codigo, Nome }; }
        }

        /// <summary>
        /// An exported list read back with a standard line reader gives one record a line and no
        /// empty lines between them; the import screen's split (drop '\n', split on '\r') gives the
        /// same lines.
        /// </summary>
        [Fact]
        public void TextoExportadoVoltaLinhaALinha()
        {
            // Two records exported with Textualizar, then split into lines with StringReader, the
            // way a standard line reader would.
            string texto = Textualizavel<Registro>.Textualizar(new System.Collections.Generic.List<Registro> { new Registro { Codigo = 1, Nome = "Ana" }, new Registro { Codigo = 2, Nome = "Bia" } });
            var linhas = new System.Collections.Generic.List<string>();
            using (var leitor = new System.IO.StringReader(texto))
                for (string l; (l = leitor.ReadLine()) != null;) linhas.Add(l);
            System.Collections.Generic.List<string> erros;
            // Destextualizar reports per-line problems in erros; an empty list means every line
            // parsed.
            var lidos = Textualizavel<Registro>.Destextualizar(linhas.ToArray(), out erros);
            Assert.Empty(erros);
            Assert.Equal(new[] { "Ana", "Bia" }, lidos.Select(r => r.Nome));
            // Mimics the import screen: removing '\n' and splitting on '\r' leaves CRLF-separated
            // lines, and empty pieces are discarded. The result must match the reader's lines one
            // for one.
            Assert.Equal(linhas, texto.Replace("\n", "").Split('\r').Where(l => l != ""));
        }

        [Fact]
        public void ItensPacotesContasEBaixasVoltamComTodosOsCampos()
        {
            // Real program beans get the same round trip; fields after the first in each write
            // order are asserted to catch misalignment.
            var lido = (blCnhSystem.OrcamentosItens)new blCnhSystem.OrcamentosItens().deserializar(
                new blCnhSystem.OrcamentosItens { ValorTotal = 90, Desconto = 10, IdAgentes = 7, IdPacotesItens = 5 }.serializar());
            Assert.Equal(10, lido.Desconto);
            Assert.Equal(7, lido.IdAgentes);
            Assert.Equal(5, lido.IdPacotesItens);

            var pacote = (blCnhSystem.Pacotes)new blCnhSystem.Pacotes().deserializar(
                new blCnhSystem.Pacotes { Descricao = "Pacote B", Situacao = 'A', DataValidade = new DateTime(2025, 6, 30) }.serializar());
            Assert.Equal(new DateTime(2025, 6, 30), pacote.DataValidade);
            Assert.Equal('A', pacote.Situacao);

            // Contas is also compared whole, besides the char field and the trailing sequence
            // number.
            var conta = new BlModuloFinanceiro.Contas { Agencia = "1234", DigitoAgencia = 5, DigitoConta = 7, Instrucoes1 = "Não receber após o vencimento", Instrucoes2 = "Multa de 2%", Instrucoes3 = "Juros de 1% ao mês", TipodaConta = 'C', SaldoInicial = 1500.25, BaseSequenciaRemessa = 9 };
            var lida = (BlModuloFinanceiro.Contas)new BlModuloFinanceiro.Contas().deserializar(conta.serializar());
            Assert.Equal(conta, lida);
            Assert.Equal('C', lida.TipodaConta);
            Assert.Equal(9, lida.BaseSequenciaRemessa);

            var baixa = (BlModuloFinanceiro.TitulosBaixa)new BlModuloFinanceiro.TitulosBaixa().deserializar(
                new BlModuloFinanceiro.TitulosBaixa { Valor = 100, CustoBancario = 2, IdFormasPagamento = 3, IDOperador_baixa = 4, AgenciaCheque = 111, NumeroCheque = 333 }.serializar());
            Assert.Equal(3, baixa.IdFormasPagamento);
            Assert.Equal(4, baixa.IDOperador_baixa);
            Assert.Equal(111, baixa.AgenciaCheque);
            Assert.Equal(333, baixa.NumeroCheque);
        }

        // ---- ControlMaster and ReativacaoControler on relatorio_dinamico (MariaDB) ----

        private static RelatorioDinamico NovoRelatorio()
        {
            // A report that passes write validation: it has a Nome, a real view and an
            // orientation.
            return new RelatorioDinamico { Nome = "Teste BLBase", Visao = "clientes_vw", Orientacao = 'R' };
        }

        private static DataTable Linha(int id)
        {
            // Reads the stored row directly, bypassing the controller, so tests see what was
            // saved. If the id does not exist, the table has no rows.
            IMyCommand cmd = dbUtil.GetMyCommand("select nome, data_hora_exclusao from relatorio_dinamico_tbl where id_relatorio_dinamico = @id");
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id", MyDbTypes.Int, id);
            return SingleConnect.ExecuteQueryLivre(cmd.GetCommand());
        }

        private static int ContaLinhas()
        {
            // Counts every row, deleted or not, so a rejected write must leave the count
            // unchanged.
            return Convert.ToInt32(SingleConnect.ExecuteCMDLivreEscalar("select count(*) from relatorio_dinamico_tbl"));
        }

        private static void Apaga(int id)
        {
            // Physical delete, used in finally blocks so the logically deleted rows the tests
            // create do not stay in the table.
            IMyCommand cmd = dbUtil.GetMyCommand("delete from relatorio_dinamico_tbl where id_relatorio_dinamico = @id");
            cmd.ChangeCommandType(CommandType.Text);
            cmd.AddParameter("@id", MyDbTypes.Int, id);
            SingleConnect.ExecuteCMDLivre(cmd.GetCommand());
        }

        [Fact]
        public void WriteRecusaBeanInvalidoEGravaOValido()
        {
            RelatorioDinamicoControl ctl = new RelatorioDinamicoControl();
            int antes = ContaLinhas();
            RelatorioDinamico rel = new RelatorioDinamico { Visao = "Selecione..." };

            // The rejected write returns 0 and lists one validation per bad field. "Selecione..."
            // counts as no view chosen, so Visao fails alongside the empty Nome.
            Assert.Equal(0, ctl.write(rel));
            Assert.Equal(new[] { "Nome", "Visao" }, rel.Validacoes.Select(v => v.Campo));
            Assert.Equal(antes, ContaLinhas());

            rel.Nome = "Teste BLBase";
            rel.Visao = "clientes_vw";
            // The same bean, once corrected, is written. The validation list is expected to be
            // cleared, not left over from the failed attempt.
            int id = ctl.write(rel);
            try
            {
                Assert.True(id > 0);
                Assert.Empty(rel.Validacoes);
                Assert.Equal("Teste BLBase", Linha(id).Rows[0]["nome"]);
            }
            finally { Apaga(id); }
        }

        [Fact]
        public void DeleteRecusaPkZeroEExcluiLogicamenteOGravado()
        {
            RelatorioDinamicoControl ctl = new RelatorioDinamicoControl();
            string mensagem;
            // A bean whose key is still zero is refused without a message.
            Assert.False(ctl.delete(new RelatorioDinamico(), out mensagem));
            Assert.Equal(string.Empty, mensagem);

            RelatorioDinamico rel = NovoRelatorio();
            // write returns the new key, which must be set on the bean before delete can find it.
            rel.SetPK(ctl.write(rel));
            try
            {
                // The overload taking a date stamps that moment as the deletion time. The row
                // stays (Single) and only its date part is compared.
                Assert.True(ctl.delete(rel, new DateTime(2020, 12, 25, 10, 30, 0), out mensagem));
                DataTable dt = Linha(rel.GetPK());
                Assert.Single(dt.Rows);
                Assert.Equal(new DateTime(2020, 12, 25), ((DateTime)dt.Rows[0]["data_hora_exclusao"]).Date);
            }
            finally { Apaga(rel.GetPK()); }
        }

        /// <summary>The reactivation settings of a report row, built like the program's configs.</summary>
        private class ConfigRelatorio : IConfigReativacao
        {
            /// <summary>
            /// Pre and Pos count calls to PreProcesso and PosProcesso, so tests can check when
            /// reactivation runs each hook.
            /// </summary>
            public int Pre, Pos;
            public IDBClass GetDbClass() { return new dbRelatorioDinamico(); }
            /// <summary>
            /// Asks the reactivation lookup to search inactive rows.
            /// </summary>
            public TiposCompQuery GetQueryAdicional() { return TiposCompQuery.QueryInativos; }
            public void PreProcesso() { Pre++; }
            public void PosProcesso() { Pos++; }
            public string GetNomeEntidade() { return "Relatório"; }
        }

        /// <summary>
        /// Makes a row and deletes it logically through the controller, asserting its deletion time
        /// is set. It returns the id; the caller must remove the row with Apaga.
        /// </summary>
        private static int RelatorioExcluido()
        {
            RelatorioDinamicoControl ctl = new RelatorioDinamicoControl();
            RelatorioDinamico rel = NovoRelatorio();
            rel.SetPK(ctl.write(rel));
            string mensagem;
            Assert.True(ctl.delete(rel, out mensagem));
            Assert.NotEqual(DBNull.Value, Linha(rel.GetPK()).Rows[0]["data_hora_exclusao"]);
            return rel.GetPK();
        }

        [Fact]
        public void ReativaRegistroExcluidoQuandoOUsuarioAceita()
        {
            int id = RelatorioExcluido();
            ConfigRelatorio cfg = new ConfigRelatorio();
            try
            {
                string mensagem;
                using (Form frm = new Form())
                using (DialogWatcher dialogos = new DialogWatcher(DialogResult.Yes))
                {
                    Assert.True(new ReativacaoControler(true, cfg).Reativa(id, out mensagem, 1, 1, frm));
                    // The question shown to the user includes the entity name from
                    // GetNomeEntidade.
                    Assert.Contains(dialogos.Textos, t => t.Contains("Este mesmo(a) Relatório já foi incluído"));
                }
                Assert.Equal(string.Empty, mensagem);
                // Accepting clears the deletion time, and each hook runs once.
                Assert.Equal(DBNull.Value, Linha(id).Rows[0]["data_hora_exclusao"]);
                Assert.Equal(1, cfg.Pre);
                Assert.Equal(1, cfg.Pos);
            }
            finally { Apaga(id); }
        }

        [Fact]
        public void ReativaRecusadaPeloUsuarioMantemExcluido()
        {
            int id = RelatorioExcluido();
            ConfigRelatorio cfg = new ConfigRelatorio();
            try
            {
                string mensagem;
                using (Form frm = new Form())
                using (new DialogWatcher(DialogResult.No))
                {
                    // Answering No makes Reativa return false with a cancel message.
                    Assert.False(new ReativacaoControler(true, cfg).Reativa(id, out mensagem, 1, 1, frm));
                }
                Assert.Equal("Cancelado pelo usuário", mensagem);
                // The row stays deleted, and PosProcesso still runs once.
                Assert.NotEqual(DBNull.Value, Linha(id).Rows[0]["data_hora_exclusao"]);
                Assert.Equal(1, cfg.Pos);
            }
            finally { Apaga(id); }
        }

        [Fact]
        public void ReativaRegistroAtivoNaoEncontraENaoPergunta()
        {
            RelatorioDinamicoControl ctl = new RelatorioDinamicoControl();
            RelatorioDinamico rel = NovoRelatorio();
            int id = ctl.write(rel);
            ConfigRelatorio cfg = new ConfigRelatorio();
            try
            {
                string mensagem;
                using (Form frm = new Form())
                using (DialogWatcher dialogos = new DialogWatcher(DialogResult.Yes))
                {
                    // For a row that was never deleted, the lookup for inactive rows finds
                    // nothing. No dialog appears, the result is "not found", and neither hook
                    // runs.
                    Assert.False(new ReativacaoControler(true, cfg).Reativa(id, out mensagem, 1, 1, frm));
                    Assert.Empty(dialogos.Textos);
                }
                Assert.Equal("Registro não encontrado", mensagem);
                Assert.Equal(0, cfg.Pre + cfg.Pos);
            }
            finally { Apaga(id); }
        }
    }
}
