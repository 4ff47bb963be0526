/*
 * Sends operations to the DETRAN service from a background worker and applies the reply to the
 * process editor, and also holds the editor's item, fee and step checks. bgWorkDetran_DoWork
 * builds the request XML through a writer delegate, sends it over a socket to the machine named by
 * the IP_SND_DETRAN parameter and parses the answer through a reader delegate. It passes a
 * three-slot array (parsed reply, error text, sent operations) to bgWorkDetran_RunWorkerCompleted,
 * which picks a handler by operation code. TrataExames, TrataLadv and TrataInclusao copy the exams
 * or documents grid, change rows, rebind the grid, then call CarregaObjeto and the matching
 * AcertaSit method. These handlers share the editor controls in frmP and the _AlteracaoEspecial
 * flag.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.ComponentModel;


using BLBase;
using BaseForm;
using ListaPesquisas;
using UtilCNHSystem;
using Dialogos;
using blCnhSystem;
using Util;
using PrintCnhSystem;
using NorviTro;
using blCnhSystem.OperacoesXML;
using RelRecibo;
using MenuDinamico;
using ProjectControlsCnhSystem;
using MenuBase;

using LayoutHelper = Util.LayoutHelper;
using blMenuBase = MenuBase;

namespace Processos
{
    public partial class frmProcessosControl : CadControlMaster
    {
        /// <summary>
        /// Expects e.Argument as object[] { List&lt;Xmlzavel&gt; of operations, writer delegate,
        /// reader delegate }. On every normal exit e.Result is a three-element array: the parsed
        /// reply or null, the error text (empty means success), and the list that was sent.
        /// </summary>
        private void bgWorkDetran_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] gp = (object[])e.Argument;
            List<Xmlzavel> lstRetorno = (List<Xmlzavel>)gp[0];
            del_write<Xmlzavel> writeXMLSend = (del_write<Xmlzavel>)gp[1];
            del_Read<Xmlzavel> readRetorno = (del_Read<Xmlzavel>)gp[2];

            bool Criptografar = true;


            if (lstRetorno.Count > 0)
            {
                // The reader decrypts the reply unless the first sent operation has code "1010";
                // an empty list keeps the default of true.
                Criptografar = lstRetorno[0].GetOperacao != "1010";
            }
            // The login sent inside the XML is USUARIO and DOMINIO joined by '@', so user "u1" on
            // domain "d1" gives "u1@d1".
            Usuarios usu = (Usuarios)new UsuariosControl().getById(frm._id_usuario);
            string XMLSEND = writeXMLSend(lstRetorno, usu.USUARIO + "@" + usu.DOMINIO, usu.SENHA);//DomainName

            bool exitCode = false;
            string err = String.Empty;

            // The target IP is a per-user parameter. When it is empty the socket call is skipped,
            // exitCode stays false and the result carries a null reply with the parameter message.
            string ip = new ParametrosControl().GetByChave("IP_SND_DETRAN", frm._id_usuario).Valor;
            byte[] Resposta = null;
            if (ip != String.Empty)
                Resposta = ConexaoSoquete.Comunica(Encoding.UTF8.GetBytes(XMLSEND), out exitCode, out err, ip , "3334");
            else
                err = "O IP da máquina com o SND não foi encontrado. Parâmetro IP_SND_DETRAN.";

            if (exitCode)
            {
                string XMLResponse = Encoding.UTF8.GetString(Resposta); 
                // NUL characters are stripped from the decoded text before it reaches the reader
                // delegate.
                XMLResponse = XMLResponse.Replace("\0", "");
                Retorno retorno;
                string Msg = string.Empty;
                Xmlzavel xmlReturn = null;
                try
                {
                    // The parsed reply is kept even when retorno is not SUCCESSO. The completion
                    // handler depends on this to read the error text from a 1010 reply.
                    xmlReturn = readRetorno(XMLResponse, out retorno, out Msg, Criptografar);
                    // A retorno value of 33 gets its own no-data message. Any other non-SUCCESSO
                    // code uses the reader's Msg, or a generic text when Msg is empty.
                    if ((int)retorno == 33)
                    {
                        err = "Não foram encontrada informações para a consulta.";
                    }
                    else if (retorno != Retorno.SUCESSO)
                    {
                        if (Msg == string.Empty)
                        {
                            err = "Problemas no resultado da consulta.";
                        }
                        else
                        {
                            err = Msg;
                        }

                    }
                }
                catch { 
                    // Any exception from the reader discards the reply, so the completion handler
                    // only shows "Erro na leitura".
                    xmlReturn = null;
                    retorno = Retorno.E999;
                    err = "Erro na leitura";
                }
                e.Result = new Object[] { xmlReturn, err, lstRetorno };
                return;
            }
            e.Result = new Object[] { null, err, lstRetorno };
        }

        private void bgWorkDetran_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown by DoWork is turned into the same three-slot shape, with its
            // message as the error and a null operation list.
            Object[] retWork = e.Error == null ? (Object[])e.Result : new Object[] { null, e.Error.Message, null };
            Xmlzavel retWs = null;
            List<Xmlzavel> Operacoes = (List<Xmlzavel>)retWork[2];

            if (retWork[0] != null)
                retWs = (Xmlzavel)retWork[0];

            string strErro = (string)retWork[1];
            string Mensagem = "Operação concluída com sucesso.";

            // For a 1010 reply that carries an error, the reply's own trimmed Mensagem replaces
            // the generic error text, provided that Mensagem is not empty.
            if (strErro != string.Empty && retWs != null && retWs.GetOperacao == "1010" && !string.IsNullOrEmpty(((Retorno1010)retWs).Mensagem))
            {
                strErro = ((Retorno1010)retWs).Mensagem.Trim();
            }

            // The success path runs only with no error text and a parsed reply. It dispatches on
            // the reply's operation code, and handlers report through the out Mensagem.
            if (strErro == string.Empty && retWs != null)
            {
                if (retWs.GetOperacao == "1000")
                    TrataExames((Retorno1000) retWs);
                else if (retWs.GetOperacao == "1010")
                {
                    // Code "E040" asks the user to confirm the data from GetStringDados. On Yes it
                    // hides the loader, re-enables the editor and resends through EnviarLadv("N"),
                    // returning before any message is shown. On No it falls through to the default
                    // success text.
                    if (((Retorno1010)retWs).Codigo == "E040" && DialogosCl.Show("Confirme os dados para enviar a ladv: \r\n " + ((Retorno1010)retWs).GetStringDados, "Atenção", frm.BackColor, TpDialogo.Question, frm) == DialogResult.Yes)
                    {
                        ldgDetran.Hide();
                        frmP.pnlEditor.Enabled = true;
                        EnviarLadv("N");
                        return;
                    }
                    // Only a "P000" reply stores the returned LADV content as a process document.
                    if (((Retorno1010)retWs).Codigo == "P000")
                    {
                        TrataLadv((Retorno1010)retWs, out Mensagem);
                    }
                }
                else if (retWs.GetOperacao == "1200")
                {
                    TrataInclusao((Retorno1200and1210)retWs, out Mensagem);
                }
                else if (retWs.GetOperacao == "2000")
                {
                    // The certificate details come from the first sent Operacao2000, not from the
                    // reply. If TryParse fails, tp keeps the enum's default value and its
                    // description is still appended to the observations.
                    if (Operacoes.Count > 0)
                    {
                        Operacao2000 op2000 = (Operacao2000)Operacoes[0];
                        string AuxMsg2000 = "";
                        TipoCertificado tp;
                        Enum.TryParse<TipoCertificado>(op2000.TipoCertificado, out tp);
                        AuxMsg2000 = " Certificado nº " + op2000.NumCertificado + ". Tipo: " + EnumsCNHSystemHelper.GetEnumDescription(tp) + ", enviado com sucesso. ";
                        frmP.txtObservacoes.Text += AuxMsg2000;
                    }
                }

                // A handler that leaves Mensagem empty gets the default success text shown
                // instead.
                if (Mensagem == string.Empty)
                {
                    Mensagem = "Operação concluída com sucesso.";
                }
                DialogosCl.Show(Mensagem, "Atenção", frm.BackColor, TpDialogo.Information, frm);
            }
            else
                DialogosCl.Show(strErro, "Atenção", frm.BackColor, TpDialogo.Information, frm);
            // Every path except the confirmed E040 resend reaches these two lines after its dialog
            // call.
            frmP.pnlEditor.Enabled = true;
            ldgDetran.Hide();
        }

        private void TrataCertificado(Retorno2000 ret, out string Mensagem)
        {
            Mensagem = string.Empty;
        }

        /// <summary>
        /// Sets the success text first, then overwrites it with a parameter message if
        /// ID_ITEM_PLANILHA_INCLUSAO parses to zero. In that case the grid is left untouched and
        /// _AlteracaoEspecial is not set.
        /// </summary>
        private void TrataInclusao(Retorno1200and1210 ret, out string Mensagem)
        {
            Mensagem = "Operação concluída com sucesso.\r\n A planilha de inclusão foi incluída nos documentos do processo.";

            BindingList<ProcessosDocumentos> lst = new BindingList<ProcessosDocumentos>();

            // The rows are copied into a fresh list, and that new list is bound at the end instead
            // of editing the bound list in place.
            foreach (ProcessosDocumentos pc in frmP.dgvDocumentos.DataSource == null ? (BindingList<ProcessosDocumentos>)new BindingList<ProcessosDocumentos>() : (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)
            {
                lst.Add(pc);
            }

            int IdItemPlanilha = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_ITEM_PLANILHA_INCLUSAO", this.frm._id_usuario).Valor);


            if (IdItemPlanilha == 0)
            {
                Mensagem = "Parâmetro item Planilha de inclusão sem valor, a operação não será concluída.\r\nInforme um valor para o parâmetro: ID_ITEM_PLANILHA_INCLUSAO";
                return;
            }
            _AlteracaoEspecial = true;
            ProcessosDocumentos pcDoc;
            // A row is reused only if its item matches and its DataEntrega equals the earliest
            // date in the whole list. For example, item 5 on day 3 and item 9 on day 1 with
            // IdItemPlanilha 5: the minimum is day 1, so no row matches and a new row is appended.
            if (lst.Any(p => p.DataEntrega == lst.Min(s => s.DataEntrega) && p.IDItem == IdItemPlanilha))
            {
                pcDoc = (ProcessosDocumentos)lst.First(p => p.DataEntrega == lst.Min(s => s.DataEntrega) && p.IDItem == IdItemPlanilha);
                pcDoc.Conteudo = ret.Conteudo;
                pcDoc.Alterou = true;
            }
            else
            {
                // A new row is stamped with the current time from Functions.GetDataHoraAtual,
                // extension "PDF" and the key of obj.
                pcDoc = new ProcessosDocumentos();
                pcDoc.Alterou = true;
                pcDoc.Conteudo = ret.Conteudo;
                pcDoc.DataEntrega = Functions.GetDataHoraAtual();
                pcDoc.Extensao = "PDF";
                pcDoc.IDItem = IdItemPlanilha;
                pcDoc.IDProcessos = obj.GetPK();
                lst.Add(pcDoc);
            }

            // The grid is rebound before CarregaObjeto and AcertaSitDocs run, so both see the list
            // that holds the returned content.
            frmP.dgvDocumentos.DataSource = lst;
            CarregaObjeto();
            AcertaSitDocs();
           
        }

        /// <summary>
        /// Follows the TrataInclusao pattern, gated by two parameters. IdTpDoc only decides whether
        /// the method goes on; rows are matched and created by IdItemLadv.
        /// </summary>
        private void TrataLadv(Retorno1010 ret, out string Mensagem)
        {
            Mensagem = "Operação concluída com sucesso.\r\n A LADV foi incluída nos documentos do processo.";

            BindingList<ProcessosDocumentos> lst = new BindingList<ProcessosDocumentos>();

            foreach (ProcessosDocumentos pc in frmP.dgvDocumentos.DataSource == null ? (BindingList<ProcessosDocumentos>)new BindingList<ProcessosDocumentos>() : (BindingList<ProcessosDocumentos>)frmP.dgvDocumentos.DataSource)
            {
                lst.Add(pc);
            }
            ParametrosControl pc1 = new ParametrosControl();

            int IdTpDoc = Util.Util.ParseInt(pc1.GetByChave("ID_TP_DOC_LADV", this.frm._id_usuario).Valor);
            int IdItemLadv = Util.Util.ParseInt(pc1.GetByChave("ID_ITEM_LADV", this.frm._id_usuario).Valor);

            // When both parameters are zero, only the ID_TP_DOC_LADV message is reported, because
            // it is checked first.
            if (IdTpDoc == 0)
            {
                Mensagem = "Parâmetro tipo de documento LADV sem valor, a operação não será concluída.\r\nInforme um valor para o parâmetro: ID_TP_DOC_LADV";
                return;
            }

            if (IdItemLadv == 0)
            {
                Mensagem = "Parâmetro item LADV sem valor, a operação não será concluída.\r\nInforme um valor para o parâmetro: ID_ITEM_LADV";
                return;
            }
        
            _AlteracaoEspecial = true;
            ProcessosDocumentos pcDoc;
            // Same earliest-date rule as in TrataInclusao: the row's date must equal the minimum
            // over all documents, not just over the LADV item's rows.
            if (lst.Any(p => p.DataEntrega == lst.Min(s => s.DataEntrega) && p.IDItem == IdItemLadv))
            {
                pcDoc = (ProcessosDocumentos)lst.First(p => p.DataEntrega == lst.Min(s => s.DataEntrega) && p.IDItem == IdItemLadv);
                pcDoc.Conteudo = ret.Conteudo;
                pcDoc.Alterou = true;
            }
            else
            {
                pcDoc = new ProcessosDocumentos();
                pcDoc.Alterou = true;
                pcDoc.Conteudo = ret.Conteudo;
                pcDoc.DataEntrega = Functions.GetDataHoraAtual();
                pcDoc.Extensao = "PDF";
                pcDoc.IDItem = IdItemLadv;
                pcDoc.IDProcessos = obj.GetPK();
                lst.Add(pcDoc);
            }

            frmP.dgvDocumentos.DataSource = lst;

            CarregaObjeto();
            AcertaSitDocs();
        }

        /// <summary>
        /// Reads the four exam item ids from parameters and merges each exam from the reply into a
        /// copy of the exams grid.
        /// </summary>
        private void TrataExames(Retorno1000 ret)
        {
            BindingList<ProcessosExames> lst = new BindingList<ProcessosExames>();

            foreach (ProcessosExames pc in frmP.dgvExames.DataSource == null ? (BindingList<ProcessosExames>)new BindingList<ProcessosExames>() : (BindingList<ProcessosExames>)frmP.dgvExames.DataSource)
            {
                lst.Add(pc);
            }
            ParametrosControl pc1 = new ParametrosControl();
            int IdExameMedico = Util.Util.ParseInt(pc1.GetByChave("ID_EXAME_MEDICO", frm._id_usuario).Valor);
            int IdExamePsicologico = Util.Util.ParseInt(pc1.GetByChave("ID_EXAME_PSICOLOGICO", frm._id_usuario).Valor);
            int IdExameTeorico = Util.Util.ParseInt(pc1.GetByChave("ID_EXAME_TEORICO", frm._id_usuario).Valor);
            int IdExamePratico = Util.Util.ParseInt(pc1.GetByChave("ID_EXAME_PRATICO", frm._id_usuario).Valor);

            TrataExame(ret.DtExameMedico, IdExameMedico, ref lst, ret.ResultadoMedico, "apto", "R");
            TrataExame(ret.DtExamePsicologo, IdExamePsicologico, ref lst, ret.ResultadoPsicologo, "apto", "R");
            TrataExame(ret.DataExame, IdExameTeorico, ref lst, ret.ResultadoExame, "aprovado", "R");
            // The practical exam always passes "Nao realizado" with an empty expected result.
            // Whenever its date is present its situation therefore becomes "N".
            TrataExame(ret.DtExamePraticaVeicular, IdExamePratico, ref lst, "Nao realizado", string.Empty, "N");

            // The key groups rows by item and then by attempt. For example, item 3 attempt 2 gives
            // 300002 and sorts before item 4 attempt 1 at 400001. This holds while Tentativa stays
            // below 100000.
            List<ProcessosExames> l = lst.OrderBy(p => p.IDItens * 100000 + p.Tentativa).ToList();
            // The same BindingList instance is cleared and refilled in sorted order before it is
            // rebound.
            lst.Clear();
            foreach (ProcessosExames pe in l)
            {
                lst.Add(pe);
            }

            frmP.dgvExames.DataSource = lst;
            CarregaObjeto();
            AcertaSitExames();
            // _AlteracaoEspecial is only ever set to true here, when at least one row was marked
            // Alterou. It is not reset when nothing changed.
            foreach (ProcessosExames pe in lst)
            {
                if (pe.Alterou)
                {
                    _AlteracaoEspecial = true;
                    break;
                }
            }
        }
        /// <summary>
        /// A date equal to DateTime.MinValue means the reply has no such exam, and nothing changes.
        /// The situation is "A" when the lower-cased result equals ResultadoCorreto exactly, so
        /// "Apto" gives "A" and "Inapto" gives SitAdversa.
        /// </summary>
        private void TrataExame(DateTime Data, int IdExame, ref BindingList<ProcessosExames> lst, string Resultado, string ResultadoCorreto, string SitAdversa)
        {
            int IdExame1 = IdExame;
            DateTime Data1 = Data;
            BindingList<ProcessosExames> lst1 = lst;

            if (Data1 != DateTime.MinValue)
            {
                // A row of the item already on that date only has its situation updated.
                if (System.Linq.Enumerable.Any<ProcessosExames>(lst, p => p.IDItens == IdExame1 && p.DataHoraRealizacao == Data1))
                {
                    ProcessosExames pe = System.Linq.Enumerable.First<ProcessosExames>(lst, p => p.IDItens == IdExame1 && p.DataHoraRealizacao == Data1);
                    pe.Situacao = Resultado.ToLower() == ResultadoCorreto ? "A" : SitAdversa;
                    pe.Alterou = true;
                }
                // Otherwise a pending row of the item (no date yet) takes the date and situation.
                else if (System.Linq.Enumerable.Any<ProcessosExames>(lst, p => p.IDItens == IdExame1 && p.DataHoraRealizacao == DateTime.MinValue))
                {
                    ProcessosExames pe1 = System.Linq.Enumerable.First<ProcessosExames>(lst, p => p.IDItens == IdExame1 && p.DataHoraRealizacao == DateTime.MinValue);
                    pe1.Situacao = Resultado.ToLower() == ResultadoCorreto ? "A" : SitAdversa;
                    pe1.DataHoraRealizacao = Data1;
                    pe1.Alterou = true;
                }
                else if (!System.Linq.Enumerable.Any<ProcessosExames>(lst, p => p.IDItens == IdExame1 && p.DataHoraRealizacao == Data1))
                {
                    // The new row's attempt number is the item's current row count plus one, so
                    // two existing rows give attempt 3.
                    ProcessosExames pe = new ProcessosExames();
                    pe.Alterou = true;
                    pe.DataHoraRealizacao = Data1;
                    pe.IDItens = IdExame1;
                    pe.IDProcessos = processoAtual.GetPK();
                    pe.Situacao = Resultado.ToLower() == ResultadoCorreto ? "A" : SitAdversa;
                    pe.Tentativa = lst.Count(p => p.IDItens == IdExame1) + 1;
                    lst.Add(pe);
                    // Unchanged rows of the same item with a higher attempt number than the new
                    // row are moved up by one and marked Alterou.
                    foreach (var item in lst.Where(p => p.IDItens == IdExame1 && p.Tentativa > pe.Tentativa && p.Alterou == false && p.IDProcessosExames != pe.IDProcessosExames))
                    {
                        item.Tentativa++;
                        item.Alterou = true;
                    }
                }
            }
        }

        /// <summary>
        /// Both buttons are enabled only when a client code and a service key above zero are
        /// selected. A missing service selection is replaced by a new Servicos, whose key then
        /// decides.
        /// </summary>
        private void AtualizaEnableBtDetran()
        {
            btIntegracao Detran = frmP.btnDetran;
            Elegant.Ui.Button btExames = frmP.btnConsultarExames;

            bool Hab = frmP.ldrNome.Codigo > 0 && ((Servicos)(frmP.cmbServico.Combo.SelectedItem ?? new Servicos())).GetPK() > 0;
            btExames.Enabled = Hab;
            Detran.Enabled = Hab;
        }

      
        /// <summary>
        /// Returns false only when the service's required items are not met. When the validation is
        /// skipped, it returns true.
        /// </summary>
        private bool ValidaItem(bool SomenteItens = false)
        {
            CarregaObjeto();
            bool msg = false;
            bool Mostrar = false;
            // `|` binds tighter than `&&`, so this reads isValidExterno &&
            // (MostrarMsgItensNaoInclusos != "N" | SomenteItens). SomenteItens forces the check
            // even after the user turned the warning off.
            if (objControl.isValidExterno(obj) && ((Processo)obj).MostrarMsgItensNaoInclusos != "N" | SomenteItens)
            {
                List<LinhaGridItensNecessarios> lst;
                // Mostrar is assigned inside the condition and holds true when some item is below
                // the service minimum.
                if (Mostrar = !((ProcessoControl)objControl).ValidaItensNecessarias((Processo)obj, out lst))
                {
                    if (!SomenteItens)
                        DialogosCl.Show("Existem itens com a quantidade inferior ao mínimo exigido pelo serviço.\r\nAs informações do processo serão salvas, porém será necessário acertar a quantidade dos itens para gerar o contrato.", "Atenção", frm.BackColor, TpDialogo.Hand, frm, out msg);

                    // Only one items dialog is opened. While InfItensOpen is true, later calls
                    // refresh the open dialog's list instead.
                    if (!InfItensOpen)
                    {
                        InfItensOpen = true;
                        dlgInf = new dlgInfItens(lst, true, ((Processo)obj).Servico.Descricao);
                        dlgInf.btnInclusaoItem.Click += btnNovoItem_Click;
                        dlgInf.FormClosed += dlgInf_FormClosed;
                        LayoutHelper.CentralizeOnControl(frm, dlgInf);

                        dlgInf.ShowDialog();
                    }
                    else
                    {
                        dlgInf.AtualizaItens(lst);
                    }

                    // The "don't show again" answer in msg is stored as "N" or "S" only on full
                    // validations. With SomenteItens the previous value is kept.
                    processoAtual.MostrarMsgItensNaoInclusos = SomenteItens ? processoAtual.MostrarMsgItensNaoInclusos : (msg ? "N" : "S");
                    frmP.etapaServico.Situacao = ItemEtapa.SituacaoEtapa.Parcial;
                }
                else
                    frmP.etapaServico.Situacao = ItemEtapa.SituacaoEtapa.Completa;
                // Once the items are satisfied, an items dialog that is still open is closed.
                if(!Mostrar && InfItensOpen)
                    dlgInf.Close();
            }
          
            return !Mostrar;
        }

        /// <summary>
        /// Gathers the item ids of every item group and warns once if any fee of the process
        /// belongs to an item outside all groups.
        /// </summary>
        private void ValidaTaxasCobranca()
        {
            List<int> itagrp = new List<int>();
            foreach (ProcessosItensAgrupamento itItn in this.processoAtual.ItensAgrupamentos)
            {
                itagrp.AddRange(itItn.Itens.Select(p => p.IDItens).ToList());
            }

            if(processoAtual.TaxasProcessos.Where(p=>!itagrp.Contains(p.IDItens)).Count() > 0)
            {
                DialogosCl.Show("Existem taxas para pagamento que não se encontram nos itens do processo.", "Atenção", frmP.BackColor, TpDialogo.Information, frm);
            }
        }

        /// <summary>
        /// Creates the add-items dialog controller, then sets Obj, service, client, category and
        /// action on it before showing it, and returns the dialog's result.
        /// </summary>
        private DialogResult MostraInclusaoItens(string Acao, ProcessosItensAgrupamento ObjSend)
        {
            dlgAddItCtl = new dlgAdicaoItensControl("Itens", new ProcessosItensAgrupamento(), new ProcessosItensAgrupamentoControl(),
                                    "Incluindo", frmP.BackColor, new dlgAdicaoItens(), processoAtual.Servico, processoAtual.Cliente, processoAtual.CategoriaPretendida, frm);

            dlgAddItCtl.PermissoesEspeciaisCustom = frmP.PermissoesEspeciais;

            dlgAddItCtl.Obj = ObjSend;
            dlgAddItCtl.Serv = (Servicos)(frmP.cmbServico.Combo.SelectedItem ?? new Servicos());
            dlgAddItCtl.Cli =  cliControl.Get(frmP.ldrNome.Codigo);
            dlgAddItCtl.CategoriaPretendida = ((Processo)obj).CategoriaPretendida;
            dlgAddItCtl.Acao = Acao;
            return dlgAddItCtl.ShowDlg(frm);
        }

        /// <summary>
        /// Builds one message for whatever is missing. With both missing and Etapa "X" it reads "É
        /// necessário preencher o cliente e o serviço para inclusão de X.", and it returns false.
        /// </summary>
        private bool PodeIniciarEtapa(string Etapa)
        {
            string Msg = "É necessário preencher ";
            bool valido = true;
            if (frmP.ldrNome.Codigo == 0)
            {
                Msg += "o cliente";
                valido = false;
            }
            if (((Servicos)(frmP.cmbServico.Combo.SelectedItem ?? new Servicos())).GetPK() == 0)
            {
                if (!valido)
                    Msg += " e ";
                Msg += "o serviço";
                valido = false;
            }
            Msg += string.Format(" para inclusão de {0}.", Etapa);

            if (!valido)
                DialogosCl.Show(Msg, "Atenção", frm.BackColor, TpDialogo.Information, frm);
            return valido;
        }

        public void IniciaComDados()
        {

            CarregaTela();

            RecriaTitulos();

            frm.btnFecharEditor.Text = "Fechar";
            frm.btnNovo.Visible = false;
            //Remove click e assina outra função que não remove o controle do children
            object key = typeof(System.Windows.Forms.Control).GetField("EventClick", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(frm.btnFecharEditor);
            EventHandlerList eventHandlerList = ((System.ComponentModel.EventHandlerList)(((object)(frm.btnFecharEditor)).GetType().GetProperty("Events", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(frm.btnFecharEditor, null)));
            // The list entry holds the combined delegate, so removing it drops every Click handler
            // at once. This must run before FechaCliente is attached, or FechaCliente would be
            // removed as well.
            eventHandlerList.RemoveHandler(key, eventHandlerList[key]);

            frm.btnFecharEditor.Click += FechaCliente;

            frmP.lblCategoria.Text = processoAtual.CategoriaPretendida;

            // The editor is shown only after the close button has been rewired and the category
            // label has been filled.
            base.ShowEditor();
        }
        private void RecriaTitulos()
        {
        }
        /// <summary>
        /// Closes the whole form frm. It is wired as the only Click handler of the close button by
        /// IniciaComDados.
        /// </summary>
        private void FechaCliente(object sender, EventArgs e)
        {
            frm.Close();
        }


    }
}
