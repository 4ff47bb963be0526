/*
 * Handles the contract, item-group, fee and exam actions of the process screen, as part of the
 * frmProcessosControl partial class. The grids on frmP hold the working state of the process.
 * Handlers rebuild or edit their BindingList data sources, reassign them so the grid shows the
 * change, and set _AlteracaoEspecial to flag the edit. Contracts are generated to a user-chosen
 * file by PreencheWord, read back into a ProcessosArtefatos row, and printed later from the stored
 * bytes through a temporary file. Item and exam edits go through dialogs that work on copies, so a
 * cancelled dialog leaves the grid rows as they were.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Mensagens;
using System.Runtime.InteropServices;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using ListaPesquisas;
using blCnhSystem;
using Util;
using PrintCnhSystem;
using BLBase;
using Dialogos;
using MenuBase;
using Certificados;
using UtilCNHSystem;
using BaseForm;
using RelRecibo;
using BlModuloFinanceiro;
using MenuDinamico;
using ManutTitulos;
using System.Diagnostics;
using System.IO;

namespace Processos
{
    public partial class frmProcessosControl : CadControlMaster
    {
        /// <summary>
        /// Generates a contract for the current process, asks for a contract code, and adds the
        /// result as the first row of the contracts grid. Nothing is added if the user cancels
        /// either dialog, if the code is already used, or if no file exists at the chosen path
        /// after generation.
        /// </summary>
        private void btnGerarContrato_Click(object sender, EventArgs e)
        {
            Servicos servAux = (Servicos)new ServicosControl().getById(processoAtual.IdServico);

            // The service-choice step may be incomplete only when the
            // VALIDA_SERVICO_CONTRATO_PROCESSO parameter is not "S" (in any case) and the service
            // has no model (IDModelo of 0 or less); otherwise generation stops here.
            if (frmP.etapaServico.Situacao != ItemEtapa.SituacaoEtapa.TotalmenteCompleta)
            {
                Parametros parametro = new ParametrosControl().GetByChave("VALIDA_SERVICO_CONTRATO_PROCESSO", this.frm._id_usuario);
                if (parametro.Valor.ToUpper() == "S" || servAux.IDModelo > 0)
                {
                    DialogosCl.Show("Para gerar o contrato será necessário resolver as pendências da etapa escolha do serviço.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                    return;
                }
            }
            int idUsuarioReservaCodigoArtefato = Util.Util.ParseInt(new ParametrosControl().GetByChave("CODIGOS_CONTRATO_RESERVADO", VariaveisSistema.IdUsuarios).Valor);

            SaveFileDialog t = new SaveFileDialog();
            // The placeholder is filled with the client name after blTratamentos.RemoveAccents,
            // giving a default such as "Contrato - <name>.doc".
            t.FileName = "Contrato - {0}.doc";
            t.FileName = string.Format(t.FileName, blTratamentos.RemoveAccents(processoAtual.Cliente.Nome));
            t.DefaultExt = "doc";
            t.Filter = "Documento do Word (*.doc)|*.doc";
            t.FilterIndex = 1;
            if (t.ShowDialog(this.frmP) == DialogResult.OK)
            {
                try
                {
                    dlgCodigoArtefato _codArtefato = new dlgCodigoArtefato("Código do contrato");
                    _codArtefato.BackColor = frmP.BackColor;
                    // Any result other than Yes from the code dialog ends generation before any
                    // file is written.
                    if (_codArtefato.ShowDialog() != DialogResult.Yes)
                        return;

                    // The code is kept in a class member rather than a local, so it stays set
                    // after this handler returns.
                    codigo_artefato = _codArtefato.codigo_artefato.ToString();

                    if (paControl.ExisteCodigoArtefato(codigo_artefato))
                    {
                        DialogosCl.Show("Não foi possível gerar o contrato.\r\nO código do contrato já existe.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                        return;
                    }

                    // The code must be new both in storage and among the grid rows. Contracts
                    // generated in this session sit only in the grid until the process is saved,
                    // so the storage check alone would miss them.
                    for (int i = 0; i < frmP.dgvContratos.Rows.Count; i++)
                    {
                        if (frmP.dgvContratos["colCodigo", i].Value.ToString() == codigo_artefato)
                        {
                            DialogosCl.Show("Não foi possível gerar o contrato.\r\nO código do contrato já existe.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                            return;
                        }
                    }

                    PreencheWord(t.FileName, 1);

                    // The row is created only if the file is there after PreencheWord, so a
                    // generation that leaves no file changes nothing in the grid.
                    if (File.Exists(t.FileName))
                    {
                        // The bytes are read into the artefact before Process.Start opens the
                        // file, so the stored content is the generated version, whatever is later
                        // edited in the opened document.
                        ProcessosArtefatos _artefato = CreateProcessoArtefato(t.FileName, 1, _codArtefato.codigo_artefato);
                        Process.Start(t.FileName);

                        // A new BindingList is built and assigned instead of inserting into the
                        // bound one, so the grid rebinds with the new contract at the top.
                        BindingList<ProcessosArtefatos> artefatos = new BindingList<ProcessosArtefatos>();
                        foreach (ProcessosArtefatos item in (BindingList<ProcessosArtefatos>)frmP.dgvContratos.DataSource)
                        {
                                artefatos.Add(item);
                        }
                        artefatos.Insert(0, _artefato);
                        
                        frmP.dgvContratos.DataSource = artefatos;
                        _AlteracaoEspecial = true;
                        // Runs after the grid holds the new list, so the contract situation is
                        // computed with the added row.
                        AcertaSitContrato();
                    }
                }
                catch (COMException ce)
                {
                    // COM errors are told apart by message text. One containing the "file could
                    // not be found" text is reported as a missing template, and any other is
                    // reported as a Word installation problem.
                    if (ce.Message.Contains("Esse arquivo não pôde ser encontrado"))
                    {
                        DialogosCl.Show("Não foi encontrado o modelo do arquivo.", "Atenção", this.frm.BackColor, TpDialogo.Erro, frm);
                    }
                    else
                    {
                        DialogosCl.Show("Não foi possível gerar o contrato.\r\nVerifique se a versão correta do editor Microsoft Word está instalada.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                    }
                }
                catch (Exception ex)
                {
                    // A message about Word being unable to save is reported as the file being open
                    // elsewhere. Any other exception shows its message and type in the generic
                    // error dialog, centred on the form.
                    if (ex.Message.Contains("O Word não pode salvar este arquivo porque"))
                    {
                        DialogosCl.Show("O Word não pode salvar este arquivo porque ele está aberto em outro local.", "Atenção", this.frm.BackColor, TpDialogo.Erro, this.frm);
                    }
                    else
                    {
                        dlgErroGenerico dlg = new dlgErroGenerico(ex.Message + "Tipo excessão: " + ex.GetType().ToString());
                        LayoutHelper.CentralizeOnControl(frm, dlg);
                        dlg.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a contract artefact from the file at filename. It stamps the current date and
        /// time, the process id and the item type read from the ID_TIPO_ITENS_CONTRATO parameter,
        /// and stores the whole file as Conteudo. codigo_artefato is an empty string when omitted.
        /// </summary>
        private ProcessosArtefatos CreateProcessoArtefato(string filename, int Tentativa, string codigo_artefato = "")
        {
            ProcessosArtefatos _artefato = new ProcessosArtefatos();
            _artefato.DataHoraInclusao = Functions.GetDataHoraAtual();
            _artefato.Extensao = "doc";
            _artefato.IDProcessos = processoAtual.IDProcesso;
            _artefato.IDItensIdTiposItens = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_CONTRATO", this.frm._id_usuario).Valor);

            byte[] vetBytes = null;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            // The length comes from FileInfo and is cast to int for ReadBytes, so the whole file
            // is read in one call.
            Int64 numBytes = new FileInfo(filename).Length;
            vetBytes = br.ReadBytes((int)numBytes);
            fs.Close();
            fs.Dispose();
            br.Close();
            _artefato.Conteudo = vetBytes;
            _artefato.Codigo = codigo_artefato;

            return _artefato;
        }

        /// <summary>
        /// Works like CreateProcessoArtefato, except that the item type comes from the
        /// ID_TIPO_ITENS_DISTRATO parameter and no Codigo is set.
        /// </summary>
        private ProcessosArtefatos CreateProcessoArtefatoDistrato(string filename, int Tentativa)
        {
            ProcessosArtefatos _artefato = new ProcessosArtefatos();
            _artefato.DataHoraInclusao = Functions.GetDataHoraAtual();
            _artefato.Extensao = "doc";
            _artefato.IDProcessos = processoAtual.IDProcesso;
            _artefato.IDItensIdTiposItens = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_DISTRATO", this.frm._id_usuario).Valor);

            byte[] vetBytes = null;
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            Int64 numBytes = new FileInfo(filename).Length;
            vetBytes = br.ReadBytes((int)numBytes);
            fs.Close();
            fs.Dispose();
            br.Close();
            _artefato.Conteudo = vetBytes;

            return _artefato;
        }

        /// <summary>
        /// Clears the given flags and keeps the rest. For example, ReadOnly | Archive with ReadOnly
        /// removed gives Archive, and removing a flag that is not set leaves the value unchanged.
        /// </summary>
        private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attributesToRemove)
        {
            return attributes & ~attributesToRemove;
        }

        /// <summary>
        /// Prints the selected contract by writing its stored bytes to a temporary file beside the
        /// executable and passing that file to WordManager.Imprimir. The finally block deletes the
        /// temporary file whatever the outcome.
        /// </summary>
        private void btnImprimirContrato_Click(object sender, EventArgs e)
        {
            FileStream fs = null;
            String tempfile = String.Empty;


            if (frmP.dgvContratos.SelectedRows.Count == 0)
                return;

            try
            {
                ProcessosArtefatos _artefato = (ProcessosArtefatos)frmP.dgvContratos.SelectedRows[0].DataBoundItem;

                // An IDProcessosArtefatos of 0 marks a contract that exists only in the grid and
                // cannot be reloaded by id, so printing is refused until the process is saved.
                if (_artefato.IDProcessosArtefatos == 0)
                {
                    DialogosCl.Show("É necessário salvar o processo para imprimir o contrato.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                    return;
                }

                // The row is reloaded by id, and the reloaded object supplies the Extensao and
                // Conteudo written below.
                _artefato = (ProcessosArtefatos)new ProcessosArtefatosControl().getById(_artefato.IDProcessosArtefatos);

                // The name depends only on the extension, for example "temp.doc" for Extensao
                // "doc", so a leftover file from an earlier run is deleted before writing.
                tempfile = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "temp." + _artefato.Extensao);

                if (File.Exists(tempfile))
                    File.Delete(tempfile);

                fs = new FileStream(tempfile, FileMode.Create, FileAccess.Write);
                // With ReadOnly cleared, File.Delete in the finally block, which fails on a
                // read-only file, can remove it.
                File.SetAttributes(tempfile, RemoveAttribute(File.GetAttributes(tempfile), FileAttributes.ReadOnly));
                fs.Write(_artefato.Conteudo, 0, _artefato.Conteudo.Length);
                fs.Close();

                WordManager.Imprimir(tempfile);
            }
            catch (COMException com)
            {
                DialogosCl.Show("Impossível imprimir, verifique se existe uma impressora instalada.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
            }
            catch (UnauthorizedAccessException ex)
            {                
                DialogosCl.Show("Acesso ao arquivo temporário negado.", "Atenção", frm.BackColor, TpDialogo.Erro, frm); 
            }
            finally
            {
                // The stream is closed again here in case the write threw before Close. tempfile
                // is non-empty only once its path was built, so a failure before that skips the
                // delete. Exceptions other than the two caught still propagate after this cleanup.
                if (fs != null)
                    fs.Close();

                if (tempfile != String.Empty)
                    File.Delete(tempfile);
            }
        }

        private void tp_CheckedChanged(object sender, EventArgs e)
        {
            // Recomputes the class situation whenever the bound option changes.
            AcertaSitAulas();
        }

        private void dlgInf_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets InfItensOpen when that dialog closes, so the flag reflects whether it is
            // still open.
            InfItensOpen = false;
        }

        /// <summary>
        /// Removes the selected item group, but only for a process whose situation is not
        /// "Cancelado". An operator whose DESENVOLVEDOR is not 'S' must first pass the
        /// administrator login dialog.
        /// </summary>
        private void btnDeletaItem_Click(object sender, EventArgs e)
        {
            if (processoAtual.SitProcEnum.GetDescription() != "Cancelado")
            {
                Operadores _oper = (Operadores)new OperadoresControl().getById(VariaveisSistema.idOperador);
                if (_oper.DESENVOLVEDOR != 'S')
                {
                    DialogosCl.Show(String.Format("Você não tem permissão para realizar essa operação, somente com a senha do administrador poderá prosseguir."), "Atenção", frmP.BackColor, TpDialogo.Erro, null);
                    dlgLoginAdministrador dlg = new dlgLoginAdministrador();
                    dlg.BackColor = frmP.BackColor;
                    if (dlg.ShowDialog() != DialogResult.OK)
                        return;
                }
                if (frmP.dgvDados.SelectedRows.Count > 0)
                {
                    BindingList<ProcessosItensAgrupamento> _list = (BindingList<ProcessosItensAgrupamento>)frmP.dgvDados.DataSource;
                    ProcessosItensAgrupamento _itAgrup = _list[frmP.dgvDados.SelectedRows[0].Index];

                    TitulosControl tc = new TitulosControl();
                    // Deletion is refused when any title whose origin is this group under key
                    // "prc" has a Baixa with a key above 0, which the message treats as a paid
                    // title.
                    if (tc.GetByIdOrigemChave(_itAgrup.GetPK(), "prc").Any(p => p.Baixa.GetPK() > 0))
                    {
                        DialogosCl.Show("Não será possível excluir esse itens. Existem títulos pagos relacionados com os itens.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                        return;
                    }

                    if (Mensagens.MostrarMensagens.ConfirmacaoExclusao(this.frm.BackColor, this.frm) == DialogResult.Yes)
                    {

                        _list.Remove(_itAgrup);

                        // Removal only changes the bound list. Binding an empty list and then the
                        // same list again makes the grid rebind to the shortened list.
                        frmP.dgvDados.DataSource = new BindingList<ProcessosItensAgrupamento>();
                        frmP.dgvDados.DataSource = _list;

                        _AlteracaoEspecial = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a new item group through the inclusion dialog, for a process that is not
        /// "Cancelado" and whose "Itens" step may start.
        /// </summary>
        private void btnNovoItem_Click(object sender, EventArgs e)
        {
            if (processoAtual.SitProcEnum.GetDescription() != "Cancelado")
            {
                if (PodeIniciarEtapa("Itens"))
                {
                    DateTime DtAtual = Functions.GetDataHoraAtual();
                    ProcessosItensAgrupamento _itAgr = new ProcessosItensAgrupamento();

                    Processo _processo = (Processo)this.obj;
                    if (((BindingList<ProcessosItensAgrupamento>)frmP.dgvDados.DataSource).Any(p => p.DataFormatada == DtAtual.ToShortDateString()))
                    {
                    }

                    // The dialog receives a copy of the empty _itAgr, with its items, titles and
                    // fields taken over, stamped with the current time and the process key.
                    BindingList<ProcessosItensAgrupamento> _bl = ((BindingList<ProcessosItensAgrupamento>)frmP.dgvDados.DataSource);
                    ProcessosItensAgrupamento pItensAgrp = new ProcessosItensAgrupamento();
                    pItensAgrp.Itens.AddRange(_itAgr.Itens);
                    pItensAgrp.titAgr = new List<Titulos>();
                    pItensAgrp.titAgr.AddRange(_itAgr.titAgr);
                    pItensAgrp.FromOther(_itAgr);
                    pItensAgrp.DataHoraInclusao = DtAtual;
                    pItensAgrp.IDProcessos = obj.GetPK();

                    if (MostraInclusaoItens("Incluindo", pItensAgrp) == System.Windows.Forms.DialogResult.OK)
                    {
                        // The dialog's result is inserted at the top only when it has at least one
                        // item. ValidaItem and AddTaxasEtapa4 still run for an empty group, and
                        // AddTaxasEtapa4 then returns at once because All is true on an empty item
                        // list.
                        if (((ProcessosItensAgrupamento)dlgAddItCtl.Obj).Itens.Count > 0)
                        {
                            _bl.Insert(0, (ProcessosItensAgrupamento)dlgAddItCtl.Obj);
                            frmP.dgvDados.DataSource = new List<ProcessosItens>();
                            frmP.dgvDados.DataSource = _bl;
                            _AlteracaoEspecial = true;
                        }
                        ValidaItem(false);

                        AddTaxasEtapa4((ProcessosItensAgrupamento)dlgAddItCtl.Obj);
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the titles of a group in place. Each title with a non-zero IDTitulos is
        /// replaced by the stored copy under ChaveTit when that copy's DtHoraUltimaAlteracao is
        /// later. Titles with id 0, or missing from storage, stay as they are.
        /// </summary>
        private void AcertaTitulosAlteradosExternamente(ProcessosItensAgrupamento obj)
        {
            List<Titulos> dlti = new TitulosControl().GetByIdOrigemChave(obj.GetPK(), ProcessosItensAgrupamento.ChaveTit);
            Titulos tit = null;
            for (int i = 0; i < obj.titAgr.Count; i++)
            {
                if (obj.titAgr[i].IDTitulos != 0)
                {
                    tit = dlti.FirstOrDefault(p => p.IDTitulos == obj.titAgr[i].IDTitulos);
                    if (tit != null && tit.DtHoraUltimaAlteracao > obj.titAgr[i].DtHoraUltimaAlteracao)
                    {
                        obj.titAgr[i] = tit;
                    }
                }
            }
        }

        /// <summary>
        /// For a group containing at least one "TAXA" item, tells the user and then adds fee rows
        /// for the process's fee items that have no fee record yet. Once
        /// MostrarMsgTaxaVaiParaEtapa4 is "N", it does nothing.
        /// </summary>
        private void AddTaxasEtapa4(ProcessosItensAgrupamento itAgrp)
        {
            if (processoAtual.MostrarMsgTaxaVaiParaEtapa4 == "N")
                return;

            if (itAgrp.Itens.All(itens => itens.OItem.DescricaoTipoItem != "TAXA"))
                return;

            List<int> _IDItens = new List<int>();

            foreach (ProcessosItensAgrupamento pit in processoAtual.ItensAgrupamentos)
            {                
                // Collects the ids of every "TAXA" item across all item groups of the process,
                // with repeats kept.
                _IDItens.AddRange(pit.Itens.Where(a => a.OItem.DescricaoTipoItem == "TAXA").Select(a=>a.OItem.ID).ToList());
            }

            // List.Remove drops only the first match, so ids are matched one for one. For example,
            // TAXA ids 5, 5 and 8 with one existing fee for item 5 leave 5 and 8, and two fee rows
            // are added.
            foreach (int itReg in processoAtual.TaxasProcessos.Select(a => a.IDItens).ToList())
                _IDItens.Remove(itReg);

            if (_IDItens.Count == 0)
                return;

            bool doNotShowAgain;
            // The "do not show again" choice is saved at the end as MostrarMsgTaxaVaiParaEtapa4
            // "N". Later calls then return at the first check, so fee rows are no longer added
            // here either.
            DialogosCl.Show("A(s) taxa(s) serão inserida(s) na etapa 5.", "Atenção", frm.BackColor, TpDialogo.Informativo, frm, out doNotShowAgain);
            BindingList<ProcessosTaxas> _lista = (BindingList<ProcessosTaxas>)frmP.dgvTaxas.DataSource;

            foreach (int iditens in _IDItens)
            {
                // New rows are flagged Alterou and start with PagoPeloCliente false.
                _lista.Add(new ProcessosTaxas()
                {
                    IDProcessos = processoAtual.IDProcesso,
                    IDItens = iditens,
                    Alterou = true,
                    PagoPeloCliente = false
                });
            }
            frmP.dgvTaxas.DataSource = _lista;

            processoAtual.MostrarMsgTaxaVaiParaEtapa4 = doNotShowAgain ? "N" : "S";
        }

        /// <summary>
        /// Edits the selected item group through the inclusion dialog, working on a copy. The grid
        /// row is replaced only when the dialog returns OK, and the copy keeps the original
        /// DataHoraInclusao.
        /// </summary>
        private void btnEditaItem_Click(object sender, EventArgs e)
        {
            if (processoAtual.SitProcEnum.GetDescription() != "Cancelado")
            {
                if (frmP.dgvDados.SelectedRows.Count > 0)
                {
                    if (PodeIniciarEtapa("Itens"))
                    {
                        DateTime dtBackUp;
                        BindingList<ProcessosItensAgrupamento> list = ((BindingList<ProcessosItensAgrupamento>)frmP.dgvDados.DataSource);
                        ProcessosItensAgrupamento it = list[frmP.dgvDados.SelectedRows[0].Index];
                        dtBackUp = it.DataHoraInclusao;

                        // Returns without opening the dialog when the process has a cancellation
                        // reason set, even if its situation description is not "Cancelado".
                        if (((Processo)obj).IdMotivosCancelamento != 0)
                            return;
                        
                        ProcessosItensAgrupamento pItensAgrp = new ProcessosItensAgrupamento();
                        pItensAgrp.Itens.AddRange(it.Itens);
                        pItensAgrp.FromOther(it);
                        pItensAgrp.titAgr = new List<Titulos>();
                        pItensAgrp.titAgr.AddRange(it.titAgr);
                        pItensAgrp.DataHoraInclusao = dtBackUp;
                        pItensAgrp.IDProcessos = obj.GetPK();

                        if (MostraInclusaoItens("Editando", pItensAgrp) == System.Windows.Forms.DialogResult.OK)
                        {
                            // The edited group goes back at the same index, so the row order is
                            // kept.
                            int idx = list.IndexOf(it);
                            list.Remove(it);
                            list.Insert(idx, (ProcessosItensAgrupamento)dlgAddItCtl.Obj);
                            frmP.dgvDados.DataSource = new List<ProcessosItens>();
                            frmP.dgvDados.DataSource = list;
                            _AlteracaoEspecial = true;
                            ValidaItem(false);
                                                    
                            AddTaxasEtapa4((ProcessosItensAgrupamento)dlgAddItCtl.Obj);
                        }
                        else
                        {
                            // On cancel the original group stays, but any of its titles stored
                            // with a later change time replace the copies it holds.
                            AcertaTitulosAlteradosExternamente(it);
                        }
                    }
                }
            }
        }

        private void dgvTaxas_SelectionChanged(object sender, EventArgs e)
        {
            // The deliver-fee button is usable only while a fee row is selected.
            this.frmP.btnEntregarTaxa.Enabled = this.frmP.dgvTaxas.SelectedRows.Count > 0;
        }

        /// <summary>
        /// After confirmation, removes the selected contract by rebuilding the grid list without it
        /// and recomputing the contract situation. No storage call is made here, and the change is
        /// flagged through _AlteracaoEspecial.
        /// </summary>
        private void btnExcluirContrato_Click(object sender, EventArgs e)
        {
            if (frmP.dgvContratos.SelectedRows.Count > 0)
            {
                if (Mensagens.MostrarMensagens.ConfirmacaoExclusao(frm.BackColor, frm) == DialogResult.Yes)
                {
                    int index = frmP.dgvContratos.SelectedRows[0].Index;
                    BindingList<ProcessosArtefatos> artefatos = new BindingList<ProcessosArtefatos>();
                    foreach (ProcessosArtefatos item in (BindingList<ProcessosArtefatos>)frmP.dgvContratos.DataSource)
                    {
                        artefatos.Add(item);
                    }
                    // The selected row index matches the list index because the grid is bound to
                    // this list in order.
                    artefatos.RemoveAt(index);
                    frmP.dgvContratos.DataSource = artefatos;
                    _AlteracaoEspecial = true;
                    AcertaSitContrato();
                }
            }
        }

        private void dgvContratos_SelectionChanged(object sender, EventArgs e)
        {
            // Delete and print for contracts are enabled only while a row is selected.
            this.frmP.btnExcluirContrato.Enabled = this.frmP.btnImprimirContrato.Enabled = frmP.dgvContratos.SelectedRows.Count > 0;
        }

        private void dgvDistrato_SelectionChanged(object sender, EventArgs e)
        {
            this.frmP.btnImprimirDistrato.Enabled = frmP.dgvDistrato.SelectedRows.Count > 0;
        }

        private void dgvTaxas_DataSourceChanged(object sender, EventArgs e)
        {
            // Each summary grid is bound to the same list object as its detail grid, so it follows
            // every source change made through these handlers.
            this.frmP.dtgTaxaRes.DataSource = frmP.dgvTaxas.DataSource;
        }

        private void dgvExames_DataSourceChanged(object sender, EventArgs e)
        {
            this.frmP.dtgExamesRes.DataSource = frmP.dgvExames.DataSource;
        }

        private void dgvDocumentos_DataSourceChanged(object sender, EventArgs e)
        {
            this.frmP.dtgDocumentosRes.DataSource = frmP.dgvDocumentos.DataSource;
        }

        private void dgvDados_DataSourceChanged(object sender, EventArgs e)
        {
            this.frmP.dtgItAgrRes.DataSource = frmP.dgvDados.DataSource;
        }

        /// <summary>
        /// Prints the certificate of the clicked StatusCertificado. The sender must be a
        /// StatusCertificado, and nothing is printed when its Certificado is null, although the
        /// print control is built first.
        /// </summary>
        private void ctl_StatusCert_Clik(object sender, EventArgs e)
        {
            frmCertificadosControl c = new frmCertificadosControl(new frmCertificados(), "Impressão de certificado", new relCertificadosTeorico());
            StatusCertificado ctl = (StatusCertificado)sender;
            if (ctl.Certificado != null)
            {
                c.Imprimir(ctl.Certificado);
            }

        }

        /// <summary>
        /// After confirmation, deletes the selected exam attempt, renumbers the later attempts of
        /// the same exam, and rebinds the sorted list.
        /// </summary>
        private void btnExcluirExame_Click(object sender, EventArgs e)
        {
            if (frmP.dgvExames.SelectedRows.Count > 0)
            {
                List<ProcessosExames> lista = new List<ProcessosExames>();
                lista.AddRange((BindingList<ProcessosExames>)frmP.dgvExames.DataSource);
                int idx = frmP.dgvExames.SelectedRows[0].Index;
                if (Mensagens.MostrarMensagens.ConfirmacaoExclusao(this.frm.BackColor, this.frm) == DialogResult.Yes)
                {
                    int idItens = lista[idx].IDItens;
                    // Deletion is blocked when this is the only exam with its IDItens and the
                    // service lists that item among its items, for example a required exam with a
                    // single attempt.
                    if (lista.Count(p => p.IDItens == idItens) == 1 && processoAtual.Servico.ItensDoServico.Any(p => p.IDItem == idItens))
                    {
                        DialogosCl.Show("Impossível excluir.\r\nEsse exame é obrigatório e o único desse tipo no processo.", "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                        return;
                    }

                    lista.RemoveAt(idx);
                    // Later attempts of the same exam move down by one. For example, attempts 1, 2
                    // and 3 of item 7 with attempt 2 removed leave 1 and 2 (formerly 3), both
                    // marked Alterou. The loop stops at the first row of another item, which
                    // relies on the list being sorted by item and then attempt.
                    for (int i = idx; i < lista.Count; i++)
                    {
                        if (lista[i].IDItens == idItens)
                        {
                            lista[i].Tentativa -= 1;
                            lista[i].Alterou = true;
                        }
                        else
                            break;
                    }
                    // The sort key is item * 100000 + attempt. Item 3 attempt 2 gives 300002,
                    // which sorts before item 4 attempt 1 at 400001, so rows group by item in
                    // attempt order while attempts stay below 100000.
                    lista = lista.OrderBy(p => p.IDItens * 100000 + p.Tentativa).ToList<ProcessosExames>();
                    BindingList<ProcessosExames> blist = new BindingList<ProcessosExames>();
                    foreach (ProcessosExames item in lista)
                    {
                        blist.Add(item);
                    }
                    frmP.dgvExames.DataSource = blist;
                    // CarregaObjeto and AcertaSitExames run after the grid holds the new list, so
                    // both work from the updated exams.
                    CarregaObjeto();
                    AcertaSitExames();
                    _AlteracaoEspecial = true;
                }
            }
        }

        /// <summary>
        /// Edits the selected exam through MostraDlgExame, passing the full list and the current
        /// attempt number. The returned pex replaces the row only when the dialog returns OK and
        /// PossuiExameDependenteAprovado accepts it.
        /// </summary>
        private void btnEditarExame_Click(object sender, EventArgs e)
        {
            if (frmP.dgvExames.SelectedRows.Count > 0)
            {
                List<ProcessosExames> lista = new List<ProcessosExames>();
                lista.AddRange((BindingList<ProcessosExames>)frmP.dgvExames.DataSource);
                int idx = frmP.dgvExames.SelectedRows[0].Index;
                ProcessosExames pex;
                if (MostraDlgExame("Editando", lista[idx], out pex, lista, lista[idx].Tentativa) == DialogResult.OK)
                {
                    if (!PossuiExameDependenteAprovado(lista, pex))
                    {
                        DialogosCl.Show(String.Format("Não foi possível editar o exame.\r\nO exame '{0}' precisa estar aprovado.", pex.ItemObj.ItemDependenteDescricao), "Atenção", frm.BackColor, TpDialogo.Erro, frm);
                        return;
                    }

                    // The row is replaced at its index and the list is then sorted with the same
                    // key as in deletion, so a changed item or attempt moves the row into its
                    // place.
                    lista.RemoveAt(idx);
                    lista.Insert(idx, pex);

                    lista = lista.OrderBy(p => p.IDItens * 100000 + p.Tentativa).ToList<ProcessosExames>();
                    BindingList<ProcessosExames> blist = new BindingList<ProcessosExames>();
                    foreach (ProcessosExames item in lista)
                    {
                        blist.Add(item);
                    }
                    frmP.dgvExames.DataSource = blist;
                    CarregaObjeto();
                    AcertaSitExames();
                    _AlteracaoEspecial = true;
                }
            }
        }
    }
}
