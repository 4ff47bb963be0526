/*
 * Exercises the financial business controls against the database, with two tests driving screens.
 * The constructor restores the pt-BR culture and removes what earlier runs left for user 9701.
 * Payment methods and operators are matched by their 'FinTest' text instead, since here they are
 * not tied to that user. It also resets the two static hooks of VariaveisFinanceiro, which a test
 * would otherwise carry into later ones. Insere, Agente, CentroCusto and Titulo build the
 * fixtures. Each test then writes through a control class and checks the validations, the messages
 * or the rows read back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLBase;
using BlModuloFinanceiro;
using BlModuloFinanceiro.ConfigPesqs;
using BlModuloFinanceiro.MontaQueryCustom;
using dbBase;
using ListaPesquisas;
using Xunit;

namespace Sistema.Tests
{
    /// <summary>
    /// The financial business layer (BlModuloFinanceiro) against MariaDB: bills with their
    /// settlement, the batch settlement search, recurring expenses, the rules that refuse bad input
    /// or a delete, and the restrictions its searches run. Every row made here belongs to user 9701.
    /// </summary>
    public class FinanceiroTests
    {
        private const int Usuario = 9701;

        public FinanceiroTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            // Settlements go before bills, and bills go before the agents and cost centres they
            // point at.
            foreach (string t in new[] { "titulos_baixa_tbl", "titulos_tbl", "agentes_tbl", "centro_custo_tbl", "despesas_fixas_tbl", "formas_pagamento_tbl", "locais_baixa_tbl" })
                SingleConnect.ExecuteCMDLivreUnhandled("delete from " + t + " where " + (t == "formas_pagamento_tbl" ? "descricao like 'FinTest%'" : "id_usuarios = " + Usuario), false);
            SingleConnect.ExecuteCMDLivreUnhandled("delete from criar_db.operadores_tbl where nome like 'FinTest%'", false);
            // No parameter reader and no extra delete checks unless a test sets them.
            VariaveisFinanceiro.GetValorParametro = null;
            // This list is static; a check added by one test would otherwise run in every later
            // payment-method delete.
            VariaveisFinanceiro.lstFuncoesisValidDelFormasPag.Clear();
        }

        private static int Insere(string sql)
        {
            // The insert and last_insert_id() run in one call, so the key read back is the one
            // that insert just created, on the same connection.
            return Convert.ToInt32(SingleConnect.ExecuteQueryLivreUnhandled(sql + "; select last_insert_id()").Rows[0][0]);
        }

        private static int Agente(string nome, char tipoAgente = 'F')
        {
            return Insere(string.Format("insert into agentes_tbl (nome, id_usuarios, tipo_agente) values ('{0}', {1}, '{2}')", nome, Usuario, tipoAgente));
        }

        private static int CentroCusto(string descricao)
        {
            return Insere(string.Format("insert into centro_custo_tbl (descricao, id_usuarios, tipo) values ('{0}', {1}, 'D')", descricao, Usuario));
        }

        /// <summary>
        /// Builds an unsaved bill: payable by default, 100, due a month after issue, with origin
        /// key "TST" and id 77, which the first test looks up.
        /// </summary>
        private static Titulos Titulo(int idAgente, char tipo = 'P', double valor = 100)
        {
            return new Titulos
            {
                IDUsuarios = Usuario,
                IDAgentes = idAgente,
                Numero = new TitulosControl().GetProxNum(0),
                Tipo = tipo,
                DataEmissao = new DateTime(2024, 1, 10),
                DataVencimento = new DateTime(2024, 2, 10),
                ValorDocumento = valor,
                ChaveOrigem = "TST",
                IdOrigem = 77
            };
        }

        [Fact]
        public void Titulo_pago_gravado_com_a_baixa_e_lido_pela_origem()
        {
            TitulosControl ctl = new TitulosControl();
            int ag = Agente("FinTest Fornecedor");
            Titulos aberto = Titulo(ag);
            // write returns the new key, a positive number on success; the next test shows it
            // returns 0 when refused.
            Assert.True(ctl.write(aberto) > 0);
            Titulos pago = Titulo(ag);
            pago.Situacao = 'P';
            pago.Baixa = new TitulosBaixa { IDUsuarios = Usuario, IDAgentes = ag, IDLocaisBaixa = 1, Data = new DateTime(2024, 2, 1), Valor = 100 };

            // With Situacao 'P' and a Baixa set, write also stores the settlement, which is read
            // back below by GetByIdTitulo.
            int id = ctl.write(pago);

            // write also puts the new key on the object it was given.
            Assert.Equal(id, pago.IDTitulos);
            // The next number follows the last key. For example, id 500 makes GetProxNum return
            // "501".
            Assert.Equal(id + 1, int.Parse(ctl.GetProxNum(0)));
            // Other users can hold bills for the same origin, so the results are narrowed to this
            // user. Both the open bill and the paid bill are returned.
            Assert.Equal(new[] { aberto.IDTitulos, id }, ctl.GetByIdOrigemChave(77, "TST").Where(t => t.IDUsuarios == Usuario).Select(t => t.IDTitulos).OrderBy(i => i));
            // The "Abertos" variant leaves out the paid bill.
            Assert.Equal(new[] { aberto.IDTitulos }, ctl.GetByIdOrigemChaveAbertos(77, "TST").Where(t => t.IDUsuarios == Usuario).Select(t => t.IDTitulos));
            TitulosBaixa baixa = new TitulosBaixaControl().GetByIdTitulo(id);
            Assert.True(baixa.GetPK() > 0);
            Assert.Equal(100, baixa.Valor);
            Titulos lido = (Titulos)ctl.getById(id);
            Assert.Equal('P', lido.Situacao);
            Assert.Equal(pago.Numero, lido.Numero);
            // Nome is not set on the written bill; getById fills it from the agent.
            Assert.Equal("FinTest Fornecedor", lido.Nome);
        }

        [Fact]
        public void Titulo_incompleto_ou_sem_valor_nao_e_gravado()
        {
            TitulosControl ctl = new TitulosControl();
            // A bill with nothing filled and an unknown type 'X'.
            Titulos vazio = new Titulos { Numero = "", Tipo = 'X' };

            // Refused with 0. Validacoes gets one entry per failing field, in this fixed order.
            Assert.Equal(0, ctl.write(vazio));
            Assert.Equal(new[] { "usuario", "agente", "numero", "tipo", "dataemissao", "datavencimento", "valor" }, vazio.Validacoes.Select(v => v.Campo));

            Titulos negativo = Titulo(Agente("FinTest Valor"), 'R', -5);
            // A negative amount fails only the valor rule, and the count below shows nothing
            // reached the table.
            Assert.Equal(0, ctl.write(negativo));
            Assert.Equal("valor", negativo.Validacoes.Single().Campo);
            Assert.Equal("0", SingleConnect.ExecuteQueryLivreUnhandled("select count(*) from titulos_tbl where id_usuarios = " + Usuario).Rows[0][0].ToString());
        }

        [Fact]
        public void Titulo_com_baixa_so_e_excluido_depois_da_baixa()
        {
            TitulosControl ctl = new TitulosControl();
            TitulosBaixaControl bxCtl = new TitulosBaixaControl();
            Titulos tit = Titulo(Agente("FinTest Exclusao"));
            tit.Situacao = 'P';
            tit.Baixa = new TitulosBaixa { IDUsuarios = Usuario, IDAgentes = tit.IDAgentes, IDLocaisBaixa = 1, Data = DateTime.Today, Valor = 100 };
            ctl.write(tit);
            string msg;

            // While a settlement exists, delete refuses and explains why through msg.
            Assert.False(ctl.delete(tit, out msg));
            Assert.Equal("Título possui baixa. Exclua a baixa antes de excluir o título.", msg);

            // Once the settlement is deleted, the bill can be deleted, and getById then returns an
            // object whose key is 0.
            Assert.True(bxCtl.delete(bxCtl.GetByIdTitulo(tit.IDTitulos), out msg));
            Assert.True(ctl.delete(tit, out msg));
            Assert.Equal(0, ctl.getById(tit.IDTitulos).GetPK());
        }

        [Fact]
        public void Baixa_retroativa_recusada_pelo_parametro_salvo_para_desenvolvedor()
        {
            // Two operators of the same user, one regular ('N') and one developer ('S'). The
            // settlement's IDOperador_baixa decides which rule applies.
            int comum = Insere("insert into criar_db.operadores_tbl (nome, usuario, desenvolvedor, id_usuarios) values ('FinTest Caixa', 'fincaixa', 'N', " + Usuario + ")");
            int dev = Insere("insert into criar_db.operadores_tbl (nome, usuario, desenvolvedor, id_usuarios) values ('FinTest Dev', 'findev', 'S', " + Usuario + ")");
            TitulosBaixaControl ctl = new TitulosBaixaControl();
            TitulosBaixa ontem = new TitulosBaixa { IDUsuarios = Usuario, IDTitulos = 1, IDAgentes = 1, IDLocaisBaixa = 1, Data = DateTime.Today.AddDays(-1), Valor = 10, IDOperador_baixa = comum };

            // Without the parameter reader the date is free.
            ctl.PopulaValidacoes(ontem);
            // With GetValorParametro null, no retroactive-date check runs.
            Assert.Empty(ontem.Validacoes);

            // The hook answers "S" only for this key and this user, and "" for anything else.
            VariaveisFinanceiro.GetValorParametro = (chave, idUsuario) => chave == "TITULO_RETROATIVO_EXCLUSIVO" && idUsuario == Usuario ? "S" : "";
            ctl.PopulaValidacoes(ontem);
            // The parameter is now on, so yesterday's date fails under DataBaixa for the regular
            // operator.
            Assert.Equal("Data de baixa retroativa não permitida", ontem.Validacoes.Single(v => v.Campo == "DataBaixa").Mensagem);

            ontem.IDOperador_baixa = dev;
            // The same settlement with the developer operator passes every check, so the parameter
            // does not bind developers.
            ctl.PopulaValidacoes(ontem);
            Assert.Empty(ontem.Validacoes);

            TitulosBaixa vazia = new TitulosBaixa();
            ctl.PopulaValidacoes(vazia);
            // An empty settlement fails each required field in this order. These field names are
            // capitalised, unlike those of bills.
            Assert.Equal(new[] { "Usuario", "Titulo", "LocalBaixa", "Agente", "DataBaixa", "ValorBaixa" }, vazia.Validacoes.Select(v => v.Campo));
        }

        [Fact]
        public void Condicao_de_pagamento_padrao_nao_e_excluida_e_mantem_as_parcelas()
        {
            // Payment conditions carry no user column here, so this test removes its own rows in
            // finally rather than in the constructor.
            int cond = Insere("insert into condicoes_pagamento_tbl (descricao, parcelas, padrao) values ('FinTest 30 60', 2, 'S')");
            try
            {
                Insere("insert into parcela_condicoes_pagamento_tbl (id_condicoes_pagamento, numero_parcela, quantidade_dias) values (" + cond + ", 1, 30)");
                Insere("insert into parcela_condicoes_pagamento_tbl (id_condicoes_pagamento, numero_parcela, quantidade_dias) values (" + cond + ", 2, 60)");
                // The hook names this condition as the default; isValidDelete consults the
                // parameter and refuses.
                VariaveisFinanceiro.GetValorParametro = (chave, idUsuario) => chave == "ID_CONDICAO_PAGAMENTO_PADRAO" ? cond.ToString() : "0";
                string msg;

                Assert.False(new CondicoesPagamentoControl().isValidDelete(new CondicoesPagamento { IDCondicoesPagamento = cond }, out msg));
                // The message joins a header and the parameter's label with CRLF.
                Assert.Equal("Impossível excluir.\r\nUtilizada no parâmetro: Condição de pagamento padrão", msg);
                // The refusal leaves both instalments in place, read back in order as 30 and 60.
                Assert.Equal(new[] { 30, 60 }, new ParcelaCondicoesPagamentoControl().GetParcelaCondicoesPagamentoByIdCondPagto(cond).Select(p => p.QuantidadeDias));
            }
            finally
            {
                SingleConnect.ExecuteCMDLivreUnhandled("delete from parcela_condicoes_pagamento_tbl where id_condicoes_pagamento = " + cond, false);
                SingleConnect.ExecuteCMDLivreUnhandled("delete from condicoes_pagamento_tbl where id_condicoes_pagamento = " + cond, false);
            }
        }

        [Fact]
        public void Categoria_e_forma_de_pagamento_em_uso_nao_sao_excluidas()
        {
            int ag = Agente("FinTest Uso");
            int cc = CentroCusto("FinTest Categoria");
            int livre = CentroCusto("FinTest Livre");
            int fp = Insere("insert into formas_pagamento_tbl (descricao) values ('FinTest Boleto')");
            Titulos tit = Titulo(ag);
            tit.IDCentroCusto = cc;
            tit.IdFormasPagamento = fp;
            new TitulosControl().write(tit);
            VariaveisFinanceiro.GetValorParametro = (chave, idUsuario) => chave == "ID_FORMA_PAGAMENTO_PADRAO" ? fp.ToString() : "0";
            string msg;

            // A cost centre used by a bill cannot be deleted, and the unused one can.
            Assert.False(new CentrosCustoControl().isValidDelete(new CentrosCusto { IDCentroCusto = cc }, out msg));
            Assert.Equal("Impossível excluir.\r\nExitem títulos relacionados a este centro de custo.", msg);
            Assert.True(new CentrosCustoControl().isValidDelete(new CentrosCusto { IDCentroCusto = livre }, out msg));

            // An extra check is registered in the static list; its text is appended to the other
            // reasons.
            VariaveisFinanceiro.lstFuncoesisValidDelFormasPag.Add((int id, out string m) => { m = "Usada em pacotes.\r\n"; return false; });
            Assert.False(new FormasPagamentoControl().isValidDelete(new FormasPagamento { IDFormasPagamento = fp }, out msg));
            // The order is header, bills in use, each registered check's text, then the parameter.
            // All reasons are gathered rather than stopping at the first.
            Assert.Equal("Impossível excluir.\r\nExistem títulos utilizando essa forma de pagamento.\r\nUsada em pacotes.\r\nUtilizada no parâmetro: Forma de pagamento padrão para taxas do processo", msg);
        }

        [Fact]
        public void Despesa_fixa_gera_um_titulo_por_periodo_e_os_refaz_ao_salvar()
        {
            DespesasFixasControl ctl = new DespesasFixasControl();
            DespesasFixas desp = new DespesasFixas
            {
                IDAgentes = Agente("FinTest Aluguel"),
                IDFormasPagamento = 1,
                IDCentroCusto = CentroCusto("FinTest Despesas"),
                Valor = 1500,
                DataEmissao = new DateTime(2024, 1, 5),
                Recorrencia = "M",
                DataInicioRecorrencia = new DateTime(2024, 1, 31),
                QtdeRecorrencia = 3,
                IdUsuarios = Usuario
            };

            // Saving with recurrence "M" and 3 repetitions generates 3 bills with origin "DFX",
            // keyed by the expense id.
            int id = ctl.write(desp);
            Func<List<Titulos>> titulos = () => new TitulosControl().GetByIdOrigemChave(id, "DFX").OrderBy(t => t.DataVencimento).ToList();

            Assert.True(id > 0);
            // Monthly from a start on the 31st, a shorter month takes its own last day. So the
            // second bill falls on the 29th of that leap-year February, and the third goes back to
            // the 31st.
            Assert.Equal(new[] { new DateTime(2024, 1, 31), new DateTime(2024, 2, 29), new DateTime(2024, 3, 31) }, titulos().Select(t => t.DataVencimento));
            // Each bill copies the payable type, the value and the agent. 1500.0 must be a double
            // to equal the boxed ValorDocumento.
            Assert.All(titulos(), t => Assert.Equal(new object[] { 'P', 1500.0, desp.IDAgentes }, new object[] { t.Tipo, t.ValorDocumento, t.IDAgentes }));

            // SetPK turns the next write into an update of the same expense.
            desp.SetPK(id);
            desp.Recorrencia = "Q";
            desp.QtdeRecorrencia = 2;
            // Rewriting with "Q" and 2 replaces the three bills with two: the start date and the
            // date 15 days later.
            ctl.write(desp);
            Assert.Equal(new[] { new DateTime(2024, 1, 31), new DateTime(2024, 2, 15) }, titulos().Select(t => t.DataVencimento));

            // Deleting the expense asks first, then removes its bills.
            string msg;
            // isValidDelete asks a question in a modal box. The watcher answers Yes, and the bills
            // are gone afterwards.
            using (DialogWatcher d = new DialogWatcher(DialogResult.Yes))
                Assert.True(ctl.isValidDelete(desp, out msg));
            Assert.Empty(titulos());

            DespesasFixas vazia = new DespesasFixas { Recorrencia = "M" };
            ctl.PopulaValidacoes(vazia);
            // With Recorrencia "M" set, every other required field fails, including the repetition
            // count.
            Assert.Equal(new[] { "agente", "formapagamento", "centrocusto", "dataemissao", "datainicio", "valor", "qtderecorrencia" }, vazia.Validacoes.Select(v => v.Campo));
        }

        [Fact]
        public void Despesa_fixa_com_titulo_baixado_mantem_os_titulos_ao_salvar()
        {
            DespesasFixasControl ctl = new DespesasFixasControl();
            DespesasFixas desp = new DespesasFixas
            {
                IDAgentes = Agente("FinTest Internet"),
                IDFormasPagamento = 1,
                IDCentroCusto = CentroCusto("FinTest Despesas"),
                Valor = 100,
                DataEmissao = new DateTime(2024, 1, 5),
                Recorrencia = "M",
                DataInicioRecorrencia = new DateTime(2024, 1, 10),
                QtdeRecorrencia = 3,
                IdUsuarios = Usuario
            };
            int id = ctl.write(desp);
            Func<List<int>> titulos = () => new TitulosControl().GetByIdOrigemChave(id, "DFX").Select(t => t.IDTitulos).OrderBy(i => i).ToList();
            List<int> gerados = titulos();
            // Settles the first generated bill directly through the settlement control.
            new TitulosBaixaControl().write(new TitulosBaixa { IDUsuarios = Usuario, IDTitulos = gerados[0], IDAgentes = desp.IDAgentes, IDLocaisBaixa = 1, Data = new DateTime(2024, 1, 10), Valor = 100 });

            // The first bill is settled and cannot be deleted, so saving the expense again keeps
            // its three bills and makes no new ones.
            desp.SetPK(id);
            desp.Valor = 120;
            // The second write changes the value. The same ids come back afterwards, so no bill
            // was removed or added.
            ctl.write(desp);
            Assert.Equal(gerados, titulos());
        }

        [Fact]
        public void Baixa_em_lote_lista_os_titulos_abertos_do_filtro_e_os_tira_depois_de_pagos()
        {
            TitulosControl ctl = new TitulosControl();
            int ag = Agente("FinTest Auto Escola");
            int cc = CentroCusto("FinTest Taxas");
            Titulos pagar = Titulo(ag, 'P', 80);
            pagar.IDCentroCusto = cc;
            pagar.NomeRelacionado = "FinTest Aluno Um";
            Titulos receber = Titulo(ag, 'R', 300);
            receber.NomeRelacionado = "FinTest Aluno Um";
            Titulos outro = Titulo(ag, 'P', 50);
            outro.NomeRelacionado = "FinTest Aluno Dois";
            foreach (Titulos t in new[] { pagar, receber, outro })
                ctl.write(t);

            // Filters by agent, by "Aluno Um" matched inside NomeRelacionado, and by type 'P'. The
            // 3-row call below shows that '\0', 0, MinValue and "" impose no restriction.
            List<LinhaGridBaixaTitulo> linhas = LinhaGridBaixaTitulo.TitToList(ctl.GetTitulosBaixaLote(ag, "Aluno Um", 'P', 0, DateTime.MinValue, DateTime.MinValue, 0, ""));

            LinhaGridBaixaTitulo linha = Assert.Single(linhas);
            // The row starts unselected, Tipo reads "Pagar", ReceberPagar holds the agent's name
            // and Categoria holds the cost centre.
            Assert.Equal(new object[] { false, pagar.Numero, "Pagar", "FinTest Auto Escola", "FinTest Taxas", "FinTest Aluno Um", 80.0, new DateTime(2024, 2, 10) },
                new object[] { linha.Selecionado, linha.Numero, linha.Tipo, linha.ReceberPagar, linha.Categoria, linha.AgenteRelacionado, linha.ValorDocumento, linha.DtVencimento });
            // Without type or name, all three open bills of the agent are listed.
            Assert.Equal(3, ctl.GetTitulosBaixaLote(ag, "", '\0', 0, DateTime.MinValue, DateTime.MinValue, 0, "").Rows.Count);

            // Once marked paid, the bill leaves both lists, so 2 remain.
            ctl.AtualizaSituacao(pagar.IDTitulos, 'P', 0, false);
            Assert.Empty(LinhaGridBaixaTitulo.TitToList(ctl.GetTitulosBaixaLote(ag, "Aluno Um", 'P', 0, DateTime.MinValue, DateTime.MinValue, 0, "")));
            Assert.Equal(2, ctl.GetTitulosBaixaLote(ag, "", '\0', 0, DateTime.MinValue, DateTime.MinValue, 0, "").Rows.Count);
        }

        [Fact]
        public void Pesquisas_restringem_ao_usuario_e_ao_tipo()
        {
            // One agent of type 'Q' and one of type 'C'; the 'Q' config must find only the first.
            int cfc = Agente("FinTest CFC", 'Q');
            Agente("FinTest Aluno", 'C');
            IConfigPesqCustom cfg = new ConfigPesqAgentes('Q', false);
            IMontaQuery mq = cfg.GetMQueryCustom();

            // The restriction excludes deleted rows and limits the search to this user and agent
            // type.
            Assert.Equal(" data_hora_exclusao is null and id_usuarios=" + Usuario + " and tipo_agente='Q'", mq.MontaQuery(0, Usuario));
            // The search dialog lists the config's table under its custom restriction.
            ListaBuscaPesq busca = new ListaBuscaPesq(mq);
            // In Custom mode the search dialog applies the config's restriction to its listing.
            busca.ChangeMontaQuery(TiposCompQuery.Custom);
            // The columns are the key and then the name; only the key column is compared.
            DataTable dt = busca.ListaBuscaDt(cfg.GetNomeTabela(), new[] { cfg.GetNomePk(), "nome" }, 0, Usuario);
            Assert.Equal(new[] { cfc.ToString() }, dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()));

            Assert.Equal("tipo ='R' and id_usuarios=" + Usuario, new MontaQueryCustomTitulos("R").MontaQuery(0, Usuario));
            // Unknown type letters are rejected in the constructors with ArgumentException.
            Assert.Throws<ArgumentException>(() => new MontaQueryCustomTitulos("X"));
            Assert.Throws<ArgumentException>(() => new MontaQueryCustomAgentes('Z'));
        }

        [Fact]
        public void Telefone_do_agente_gravado_sem_mascara_e_lido_formatado()
        {
            AgentesContatosControl ctl = new AgentesContatosControl();
            AgentesContatos tel = new AgentesContatos { IDAgentes = Agente("FinTest Contato"), Tipo = TiposContato.TL, Valor = "(11) 91234-5678", Principal = "S", DataHoraInclusao = DateTime.Now };

            int id = ctl.write(tel);

            // Only the digits are stored.
            Assert.Equal("11912345678", SingleConnect.ExecuteQueryLivreUnhandled("select valor from agentes_contatos_tbl where id_agentes_contatos = " + id).Rows[0][0]);
            // Reading back puts the mask again on the 11-digit number with its area code.
            Assert.Equal("(11) 91234-5678", ((AgentesContatos)ctl.getById(id)).Valor);
        }

        [Fact]
        public void Baixa_em_lote_paga_hoje_o_titulo_emitido_hoje()
        {
            // A cash desk ('S') of this user, which the settlement dialog is given below.
            int local = Insere("insert into locais_baixa_tbl (descricao, tipo, caixa, id_contas, id_usuarios) values ('FinTest Caixa', 'C', 'S', 1, " + Usuario + ")");
            Titulos tit = Titulo(Agente("FinTest Hoje"));
            // Issued at this moment, as the sales screens issue a bill.
            tit.DataEmissao = DateTime.Now;
            // Due 30 days ahead, so the bill is open and not yet due.
            tit.DataVencimento = DateTime.Today.AddDays(30);
            new TitulosControl().write(tit);
            // The screen takes the user from the static VariaveisSistema, so the value is swapped
            // for the test and put back afterwards.
            int usuarioAntes = MenuBase.VariaveisSistema.IdUsuarios;
            MenuBase.VariaveisSistema.IdUsuarios = Usuario;
            var textos = new List<string>();
            // vistos makes each settlement dialog be filled and confirmed once. If the same dialog
            // is seen again, the else branch closes it and records its title, so the final
            // assertion fails.
            var vistos = new HashSet<Form>();
            using (var frm = new BaixaLote.frmBaixaLote { _id_usuario = Usuario, _Incluir = true, _Alterar = true })
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                // The settlement dialog gets today and the cash desk; if it stays open it refused them.
                // The other dialogs' titles are kept.
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                        if (f is BaixaLote.dlgRealizarBaixa && vistos.Add(f))
                        {
                            // The date is typed as dd/MM/yyyy, the form the mask takes.
                            f.Controls.Find("mskDtBaixa", true)[0].Text = DateTime.Today.ToString("dd/MM/yyyy");
                            ((LoaderForeignNew)f.Controls.Find("ldrLocalBaixa", true)[0]).SetaValor(new LocaisBaixaControl().getById(local));
                            ((IButtonControl)f.Controls.Find("btnBaixa", true)[0]).PerformClick();
                        }
                        else
                        {
                            textos.Add(f.Text);
                            f.Close();
                        }
                };
                timer.Start();
                frm.Show();
                Func<string, Control> campo = nome => frm.Controls.Find(nome, true)[0];
                // Ready means the form is enabled and the grid holds 1 minus the dialogs recorded.
                // It waits for 1 row before paying, and for 0 rows once "Sucesso" has been
                // recorded.
                Func<bool> pronto = () => frm.Enabled && ((DataGridView)campo("dtgTitulosBaixar")).Rows.Count == 1 - textos.Count;
                ((LoaderForeignNew)campo("ldrAgente")).SetaValor(new AgentesControl().getById(tit.IDAgentes));
                ((IButtonControl)campo("btnPesquisar")).PerformClick();
                // Pumps messages up to 200 times, 50 ms each (about 10 s), so both the screen's
                // worker reports and the timer ticks run on this thread.
                for (int i = 0; i < 200 && !pronto(); i++) { Application.DoEvents(); Thread.Sleep(50); }
                ((IButtonControl)campo("btnSelecionarTodos")).PerformClick();
                ((IButtonControl)campo("btnBaixarSelecionados")).PerformClick();
                // Waits until a dialog has been recorded and the grid has been emptied.
                for (int i = 0; i < 200 && !(textos.Count > 0 && pronto()); i++) { Application.DoEvents(); Thread.Sleep(50); }
            }
            MenuBase.VariaveisSistema.IdUsuarios = usuarioAntes;
            // Exactly one other dialog appeared, titled "Sucesso".
            Assert.Equal(new[] { "Sucesso" }, textos);
            // The settlement is dated today even though the bill was issued later than today's
            // midnight.
            Assert.Equal(DateTime.Today, new TitulosBaixaControl().GetByIdTitulo(tit.IDTitulos).Data);
        }
    }
}
