/*
 * Derives each step's completion state for the process form from its grids and controls, rolls
 * those states up into an overall process situation, and fills a Word termination (distrato)
 * document with client, item and driving-school data. GetSituacao first runs AcertaSitEtapas,
 * whose AcertaSit methods each write a Situacao onto one step control of frmP; the certificate
 * step also turns the issue button on or off by comparing recorded lesson hours against the
 * service's required load. PreencheWordDistrato builds two parallel arrays of placeholder names
 * and values, plus a list of item-table lines, and hands them to WordManager. The methods share
 * the form controls in frmP, the entity in obj and processoAtual, its controller objControl, the
 * logged-in school record usuario, and LastEtapa for the highlighted step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using blCnhSystem;
using App = MenuBase.VariaveisSistema;
using cDialog = Dialogos.DialogosCl;
using MenuBase;
using Tratamentos = UtilCNHSystem.Tratamentos;
using Util;

namespace Processos
{
    public partial class frmProcessosControl : BaseForm.CadControlMaster
    {
        #region Firult Processo.
        //Faz a carga das variáveis
        private string[] CarregaVariaveisPadrao()
        {
            // Builds the list of 35 placeholder names; the position of each name in the list
            // becomes its index in the returned array, so the order here is the order callers see.
            var listaV = new List<string>();
            #region Adiciona dados aos array

            listaV.Add("@_nome");
            listaV.Add("@_cpf");
            listaV.Add("@_servico");
            listaV.Add("@_itens");
            listaV.Add("@_nacionalidade");
            listaV.Add("@_identidade");
            listaV.Add("@_estado_civil");
            listaV.Add("@_endereco");
            listaV.Add("@_bairro");
            listaV.Add("@_cep");
            listaV.Add("@_cidade");
            listaV.Add("@_categoria");
            listaV.Add("@_valor");
            listaV.Add("@_vlr_desconto");
            listaV.Add("@_vlr_total_desconto");
            listaV.Add("@_vlr_extenso");
            listaV.Add("@_data_atual");
            listaV.Add("@_data_processo");
            listaV.Add("@_cfc_nome");
            listaV.Add("@_cfc_cnpj");
            listaV.Add("@_cfc_rua");
            listaV.Add("@_cfc_bairro");
            listaV.Add("@_cfc_cidade");
            listaV.Add("@_codigo_contrato");
            listaV.Add("@_termo");
            listaV.Add("@_condicao_pagamento");
            listaV.Add("@_condicao_detalhada");
            listaV.Add("@_responsavel_nome");
            listaV.Add("@_responsavel_data_nascimento");
            listaV.Add("@_responsavel_rg");
            listaV.Add("@_responsavel_cpf");
            listaV.Add("@_responsavel_endereco");
            listaV.Add("@_responsavel_bairro");
            listaV.Add("@_responsavel_cep");
            listaV.Add("@_responsavel_cidade");
            #endregion

            // Copies the list into a plain array of the same length, one entry per placeholder in
            // the same order.
            var retorno = new string[listaV.Count()];
            for (int i = 0; i < listaV.Count(); i++)
                retorno[i] = listaV[i].ToString();

            return retorno;
        }

        /// <summary>
        /// Faz o preenchimento do arquivo do modelo passado preenchendo os campos com os dados atuais
        /// </summary>
        /// <param name="filename">Nome do Arquivo Atual</param>
        private void PreencheWordDistrato(string filename)
        {
            // Chooses a template and its placeholders, then fills a parallel values array so that
            // valores[i] is the replacement for parametros[i]. If a default distrato template is
            // registered, its own parameter list drives a switch. Otherwise a built-in
            // distrato_padrao.dot with 20 fixed placeholders is used. The item table is passed
            // separately as itemAd and stays null when no @itens placeholder is handled.
            string ModeloPad = "";
            WordManager wm = new WordManager();
            string[] parametros = null;
            object[] valores = null;
            decimal Total = 0;
            List<string> itemAd = null;
            // Looks up the school's municipality once from the user's municipality id; only the
            // %CIDADE placeholder uses it.
            Municipios Mun = (Municipios)new MunicipiosControl().getById(usuario.ID_MUNICIPIOS);
            // A pt-BR culture provides the Portuguese month name used by @data_atual in the
            // fallback branch.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("pt-BR");
            System.Globalization.DateTimeFormatInfo dtFormat = ci.DateTimeFormat;
            string _Modelo = "";
            Servicos obj_serv;
            obj_serv = (Servicos)new ServicosControl().getById(processoAtual.IdServico);
            // An empty model name is the signal to use the built-in fallback template instead of a
            // registered one.
            _Modelo = new ModelosControl().ModeloDistratoPadrao();
            if (_Modelo != "")
            {
                // Templates are read from a Modelos folder next to the running executable.
                ModeloPad = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Modelos\\" + _Modelo;
                parametros = new ModelosControl().GetParametrosModeloDistratoPadrao();
                //Verifica por algum erro no modelo padrão
                if (parametros == null)
                {
                    // A null parameter list means the registered default template cannot be used,
                    // so the user is warned and nothing is generated.
                    cDialog.Show("Para gerar o distrato é necessário ter algum modelo padrão.",
                            "Atenção", frm.BackColor, Dialogos.TpDialogo.OK, frm);
                    return;
                }
                // Sized to the template's own parameter count so each placeholder gets exactly one
                // value slot at the same index.
                valores = new object[parametros.Count()];
                #region Carrega Valores dentro do modelo padrao Distrato
                for (int i = 0; i < parametros.Count(); i++)
                {
                    // Matching is exact and case-sensitive on the placeholder text; client data
                    // uses @ tags and school data uses % tags.
                    switch (parametros[i].ToString())
                    {
                        #region Dados cliente
                        case "@nome":
                            valores[i] = processoAtual.Cliente.Nome;
                            break;
                        case "@profissao":
                            valores[i] = "";
                            break;
                        case "@estado_civil":
                            // Maps the one-letter marital-status code to a word; any other code
                            // leaves this entry null, unlike the fallback branch, which writes Não
                            // informado.
                            switch (processoAtual.Cliente.EstadoCivil)
                            {
                                case 'S':
                                    valores[i] = "Solteiro";
                                    break;
                                case 'C':
                                    valores[i] = "Casado";
                                    break;
                                case 'E':
                                    valores[i] = "Separado";
                                    break;
                                case 'D':
                                    valores[i] = "Divorciado";
                                    break;
                                case 'V':
                                    valores[i] = "Viúvo";
                                    break;
                            }
                            break;
                        case "@cpf":
                            valores[i] = Formatacoes.FormataCpf(processoAtual.Cliente.Inscricao);
                            break;
                        case "@identidade":
                            valores[i] = processoAtual.Cliente.Registro;
                            break;
                        case "@endereco":
                            // Street, number and complement are joined with single spaces and
                            // trimmed, so a missing complement leaves no trailing space, although
                            // an empty middle part still leaves a double space.
                            valores[i] = (processoAtual.Cliente.EndCompleto.Logradouro + " " + processoAtual.Cliente.EndCompleto.Numero + " " + processoAtual.Cliente.EndCompleto.Complemento).ToString().Trim();
                            break;
                        case "@bairro":
                            valores[i] = processoAtual.Cliente.EndCompleto.Bairro;
                            break;
                        case "@cep":
                            valores[i] = processoAtual.Cliente.EndCompleto.Cep;
                            break;
                        case "@cidade":
                            // The city name is looked up from the client's municipality id rather
                            // than taken from the address object.
                            valores[i] = new MunicipioControl().Get(processoAtual.Cliente.EndCompleto.IDMunicipios)._Municipio;
                            break;
                        case "@categoria":
                            valores[i] = processoAtual.CategoriaPretendida;
                            break;
                        case "@cfc":
                            valores[i] = "";
                            break;
                        #endregion
                        #region Dados Itens
                        // This case fills itemAd and Total but leaves valores[i] unset (null); the
                        // table is delivered to PreencheWord through itemAd instead of as a text
                        // replacement. Each case that reaches here creates a new list, so itemAd
                        // is rebuilt from scratch.
                        case "@itens":
                            CarregaObjeto();
                            itemAd = new List<string>();
                            foreach (var item in processoAtual.ItensAgrupamentos)
                                foreach (var it in item.Itens)
                                {
                                    // The first item triggers a header line before its own row, so
                                    // the table has one header and then one row per item across
                                    // all groups, in group order.
                                    if (itemAd.Count == 0) //Monstra o nome das colunas!
                                    {
                                        itemAd.Add(string.Format("Item;Qtd;Vlr Unitário;Vlr Total"
                                            , it.OItem.GetDescription(), it.Quantidade
                                            , string.Format("{0:0.00}", it.ValorUnitario, 2)
                                            , string.Format("{0:0.00}", it.ValorTotal)));
                                        // Rows are semicolon-separated with R$ prefixes and two
                                        // decimals in the current culture. For example, under
                                        // pt-BR, quantity 2, unit value 12.5 and total 25 give
                                        // description;2;R$12,50;R$25,00.
                                        itemAd.Add(string.Format("{0};{1};R${2};R${3}", it.OItem.GetDescription()
                                                , it.Quantidade
                                                , string.Format("{0:0.00}", it.ValorUnitario, 2)
                                                , string.Format("{0:0.00}", string.Format("{0:0.00}", it.ValorTotal, 2))));
                                    }
                                    else
                                    {
                                        itemAd.Add(string.Format("{0};{1};R${2};R${3}", it.OItem.GetDescription()
                                               , it.Quantidade
                                               , string.Format("{0:0.00}", it.ValorUnitario, 2)
                                               , string.Format("{0:0.00}", string.Format("{0:0.00}", it.ValorTotal, 2))));
                                    }
                                    // Total accumulates the item totals as a decimal; it is only
                                    // set here, while handling @itens.
                                    Total += decimal.Parse(it.ValorTotal.ToString());
                                }
                            break;
                        #endregion
                        #region Dados Processo
                        case "@nacionalidade":
                            valores[i] = new blCnhSystem.NacionalidadesControl().Get(processoAtual.Cliente.IDNacionalidade).Descricao;
                            break;
                        // Total is filled only while handling @itens, so @valor and @vlr_extenso
                        // carry the item sum only if @itens appears earlier in the template's
                        // parameter list; otherwise they show 0.
                        case "@valor":
                            valores[i] = Total.ToString();
                            break;
                        case "@vlr_extenso":
                            // Writes the same Total in words.
                            valores[i] = Formatacoes.FormataValorPorExtenso(Total.ToString());
                            break;
                        #endregion
                        #region Dados autoescola cfc
                        // The % placeholders come from the logged-in school record (usuario), not
                        // from the client.
                        case "%AUTOESCOLA":
                            valores[i] = usuario.NOME;
                            break;
                        case "%CNPJ":
                            valores[i] = MascaraCnpjCpf(usuario.INSCRICAO);                            
                            break;
                        case "%RUA":
                            valores[i] = usuario.ENDERECO + " " + usuario.NUMERO;
                            break;
                        case "%BAIRRO":
                            valores[i] = usuario.BAIRRO;
                            break;
                        case "%CIDADE":
                            valores[i] = Mun.Municipio;
                            break;
                        #endregion
                        // Any placeholder this switch does not recognise is replaced by an empty
                        // string, so unknown tags are blanked rather than left in the text.
                        default:
                            valores[i] = "";
                            break;

                    }
                }
                #endregion
            }
            else
            {
                // Fallback path: a fixed template and 20 hard-coded placeholders, with value index
                // i always matching parameter index i.
                ModeloPad = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Modelos\\distrato_padrao.dot";
                parametros = new string[20];
                valores = new object[20];
                #region Prenche parametros
                parametros[0] = "@nome";
                valores[0] = processoAtual.Cliente.Nome;

                parametros[1] = "@cpf";
                valores[1] = Formatacoes.FormataCpf(processoAtual.Cliente.Inscricao);

                parametros[2] = "@servico";
                valores[2] = processoAtual.Servico.Descricao;

                // As in the other branch, valores[3] stays null and the items go through itemAd.
                // Because this slot is filled before @valor at index 12, Total is already complete
                // when the amount slots are written.
                parametros[3] = "@itens";
                CarregaObjeto();
                itemAd = new List<string>();
                foreach (var item in processoAtual.ItensAgrupamentos)
                    foreach (var it in item.Itens)
                    {
                        if (itemAd.Count == 0) //Monstra o nome das colunas!
                        {
                            itemAd.Add(string.Format("Item ;Qtd ;Vlr Unitário ;Vlr Total",
                                        it.OItem.GetDescription(), it.Quantidade,
                                        string.Format("{0:0.00}", it.ValorUnitario, 2),
                                        string.Format("{0:0.00}", it.ValorTotal)));
                            itemAd.Add(string.Format("{0};{1};R${2};R${3}", it.OItem.GetDescription()
                                , it.Quantidade,
                                string.Format("{0:0.00}", it.ValorUnitario, 2),
                                string.Format("{0:0.00}", string.Format("{0:0.00}", it.ValorTotal, 2))));
                        }
                        else
                        {
                            itemAd.Add(string.Format("{0};{1};R${2};R${3}", it.OItem.GetDescription()
                                , it.Quantidade,
                                string.Format("{0:0.00}", it.ValorUnitario, 2),
                                string.Format("{0:0.00}", string.Format("{0:0.00}", it.ValorTotal, 2))));
                        }
                        Total += decimal.Parse(it.ValorTotal.ToString());
                    }

                parametros[4] = "@nacionalidade";
                valores[4] = new blCnhSystem.NacionalidadesControl().Get(processoAtual.Cliente.IDNacionalidade).Descricao;

                parametros[5] = "@identidade";
                valores[5] = processoAtual.Cliente.Registro;

                parametros[6] = "@estado_civil";
                switch (processoAtual.Cliente.EstadoCivil)
                {
                    case 'S':
                        valores[6] = "Solteiro";
                        break;
                    case 'C':
                        valores[6] = "Casado";
                        break;
                    case 'E':
                        valores[6] = "Separado";
                        break;
                    case 'D':
                        valores[6] = "Divorciado";
                        break;
                    case 'V':
                        valores[6] = "Viúvo";
                        break;
                    // Any unrecognised marital-status code is written as not informed.
                    default:
                        valores[6] = "Não informado";
                        break;
                }

                parametros[7] = "@endereco";
                valores[7] = (processoAtual.Cliente.EndCompleto.Logradouro + " " +
                             processoAtual.Cliente.EndCompleto.Numero + " " +
                             processoAtual.Cliente.EndCompleto.Complemento).ToString().Trim();

                parametros[8] = "@bairro";
                valores[8] = processoAtual.Cliente.EndCompleto.Bairro;

                parametros[9] = "@cep";
                valores[9] = processoAtual.Cliente.EndCompleto.Cep;

                parametros[10] = "@cidade";
                valores[10] = new blCnhSystem.MunicipioControl().Get(processoAtual.Cliente.EndCompleto.IDMunicipios)._Municipio;

                parametros[11] = "@categoria";
                valores[11] = processoAtual.CategoriaPretendida;

                parametros[12] = "@valor";
                valores[12] = Total.ToString();

                parametros[13] = "@vlr_extenso";
                valores[13] = Formatacoes.FormataValorPorExtenso(Total.ToString());

                parametros[14] = "@data_atual";
                // Builds the day number, the title-cased Portuguese month name and the year,
                // joined by de.
                valores[14] = System.DateTime.Today.Day + " de " + ci.TextInfo.ToTitleCase(dtFormat.GetMonthName(System.DateTime.Now.Month)) + " de " + System.DateTime.Today.Year;

                parametros[15] = "%AUTOESCOLA";
                valores[15] = usuario.NOME;

                parametros[16] = "%CNPJ";
                valores[16] = MascaraCnpjCpf(usuario.INSCRICAO);

                parametros[17] = "%RUA";
                valores[17] = usuario.ENDERECO + " " + usuario.NUMERO;

                parametros[18] = "%BAIRRO";
                valores[18] = usuario.BAIRRO;

                parametros[19] = "%CIDADE";
                valores[19] = Mun.Municipio;
                #endregion
            }
            ProcessosArtefatos novo = new ProcessosArtefatos();
            // Writes the filled template to filename; parametros, valores and the optional item
            // table are passed together, so their alignment must be kept.
            wm.PreencheWord(parametros, valores, ModeloPad, filename, itemAd, null);
        }

        public static string MascaraCnpjCpf(string pCnpjCpf)
        {
            string resultado = "";
            // A 14-character value is masked as a CNPJ. Each Insert index accounts for the
            // characters already added; for example, 12345678000190 becomes 12.345.678/0001-90.
            if (pCnpjCpf.Length == 14)
            {
                resultado = pCnpjCpf.Insert(2, ".").Insert(6, ".").Insert(10, "/").Insert(15, "-");
            }
            if (pCnpjCpf.Length == 11)
            {
                // An 11-character value is masked as a CPF; for example, 12345678901 becomes
                // 123.456.789-01.
                resultado = pCnpjCpf.Insert(3, ".").Insert(7, ".").Insert(11, "-");
            }
            if (pCnpjCpf.Length != 11 && pCnpjCpf.Length != 14)
            {
                // Any other length is returned unchanged, with no mask.
                resultado = pCnpjCpf;
            }
            return resultado;
        }

        /// <summary>
        /// Muda a etapa atual selecionada nos itens da etapas
        /// </summary>
        /// <param name="etapa">Item Etapa</param>
        private void MudaEtapa(UtilCNHSystem.ItemEtapa etapa)
        {
            // Only one step is marked current at a time: the previous one is cleared before the
            // new one is stored in LastEtapa and flagged.
            if (LastEtapa != null)
                LastEtapa.Atual = false;
            LastEtapa = etapa;
            string nome = etapa.Tag.ToString();
            etapa.Atual = true;
            // The step's Tag text is the key into tabs, so each step control's Tag must match the
            // key of its tab page.
            TabPage tb = tabs[nome];
            frmP.tabEtapas.SelectedTab = tb;
        }
        #endregion
        #region EtapasCheckList
        /// <summary>
        /// Retorna o enum da cb
        /// </summary>
        /// <returns></returns>
        private TipoProcesso ParseEnumTpCheck()
        {
            // With nothing selected in the process-type combo, the enum's default value is
            // returned instead of parsing.
            if (frmP.cmbTipoProcesso.Combo.SelectedValue == null)
                return default(TipoProcesso);
            else
                return EnumsCNHSystemHelper.StringToEnum<TipoProcesso>(frmP.cmbTipoProcesso.Combo.SelectedValue.ToString());
        }
        /// <summary>
        /// Retorna a Situacao do processo de acordo com as etapas
        /// </summary>
        /// <returns></returns>
        private SituacaoProcesso GetSituacao()
        {
            // Step states are recomputed first, so the checks below read fresh Situacao values,
            // including the certificate step.
            AcertaSitEtapas();
            // Reads the per-user parameter CONCLUIR_COM_CERTIFICADO; only the exact text S
            // switches to the certificate-based completion rule.
            string pconcluircert = new blCnhSystem.ParametrosControl().GetByChave("CONCLUIR_COM_CERTIFICADO", App.IdUsuarios).Valor.ToString();           
            // Any row in the distrato grid makes the process Cancelado, which takes precedence
            // over every step state.
            if (frmP.dgvDistrato.Rows.Count > 0)
            {
                //Se tem distrato é porque atualmente esse serviço está distratado                    
                return SituacaoProcesso.Cancelado;
            }
            // Since && binds tighter than ||, there are two alternatives. Without the certificate
            // rule, contract, lessons, exams and fees must all be concluded. With it, contract,
            // exams and the conclusion (certificate) step must be concluded, and lessons and fees
            // are not checked.
            if (pconcluircert != "S" && frmP.etapaContrato.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida && 
                frmP.etapaAulas.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida && 
                frmP.etapaExames.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida && 
                frmP.etapaTaxas.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida || pconcluircert == "S" && frmP.etapaContrato.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida && 
                frmP.etapaExames.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida && 
                frmP.etapaConclusao.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida)
            {
                return SituacaoProcesso.Concluido;
            }                       
            else if (frmP.etapaContrato.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida)
            {
                //Se ta com os itens obrigatorios preenchidos então está em andamento
                return SituacaoProcesso.Iniciado;
            }
            else if (frmP.etapaServico.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida
                && frmP.etapaDados.Situacao == UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida)
            {
                // Service and client data alone give NaoIniciado; if even those are incomplete,
                // the enum's default value is returned.
                return SituacaoProcesso.NaoIniciado;
            }
            else { return default(SituacaoProcesso); }
        }

        /// <summary>
        /// Acerta e faz a verificação das Situações de todas as Etapas isso serve para fazer a validação na troca de etapas e na hora de salvar
        /// </summary>
        /// <returns></returns>
        private void AcertaSitEtapas()
        {
            // Runs every step check in a fixed sequence. The documents and exams checks first copy
            // their grid lists into the Processo before validating. The certificate check last
            // also sets the issue button's enabled state.
            AcertaSitServico();
            AcertaSitDados();
            AcertaSitDocs();
            AcertaSitTaxas();
            AcertaSitExames();
            AcertaSitContrato();
            AcertaSitAulas();
            AcertaSitCertificado();
        }

        /// <summary>
        /// Faz a validação/Acerto nos itens dos quais são obrigatórios da engrenagem do modelo processo etapa 1
        /// </summary>
        private void AcertaSitServico()
        {
            // The service step is concluded only when the controller reports all required items
            // present for the process and a service is selected (id other than 0).
            var ctrl = (ProcessoControl)objControl;
            List<LinhaGridItensNecessarios> dados;
            var p = (Processo)obj;
            bool trataCQD = ctrl.ValidaItensNecessarias(p, out dados);
            frmP.etapaServico.Situacao = trataCQD && GetIdServico() != 0 ? UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida 
                : UtilCNHSystem.ItemEtapa.SituacaoEtapa.nao_concluida;
        }

        /// <summary>
        /// Faz a validação/Acerto nos itens dos quais são obrigatórios da pagar etapa 2
        /// </summary>
        private void AcertaSitDados()
        {
            // The data step needs a positive code in ldrNome and a selected service.
            frmP.etapaDados.Situacao = frmP.ldrNome.Codigo > 0 && GetIdServico() != 0 ? UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida : 
                UtilCNHSystem.ItemEtapa.SituacaoEtapa.nao_concluida;
        }

        /// <summary>
        /// Faz a validação/Acerto nos itens dos quais são obrigatórios da pagar etapa 4
        /// </summary>
        private void AcertaSitDocs()
        {
            ((Processo)obj).DocumentosProcesso = (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource;
            // Validates the documents just copied from the grid into the Processo; a zero service
            // id forces nao_concluida.
            frmP.etapaDocumentos.Situacao = ((ProcessoControl)objControl).ValidaDocsNecessarios((Processo)obj) && GetIdServico() != 0 ? UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida :
                                                                              UtilCNHSystem.ItemEtapa.SituacaoEtapa.nao_concluida;
        }
        /// <summary>
        /// Faz a validação/Acerto nos itens dos quais são obrigatórios da pagar etapa 5
        /// </summary>
        private void AcertaSitTaxas()
        {
            // The fee step uses the controller's fee check on the current Processo plus the
            // selected-service requirement.
            frmP.etapaTaxas.Situacao = ((ProcessoControl)objControl).ValidaTaxasNecessarias((Processo)obj) && GetIdServico() != 0 ?
                                                                        UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida :
                                                                        UtilCNHSystem.ItemEtapa.SituacaoEtapa.nao_concluida;
        }
        /// <summary>
        /// Faz a validação/Acerto nos itens dos quais são obrigatórios da etapa 6
        /// </summary>
        private void AcertaSitExames()
        {
            ((Processo)obj).ExamesProcessos = (BindingList<ProcessosExames>)frmP.dgvExames.DataSource;
            // Runs after the exam grid list has been copied into the Processo, so validation sees
            // what is on screen.
            frmP.etapaExames.Situacao = ((ProcessoControl)objControl).ValidaExamesNecessarias((Processo)obj) && GetIdServico() != 0 ?
                                                                        UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida :
                                                                        UtilCNHSystem.ItemEtapa.SituacaoEtapa.nao_concluida;
        }

        /// <summary>
        /// Faz a validação/Acerto nos itens dos quais são obrigatórios da Conclusão
        /// </summary>
        private void AcertaSitCertificado()
        {
            // The conclusion step is concluded only if some StatusCertificado control in the
            // certificate panel is Emitido. The issue button is then enabled by process type: P
            // needs the practical load, T the theoretical load, TP both, and any other type gives
            // false. It also needs the service not to have EmiteCertificado set to N and the
            // process to have a nonzero primary key.
            bool ce = false;
            //Verifica se tem algum certificado já emitido por este processo
            foreach (Control item in frmP.flwCertificados.Controls)
                if (item is UtilCNHSystem.StatusCertificado)
                    if (((UtilCNHSystem.StatusCertificado)item).SitCertificado == UtilCNHSystem.SituacaoCertificado.Emitido)
                    {
                        // Scanning stops at the first issued certificate; ce records that one was
                        // found.
                        frmP.etapaConclusao.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida;
                        ce = true;
                        break;
                    }

            // With no certificate issued, the step is not done.
            if (ce == false)
                frmP.etapaConclusao.Situacao = UtilCNHSystem.ItemEtapa.SituacaoEtapa.nao_concluida;
            //Habilita ou desabilita conforme as regras por modelo
            frmP.btnEmitirCertificado.Enabled = ((processoAtual.TpProc == TipoProcesso.P && CargaPraticaConcluida())
                                                || (processoAtual.TpProc == TipoProcesso.T && CargaTeoricaConcluida())
                                                || (processoAtual.TpProc == TipoProcesso.TP && CargaTeoricaConcluida() && CargaPraticaConcluida()))
                                                &&
                                                processoAtual.Servico.EmiteCertificado != "N" && ((BLBase.busMaster)processoAtual).GetPK() != 0;
        }

        private bool CargaTeoricaConcluida()
        {
            // Recorded theoretical hours are compared with the service's required load, converted
            // by HoraFracionadaToTimeSpam. For example, 40 grid hours plus 5 additional give 45h,
            // which passes when the requirement is 45h or less.
            TimeSpan cgTeo = GetCgTeoricaReal();
            TimeSpan cgTeobd = Tratamentos.HoraFracionadaToTimeSpam(processoAtual.Servico.CargaHorariaTeorica);
            return (cgTeo >= cgTeobd);
        }

        /// <summary>
        /// Faz a validação da carga horaria da prática
        /// </summary>
        /// <returns></returns>
        private bool CargaPraticaConcluida()
        {
            //Verifica categoria A
            if (GetCgPraticaRealInt("A", "D") + GetCgPraticaRealInt("A", "N") < Util.Util.ParseInt(CargaHorariaDiurnaA) + Util.Util.ParseInt(CargaHorariaNoturnaA))
                return false;
            //Verifica categoria B
            if (GetCgPraticaRealInt("B", "D") + GetCgPraticaRealInt("B", "N") < Util.Util.ParseInt(CargaHorariaDiurnaB) + Util.Util.ParseInt(CargaHorariaNoturnaB))
                return false;
            //Verifica categoria C
            if (GetCgPraticaRealInt("C", "D") + GetCgPraticaRealInt("C", "N") < Util.Util.ParseInt(CargaHorariaDiurnaC) + Util.Util.ParseInt(CargaHorariaNoturnaC))
                return false;
            //Verifica categoria D
            if (GetCgPraticaRealInt("D", "D") + GetCgPraticaRealInt("D", "N") < Util.Util.ParseInt(CargaHorariaDiurnaD) + Util.Util.ParseInt(CargaHorariaNoturnaD))
                return false;
            //Verifica categoria E
            if (GetCgPraticaRealInt("E", "D") + GetCgPraticaRealInt("E", "N") < Util.Util.ParseInt(CargaHorariaDiurnaE) + Util.Util.ParseInt(CargaHorariaNoturnaE))
                return false;
            //Verifica simulador
            if (GetCgPraticaRealInt("B", "D", "S") + GetCgPraticaRealInt("B", "N", "S") < Util.Util.ParseInt(CargaHorariaDiurnaSimulador) + Util.Util.ParseInt(CargaHorariaNoturnaSimulador))
                return false;
            //Verifica noturno A
            if (GetCgPraticaRealInt("A", "N") < Util.Util.ParseInt(CargaHorariaNoturnaA))
                return false;
            //Verifica noturno B
            if (GetCgPraticaRealInt("B", "N") < Util.Util.ParseInt(CargaHorariaNoturnaB))
                return false;
            //Verifcia noturno C
            if (GetCgPraticaRealInt("C", "N") < Util.Util.ParseInt(CargaHorariaNoturnaC))
                return false;
            //Verifica Noturna D 
            if (GetCgPraticaRealInt("D", "N") < Util.Util.ParseInt(CargaHorariaNoturnaD))
                return false;
            //Verifica noturno E
            if (GetCgPraticaRealInt("E", "N") < Util.Util.ParseInt(CargaHorariaNoturnaE))
                return false;
            //verifica noturno simulador
            if (GetCgPraticaRealInt("B", "N", "S") < Util.Util.ParseInt(CargaHorariaNoturnaSimulador))
                return false;

            // Reached only when, for categories A to E and the B simulator, the day plus night
            // total meets the summed day and night requirement and the night count alone meets the
            // night requirement. For example, B requiring 15 day and 5 night with 18 day and 2
            // night recorded passes the total check (20 against 20) but fails the night check (2
            // against 5).
            return true;
        }
        /// <summary>
        /// Faz a validação/Acerto nos itens dos quais são obrigatórios da Contrato
        /// </summary>
        private void AcertaSitContrato()
        {
            // The contract step is incomplete only when the service issues contracts
            // (EmiteContrato S) and the contract grid is empty; services that do not issue
            // contracts always count as concluded.
            frmP.etapaContrato.Situacao = (processoAtual.Servico.EmiteContrato == "S" && ((BindingList<ProcessosArtefatos>)frmP.dgvContratos.DataSource).Count == 0) ? UtilCNHSystem.ItemEtapa.SituacaoEtapa.nao_concluida 
                                                                                            : UtilCNHSystem.ItemEtapa.SituacaoEtapa.concluida;
        }

        /// <summary>
        /// Retorna o ID do servico selecionado na combo
        /// </summary>
        /// <returns></returns>
        private int GetIdServico()
        {
            // SelectedValue holds a Servicos object whose primary key is the id; no selection
            // yields 0, which the step checks treat as no service.
            return frmP.cmbServico.Combo.SelectedValue == null ? 0 : ((Servicos)frmP.cmbServico.Combo.SelectedValue).GetPK();
        }
        /// <summary>
        /// Retorna o valor aceito da carga 
        /// </summary>
        /// <returns></returns>
        private TimeSpan GetCgTeoricaReal()
        {
            // Sums the hours of every theoretical lesson row and adds the extra hours typed in
            // mskCHAdicionalTeorica, building a TimeSpan of whole hours only.
            return new TimeSpan(((BindingList<AulasAlunos>)frmP.dgvAulasTeoricas.DataSource).Sum(p => p.CargaHoraria) + Util.Util.ParseInt(frmP.mskCHAdicionalTeorica.Text), 0, 0);
        }

        private int GetCgPraticaRealInt(string Categoria, string Periodo, string Simulador = "N")
        {
            // Chooses the grid for the category, keeps rows matching category and period, sums
            // their hours, and adds the matching extra-hours field. Period D means daytime; any
            // other period value takes the night field.
            int retorno = 0;
            if (Categoria == "A")
            {
                // Category A takes its daytime extra from mskCHAdicionalPratica. This branch is
                // checked first, so the simulator flag is ignored for A.
                retorno = ((BindingList<AulasAlunos>)frmP.dgvAulasPraticasA.DataSource).Where(c => c.CategoriaVeiculo == Categoria && c.Periodo == Periodo).Sum(p => p.CargaHoraria);
                if (Periodo == "D")
                    retorno += Util.Util.ParseInt(frmP.mskCHAdicionalPratica.Text);
                else
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaA.Text);

                return retorno;
            }
            else if (Categoria == "B" && !Simulador.Equals("S"))
            {
                // Regular category B lessons; simulator rows are kept in a separate grid.
                retorno = ((BindingList<AulasAlunos>)frmP.dgvAulasPraticasB.DataSource).Where(c => c.CategoriaVeiculo == Categoria && c.Periodo == Periodo).Sum(p => p.CargaHoraria);
                if (Periodo == "D")
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaB.Text);
                else
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaB.Text);

                return retorno;
            }
            else if (Categoria == "B" && Simulador.Equals("S"))
            {
                // The simulator is only counted under category B with Simulador S; its rows come
                // from dgvSimulador and still must carry category B to be summed.
                retorno = ((BindingList<AulasAlunos>)frmP.dgvSimulador.DataSource).Where(c => c.CategoriaVeiculo == Categoria && c.Periodo == Periodo).Sum(p => p.CargaHoraria);
                if (Periodo == "D")
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaSimulador.Text);
                else
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaSimulador.Text);

                return retorno;
            }
            else if (Categoria == "C")
            {
                retorno = ((BindingList<AulasAlunos>)frmP.dgvAulasPraticasC.DataSource).Where(c => c.CategoriaVeiculo == Categoria && c.Periodo == Periodo).Sum(p => p.CargaHoraria);
                if (Periodo == "D")
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaC.Text);
                else
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaC.Text);

                return retorno;
            }
            else if (Categoria == "D")
            {
                retorno = ((BindingList<AulasAlunos>)frmP.dgvAulasPraticasD.DataSource).Where(c => c.CategoriaVeiculo == Categoria && c.Periodo == Periodo).Sum(p => p.CargaHoraria);
                if (Periodo == "D")
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaD.Text);
                else
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaD.Text);

                return retorno;
            }
            else if (Categoria == "E")
            {
                retorno = ((BindingList<AulasAlunos>)frmP.dgvAulasPraticasE.DataSource).Where(c => c.CategoriaVeiculo == Categoria && c.Periodo == Periodo).Sum(p => p.CargaHoraria);
                if (Periodo == "D")
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalDiurnaE.Text);
                else
                    retorno += Util.Util.ParseInt(frmP.txtAulaAdicionalNoturnaE.Text);

                return retorno;
            }

            // Any category other than A to E contributes 0 hours.
            return 0;
        }
        #endregion

    }
}
