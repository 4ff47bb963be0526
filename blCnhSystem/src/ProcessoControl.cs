/*
 * Loads, validates, saves and deletes service process records and their child data. Rows from
 * dbProcesso are mapped into Processo objects, and each mapped process also loads its complement
 * record. Saving writes the main row first, then uses the returned key to sync each child
 * collection by comparing the in-memory list with what is stored, deleting missing rows and
 * writing new or changed ones. Deletion gathers open financial titles linked to item groups and
 * fees and asks the user to confirm before removing them. The remaining methods build document,
 * fee and exam lists from the service's items, and run count and workload queries keyed by
 * item-type ids read from per-user parameters.
 */
using BLBase;
using BlModuloFinanceiro;
using dbCnhSystem;
using Dialogos;
using MenuBase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Util;
using dbProcesso = dbCnhSystem.dbProcesso;

namespace blCnhSystem
{
    /// <summary>
    /// Controller for Processo records; ControlMaster calls the overrides here to map rows,
    /// validate, delete and write.
    /// </summary>
    public class ProcessoControl : ControlMaster
    {

        /// <summary>
        /// Receipt dependency passed on to the item-group controller when items are saved; it stays
        /// null when the parameterless constructor is used.
        /// </summary>
        private IRelRecibo IRelRecibo;

        #region Atributos

        /// <summary>
        /// Data access object behind the instance queries; several lookups below call static
        /// dbProcesso methods instead.
        /// </summary>
        private dbProcesso db = new dbProcesso();

        #endregion

        #region Construtores

        /// <summary>
        /// Leaves IRelRecibo null, so GravaItens passes null to the item-group controller.
        /// </summary>
        public ProcessoControl()
        {
        }

        public ProcessoControl(IRelRecibo IRelRecibo)
        {
            this.IRelRecibo = IRelRecibo;
        }

	    #endregion

        #region Métodos

        /// <summary>
        /// Returns an empty Processo rather than null when no row matches, so callers must check
        /// its key to tell "not found" apart.
        /// </summary>
        public Processo Get(int id)
        {
            DataTable tabela;
            tabela = db.dbGetByID(id);
            Processo p = new Processo();
            if (tabela.Rows.Count>0)
            {
                // Only the first row is mapped, even if the query returns more than one.
                p = (Processo) ParseSingleRowDataTable(tabela.Rows[0]);
            }

            return p;
        }

        /// <summary>
        /// Maps every row for the service; each row also runs a complement query inside
        /// ParseSingleRowDataTable.
        /// </summary>
        public List<Processo> GetByIdServico(int IdServico)
        {
            List<Processo> lst = new List<Processo>();
            DataTable tabela;
            tabela = db.GetByIdServico(IdServico);
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                var x = new Processo();
                x = (Processo)ParseSingleRowDataTable(tabela.Rows[i]);
                lst.Add(x);
            }
            return lst;
        }

        /// <summary>
        /// Reads the category from the first row of the latest-process query, or returns an empty
        /// string when the client has no process.
        /// </summary>
        public String GetCategoriaPretendidaUltimoProc(int idCliente)
        {
            DataTable tbl = dbProcesso.dbGetUltimoProcessoByIdClienteDT(idCliente);
            if(tbl.Rows.Count>0)
            {
                return tbl.Rows[0]["categoria_pretendida"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same "empty object when not found" rule as Get(int).
        /// </summary>
        public Processo GetByIdOrcamento(int idOrc)
        {
            DataTable tabela;
            tabela = db.dbGetByIdOrcamento(idOrc);
            Processo p = new Processo();
            if (tabela.Rows.Count > 0)
            {
                p = (Processo)ParseSingleRowDataTable(tabela.Rows[0]);
            }

            return p;
        }

        /// <summary>
        /// Maps every row from db.Get(), one complement lookup per row.
        /// </summary>
        public List<Processo> Get()
        {
            List<Processo> lst = new List<Processo>();
            DataTable tabela;
            tabela = db.Get();
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                var x = new Processo();
                x = (Processo)ParseSingleRowDataTable(tabela.Rows[i]);
                lst.Add(x);
            }
            return lst;
        }

        public DataTable GetProcessosByClienteDT(int id_clientes)
        {
            return dbProcesso.dbGetProcessosByClienteDT(id_clientes);
        }

        /// <summary>
        /// The value of formatado is never read; choosing this overload is what selects the
        /// formatted query.
        /// </summary>
        public DataTable GetProcessosByClienteDT(int id_clientes, Boolean formatado)
        {
            return dbProcesso.dbGetProcessosFormatadoByClienteDT(id_clientes);
        }

        #endregion

        /// <summary>
        /// Builds a Processo from one row using the Util parsers, and returns null for a null row.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            var gruposControl = new ServicosControl();
            var clienteControl = new ClientesControl();
            var servicosControl = new ProcessosItensControl();

            if (dr != null)
            {
                // TpProc is parsed from the text of tp_processo into the TipoProcesso enum; every
                // other field goes through the Util parsers.
                Processo p = new Processo
                {
                    IDProcesso = Util.Util.ParseInt(dr["id_processos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IdOrcamentos = Util.Util.ParseInt(dr["id_orcamentos"]),
                    NumeroProcesso = Util.Util.ParseString(dr["numero_processo"]),
                    Situacao = Util.Util.ParseString(dr["situacao"]),
                    TpProc = EnumsCNHSystemHelper.StringToEnum<TipoProcesso>(dr["tp_processo"].ToString()),
                    IdOperadores = Util.Util.ParseInt(dr["id_operadores"]),
                    CargaHorariaAdicionalPratica = Util.Util.ParseInt(dr["carga_horaria_adicional_pratica"]),
                    CargaHorariaAdicionalTeorica = Util.Util.ParseInt(dr["carga_horaria_adicional_teorica"]),
                    IdAgentesIndicacao = Util.Util.ParseInt(dr["id_agentes_indicacao"]),
                    MostrarMsgItensNaoInclusos = Util.Util.ParseString(dr["mostrar_msg_itens_nao_inclusos"]),
                    IdMotivosCancelamento = Util.Util.ParseInt(dr["id_motivos_cancelamento"]),
                    IdOperadoresVendedor = Util.Util.ParseInt(dr["id_operadores_vendedor"]),
                    IdCliente = Util.Util.ParseInt(dr["id_clientes"]),
                    IdServico = Util.Util.ParseInt(dr["id_servicos"]),
                    DataProcesso = Util.Util.ParseDateTime(dr["data_processo"])
                };
                // The complement is looked up by the key just mapped, so every mapped row costs
                // one extra query.
                p.ComplementoProc = new ProcessosComplementaresControl().GetProcessosComplementaresByIdProcesso(p.GetPK());

                return p;
            }

            return null;
        }

	    /// <summary>
	    /// Tells the base class which bean type this controller handles.
	    /// </summary>
	    public override void SetTipoBean()
        {
            TipoBean = typeof(Processo);
        }

        /// <summary>
        /// Gives the base class a fresh dbProcesso for its generic persistence calls.
        /// </summary>
        public override void SetTipoObjDB()
        {
            objDB = new dbProcesso();
        }

        /// <summary>
        /// Rebuilds Validacoes from scratch on each call, dropping earlier messages, and adds one
        /// entry per failed rule. Each entry is keyed by field name and carries the same "required
        /// field" text.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            var objeto = (Processo)obj;
            String mensagem = "Campo obrigatório";
            obj.Validacoes = new List<Validacao>();
            
            // A client key of 0 means no client was chosen; Cliente itself must be set for this
            // check to run.
            if (objeto.Cliente.IDClientes == 0)  
            {
            obj.Validacoes.Add(new Validacao("Cliente", mensagem));
            }

            if (objeto.Servico == null || objeto.Servico.IDServicos == 0)
            {
                obj.Validacoes.Add(new Validacao("Servico", mensagem));
            }

            // A target category is required only when the selected service defines categories;
            // with none, an empty category passes.
            if (objeto.Servico != null && objeto.Servico.CategoriasDoServico.Count > 0 && string.IsNullOrEmpty(objeto.CategoriaPretendida))
            {
                obj.Validacoes.Add(new Validacao("CategoriaPret", mensagem));
            }

            if (string.IsNullOrEmpty(objeto.Situacao))
            {
                obj.Validacoes.Add(new Validacao("Situacao", mensagem));

            }

            // A TpProc of TipoProcesso.S is rejected the same way as an empty field.
            if (objeto.TpProc == TipoProcesso.S)
            {
                obj.Validacoes.Add(new Validacao("TipoProcesso", mensagem));
            }
        }

        /// <summary>
        /// Runs before deletion. It collects open titles from the process's item groups (origin
        /// "PRC") and fees (origin "PRT"). When any exist, it asks the user to confirm. If
        /// confirmed, or if nothing is open, it deletes the titles for the process and each child
        /// and returns true so the delete goes ahead. It returns false only when the user declines,
        /// and then nothing is removed.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            Processo p = (Processo) obj;

            List<Titulos> TitulosAbertos = new List<Titulos>();

            var itensAgrup = new ProcessosItensAgrupamentoControl().GetProcessosItensAgrupamentoByIdProcessoList(p.IDProcesso);
            foreach (var ia in itensAgrup)
            {
                List<Titulos> t = new TitulosControl().GetByIdOrigemChaveAbertos(ia.IDProcessosItensAgrupamento, "PRC");
                if (t.Count > 0)
                {
                    TitulosAbertos.AddRange(t);
                }
            }

            var taxasProc = new ProcessosTaxasControl().GetProcessosTaxasByIdProcessos(p.IDProcesso);
            foreach (var ia in taxasProc)
            {
                List<Titulos> t = new TitulosControl().GetByIdOrigemChaveAbertos(ia.IDProcessosTaxas, "PRT");
                if (t.Count > 0)
                {
                    TitulosAbertos.AddRange(t);
                }
            }

            // Example: one item group with two open titles shows the yes/no dialog; any answer
            // other than Yes returns false before any title is deleted.
            if (TitulosAbertos.Count > 0 && Dialogos.DialogosCl.Show("Os títulos em aberto para esse processo serão excluídos! Deseja continuar?", "Confirmar exclusão",
                    Color.FromArgb(255, 235, 235, 235), Dialogos.TpDialogo.SimNao) != System.Windows.Forms.DialogResult.Yes)
            {
                return false;
            }

            var controlador = new ProcessoControl();
            // Titles keyed by the process id itself with origin "PRC" are removed too, besides
            // those keyed by each child id below.
            controlador.DeleteTitulosByIdProcesso(p.IDProcesso, "PRC");

            foreach (var ia in itensAgrup)
            {
                controlador.DeleteTitulosByIdProcesso(ia.IDProcessosItensAgrupamento, "PRC");
            }

            foreach (var ia in taxasProc)
            {
                controlador.DeleteTitulosByIdProcesso(ia.IDProcessosTaxas, "PRT");
            }

            return true;
        }

        /// <summary>
        /// No reactivation checks exist for processes, so an empty list is returned.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> VerifReativacao = new List<VerificacacaoReativacao>();
            return VerifReativacao;
        }

        /// <summary>
        /// Saves the main row through the base class, which returns the stored key. Only a positive
        /// key triggers the child saves. The complement is written first, then items, documents,
        /// fees, exams, contracts, distratos, extra lessons and lesson links. With a key of 0 or
        /// less, none of them are saved.
        /// </summary>
        public override int write(busMaster obj)
        {
            var retorno = base.write(obj);
            if (retorno > 0)
            {
                var Obj = (Processo) obj;
                // The key is set on the object before any child save because each Grava method
                // uses obj.GetPK() as the parent key.
                Obj.IDProcesso = retorno;
                Obj.ComplementoProc.IDProcessos = retorno;
                Obj.ComplementoProc.IDUsuarios = Obj.IDUsuarios;
                // Cliente must be set here; the complement takes its client id from it.
                Obj.ComplementoProc.IDClientes = Obj.Cliente.IDClientes;
                new ProcessosComplementaresControl().write(Obj.ComplementoProc);

                GravaItens(Obj);
                GravaDocumentos(Obj);
                GravaTaxas(Obj);
                GravaExames(Obj);
                GravaContratos(Obj);
                GravaDistrato(Obj);
                GravaAulasAdicionais(Obj);
                AtualizarVinculoAulas(Obj);
            }
            return retorno;
        }

        /// <summary>
        /// Replaces, not merges: every stored extra-lesson row for the process is deleted, then the
        /// single current ProcAulasAdicionais is written.
        /// </summary>
        private void GravaAulasAdicionais(Processo obj)
        {
            var Controlador = new ProcessosAulasAdicionaisControl();
            obj.ProcAulasAdicionais.IDProcessos = obj.GetPK();
            obj.IDUsuarios = obj.IDUsuarios;
            Controlador.DeleteByIdProcessos(obj.GetPK());
            Controlador.write(obj.ProcAulasAdicionais);
        }

        /// <summary>
        /// Syncs item groups. New rows are detected by DataFormatada, and removed rows are detected
        /// by record id.
        /// </summary>
        private void GravaItens(Processo obj)
        {
            var Controlador = new ProcessosItensAgrupamentoControl(this.IRelRecibo);
            var ItensDb = Controlador.GetProcessosItensAgrupamentoByIdProcesso(obj.GetPK());
            // Rows to write are groups whose DataFormatada is not stored yet, plus stored ones
            // flagged FlagAlteracao. Union removes duplicates by the default equality of the group
            // objects.
            var Incluir = obj.ItensAgrupamentos.Where(it => !ItensDb.Select(db => db.DataFormatada).Contains(it.DataFormatada)).Union(obj.ItensAgrupamentos.Where(it => ItensDb.Select(db => db.DataFormatada).Contains(it.DataFormatada) && it.FlagAlteracao));
            // Rows to delete are stored groups whose id is not among the in-memory groups with a
            // non-zero id. Example: stored 10 and 11, in memory 10 and a new group with id 0, so
            // only 11 is deleted.
            var Apagar = ItensDb.Where(db => !obj.ItensAgrupamentos.Where(it => it.IDProcessosItensAgrupamento != 0).Select(it => it.IDProcessosItensAgrupamento).Contains(db.IDProcessosItensAgrupamento));

            foreach (var it in Incluir)
            {
                it.IDProcessos = obj.GetPK();
                Controlador.write(it);
            }

            var tituloControl = new TitulosControl();
            foreach (var it in Apagar)
            {
                string msg;
                Controlador.delete(it, out msg);

                // Titles whose origin key is the removed group's id, with origin "prc", are
                // deleted along with it.
                foreach (var tit in tituloControl.GetByIdOrigemChave(it.GetPK(), "prc"))
                {
                    tituloControl.delete(tit, out msg);
                }
            }
        }

        /// <summary>
        /// Syncs documents. Stored rows are matched by IDItem, not by their own key, so a stored
        /// document is deleted only when no in-memory document refers to the same item.
        /// </summary>
        private void GravaDocumentos(Processo obj)
        {
            var ItensDb = new ProcessosDocumentosControl().GetProcessosDocumentosByIdProcesso(obj.GetPK());
            List<ProcessosDocumentos> ItensObj = new List<ProcessosDocumentos>();
            ItensObj.AddRange(obj.DocumentosProcesso);
            var Apagar = ItensDb.Where(db => !ItensObj.Select(it => it.IDItem).Contains(db.IDItem));

            var Controlador = new ProcessosDocumentosControl();
            string msg;
            foreach (var it in Apagar)
            {
                Controlador.delete(it, out msg);
            }

            foreach (var it in ItensObj)
            {
                // Only new rows (key 0) or rows flagged Alterou are written; others are left as
                // stored.
                if (it.IDProcessosDocumentos == 0 || it.Alterou)
                {
                    // A document with no delivery date (DateTime.MinValue) has its Conteudo
                    // cleared before it is saved.
                    if (it.DataEntrega == DateTime.MinValue)
                    {
                        it.Conteudo = null;
                    }
                
                    it.IDProcessos = obj.GetPK();
                    Controlador.write(it);
                }
            }
        }

        /// <summary>
        /// Syncs fees by IDProcessosTaxas: stored fees missing from memory are deleted, and new or
        /// changed ones are written.
        /// </summary>
        private void GravaTaxas(Processo obj)
        {
            var ItensDb = new ProcessosTaxasControl().GetProcessosTaxasByIdProcessos(obj.GetPK());
            List<ProcessosTaxas> ItensObj = new List<ProcessosTaxas>();
            ItensObj.AddRange(obj.TaxasProcessos);
            var Apagar = ItensDb.Where(db => !ItensObj.Select(it => it.IDProcessosTaxas).Contains(db.IDProcessosTaxas));
            var Controlador = new ProcessosTaxasControl();
            string msg;
            foreach (var it in Apagar)
            {
                Controlador.delete(it, out msg);

                // A deleted fee's integration title is deleted too, but only when it exists and
                // has a non-zero key.
                if (it.TituloIntegracao != null && it.TituloIntegracao.IDTitulos != 0)
                {
                    var titControl = new TitulosControl();
                    titControl.delete(it.TituloIntegracao, out msg);
                }
            }

            foreach (var it in ItensObj)
            {
                if (it.IDProcessosTaxas == 0 || it.Alterou)
                {
                    it.IDProcessos = obj.GetPK();
                    // Fees carry the process's client id as well as the process id.
                    it.IDClientes = obj.IdCliente;
                    Controlador.write(it);
                }
            }
        }

        /// <summary>
        /// Same delete-missing, write-new-or-changed sync as the fees, matched by
        /// IDProcessosExames.
        /// </summary>
        public void GravaExames(Processo obj)
        {
            var ItensDb = new ProcessosExamesControl().GetProcessosExamesByIdProcesso(obj.GetPK());
            List<ProcessosExames> ItensObj = new List<ProcessosExames>();
            ItensObj.AddRange(obj.ExamesProcessos);
            var Apagar = ItensDb.Where(db => !ItensObj.Select(it => it.IDProcessosExames).Contains(db.IDProcessosExames));

            var Controlador = new ProcessosExamesControl();

            string msg;
            foreach (var it in Apagar)
            {
                Controlador.delete(it, out msg);
            }

            foreach (var it in ItensObj)
            {
                if (it.IDProcessosExames == 0 || it.Alterou)
                {
                    it.IDProcessos = obj.GetPK();
                    Controlador.write(it);
                }
            }
        }

        /// <summary>
        /// Contract artifacts are matched by DataHoraInclusao. Stored ones whose timestamp is
        /// absent from memory are deleted. Only new ones (key 0) are written, so edits to existing
        /// contracts are not saved here.
        /// </summary>
        private void GravaContratos(Processo obj)
        {
            ProcessosArtefatosControl Controlador = new ProcessosArtefatosControl();
            String Msg;
            foreach (var item in Controlador.GetProcessosArtefatosByIdItensTipoItensProcesso(obj.GetPK())
                .Where(db => !obj.ContratosProcesso.Select(it => it.DataHoraInclusao).Contains(db.DataHoraInclusao)))
            {
                Controlador.delete(item, out Msg);
            }
            
            foreach (var item in obj.ContratosProcesso)
            {
                if (item.GetPK() == 0)
                {
                    item.IDProcessos = obj.GetPK();
                    Controlador.write(item);
                }
            }
        }

        /// <summary>
        /// Same timestamp-based sync as GravaContratos, run against the distrato artifacts and
        /// DistratosProcesso.
        /// </summary>
        private void GravaDistrato(Processo obj)
        {
            ProcessosArtefatosControl Controlador = new ProcessosArtefatosControl();
            String Msg;
            foreach (var item in Controlador.GetProcessosArtefatosDistratoByIdItensTipoItensProcesso(obj.GetPK())
                .Where(db => !obj.DistratosProcesso.Select(it => it.DataHoraInclusao).Contains(db.DataHoraInclusao)))
            {
                Controlador.delete(item, out Msg);
            }
            
            foreach (var item in obj.DistratosProcesso)
            {
                if (item.GetPK() == 0)
                {
                    item.IDProcessos = obj.GetPK();
                    Controlador.write(item);
                }
            }
        }

        /// <summary>
        /// Re-links lesson attendance rows. Those listed in AulasProcesso get this process's key,
        /// and rows previously linked but no longer listed get process key 0.
        /// </summary>
        private void AtualizarVinculoAulas(Processo obj)
        {
            var controlAlunosAula = new AulasAlunosControl();
            var listaAlunosAusnetes = controlAlunosAula.GetAulasAlunosByIdProcesso(obj.GetPK());
            // The removed rows are copied into their own list before any update, so the comparison
            // reflects the links as they were stored.
            var listaaReovidos= new BindingList<AulasAlunos>();
                foreach (var al in listaAlunosAusnetes.Where(p => !obj.AulasProcesso.Select(Pr => Pr.IDAulasAlunos).Contains(p.IDAulasAlunos)))
                {
                listaaReovidos.Add(al);
                }

            controlAlunosAula.AtualizaIdProcesso(obj.GetPK(),obj.AulasProcesso);
            controlAlunosAula.AtualizaIdProcesso(0, listaaReovidos);
        }

        /// <summary>
        /// Returns true when the contracted item groups cover the quantity each service item
        /// requires. Every shortfall becomes a grid row in ItensApresentacao. Items of the document
        /// type (parameter ID_TIPO_ITENS_DOCUMENTOS) are skipped.
        /// </summary>
        public bool ValidaItensNecessarias(Processo obj, out List<LinhaGridItensNecessarios> ItensApresentacao)
        {
            ItensApresentacao = new List<LinhaGridItensNecessarios>();

            int ParTipoItensDocumentos = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_DOCUMENTOS", VariaveisSistema.IdUsuarios).Valor);

            foreach (var ItemAtual in obj.Servico.ItensDoServico)
            {
                // Sums the quantity of this item across all groups. Example: the service requires
                // 20 of an item and two groups hold 8 and 10, giving 18, so a row (description,
                // 18, 20) is added.
                var quantidadeContratada = obj.ItensAgrupamentos.Select(a => a.Itens.Where(i => i.IDItens == ItemAtual.IDItem).Select(i => i.Quantidade).Sum()).Sum();
                if (ItemAtual.Quantidade > quantidadeContratada && ItemAtual.TipoItem.ID != ParTipoItensDocumentos)
                {
                    ItensApresentacao.Add(new LinhaGridItensNecessarios(ItemAtual.Descricao, quantidadeContratada, ItemAtual.Quantidade));
                }
            }

            return ItensApresentacao.Count == 0;
        }

        /// <summary>
        /// Returns false at the first document-type service item that has no document with a
        /// delivery date; true when all are delivered or none are required.
        /// </summary>
        public bool ValidaDocsNecessarios(Processo obj)
        {
            var ParTipoItensDocumentos = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_DOCUMENTOS", VariaveisSistema.IdUsuarios).Valor);

            foreach (var ItemAtual in obj.Servico.ItensDoServico)
            {
                if (ItemAtual.TipoItem.GetPK() == ParTipoItensDocumentos && !obj.DocumentosProcesso.Any(p => p.IDItem == ItemAtual.IDItem && p.DataEntrega != DateTime.MinValue))
                    return false;
            }
            return true;
        }

        public bool ValidaTaxasNecessarias(Processo obj)
        {
            var ParTipoItensDocumentos = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", VariaveisSistema.IdUsuarios).Valor);

            foreach (var ItemAtual in obj.Servico.ItensDoServico)
            {
                // Fails only when a fee exists for a fee-type item, is unpaid (no payment date)
                // and is not marked as paid by the client; a fee-type item with no fee row at all
                // passes.
                if (ItemAtual.TipoItem.GetPK() == ParTipoItensDocumentos && obj.TaxasProcessos.Any(p => p.IDItens == ItemAtual.IDItem 
                    && p.DataPagamento == DateTime.MinValue && p.PagoPeloCliente == false))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// An empty exam list passes. Otherwise, each exam's item must have at least one attempt
        /// whose Situacao is "A", compared case-insensitively through ToUpper.
        /// </summary>
        public bool ValidaExamesNecessarias(Processo obj)
        {
            if (obj.ExamesProcessos.Count == 0)
                return true;

            foreach (var ItemAtual in obj.ExamesProcessos)
            {
                // Example: an item with attempts "R" and "a" passes; an item with only "R" makes
                // the method return false.
                if (!obj.ExamesProcessos.Any(p => p.IDItens == ItemAtual.IDItens && p.Situacao.ToUpper() == "A"))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the document list for a service. It returns an empty list for an unsaved process
        /// (key 0). Docs that have an artifact and a delivery date are kept first, whatever the
        /// service now lists. Then each document-type service item not yet covered reuses the first
        /// doc for that item, or gets a new placeholder. Any other doc in Docs is left out.
        /// </summary>
        public List<ProcessosDocumentos> GetProcessoDocumentosByServico(int IdServico, int IdProcesso, BindingList<ProcessosDocumentos> Docs)
        {
            if (IdProcesso == 0)
            {
                return new List<ProcessosDocumentos>();
            }

            var ParTipoItensDocumentos = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_DOCUMENTOS", VariaveisSistema.IdUsuarios).Valor);
            var d = new ServicosItensControl();
            var r = d.GetServicosItensByIdServicoTpDoc(IdServico, ParTipoItensDocumentos);

            var Finais = new List<ProcessosDocumentos>();
            foreach (var item in Docs)
            {
                if (item.IDProcessosArtefatos != 0 && item.DataEntrega != DateTime.MinValue)
                {
                    Finais.Add(item);

                }
            }

            foreach (var item in r)
            {
                if (!Finais.Any(p => p.IDItem == item.IDItem))
                {
                    if (Docs.Any(p => p.IDItem == item.IDItem))
                    {
                        Finais.Add(Docs.First(p => p.IDItem == item.IDItem));
                    }
                    else
                    {
                        // Placeholders are marked Alterou so GravaDocumentos writes them even
                        // though their key is 0.
                        Finais.Add(new ProcessosDocumentos
                        {
                            IDProcessos = IdProcesso,
                            IDItem = item.IDItem,
                            Alterou = true
                        });
                    }
                }
            }

            return Finais;
        }

        /// <summary>
        /// Builds the fee list: for each fee-type service item, it reuses the first matching fee or
        /// creates a placeholder that copies PagoPeloCliente from the service item. Returns empty
        /// for an unsaved process.
        /// </summary>
        public List<ProcessosTaxas> GetProcessoTaxasByServico(int IdServico, int IdProcesso, List<ProcessosTaxas> Docs)
        {
            if (IdProcesso == 0)
            {
                return new List<ProcessosTaxas>();
            }

            var ParTipoItem = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_TAXA", VariaveisSistema.IdUsuarios).Valor);
            var d = new ServicosItensControl();
            var r = d.GetServicosItensByIdServicoTpDoc(IdServico, ParTipoItem);

            var Finais = new List<ProcessosTaxas>();

            foreach (var item in r)
            {
                if (!Finais.Any(p => p.IDItens == item.IDItem))
                {
                    if (Docs.Any(p => p.IDItens == item.IDItem))
                    {
                        Finais.Add(Docs.First(p => p.IDItens == item.IDItem));
                    }
                    else
                    {
                        Finais.Add(new ProcessosTaxas
                        {
                            IDProcessos = IdProcesso,
                            IDItens = item.IDItem,
                            Alterou = true,
                            PagoPeloCliente = item.PagoPeloCliente
                        });
                    }
                }
            }



            // Remaining fees from Docs are appended when their record key is not already in the
            // list. Fees with key 0 are skipped whenever a placeholder, which also has key 0, was
            // added above.
            var T = Docs.Where(p => !Finais.Select(s => s.IDProcessosTaxas).Contains(p.IDProcessosTaxas));
            Finais.AddRange(T);

            return Finais;
        }

        /// <summary>
        /// Same build as the documents, for exams. Exams that have a key and a realization date are
        /// kept first, and new placeholders start at attempt 1.
        /// </summary>
        public List<ProcessosExames> GetProcessoExamesByServico(int IdServico, int IdProcesso, List<ProcessosExames> Docs)
        {
            if (IdProcesso == 0)
            {
                return new List<ProcessosExames>();
            }


            var ParTipoItensDocumentos = Util.Util.ParseInt(new ParametrosControl().GetByChave("ID_TIPO_ITENS_EXAMES", VariaveisSistema.IdUsuarios).Valor);
            var d = new ServicosItensControl();
            var r = d.GetServicosItensByIdServicoTpDoc(IdServico, ParTipoItensDocumentos);

            var Finais = new List<ProcessosExames>();
            foreach (var item in Docs)
            {
                if (item.IDProcessosExames != 0 && item.DataHoraRealizacao != DateTime.MinValue)
                {
                    Finais.Add(item);

                }
            }

            foreach (var item in r)
            {
                if (!Finais.Any(p => p.IDItens == item.IDItem))
                {
                    if (Docs.Any(p => p.IDItens == item.IDItem))
                    {
                        Finais.Add(Docs.First(p => p.IDItens == item.IDItem));
                    }
                    else
                    {
                        Finais.Add(new ProcessosExames
                        {
                            IDProcessos = IdProcesso,
                            IDItens = item.IDItem,
                            Alterou = true,
                            Tentativa = 1
                        });
                    }
                }
            }

            return Finais;
        }

        /// <summary>
        /// Maps only the first row of the client's processes, or returns an empty Processo when
        /// there is none.
        /// </summary>
        public Processo GetProcessosByCliente(int id_clientes)
        {
            DataTable tabela;
            tabela = dbProcesso.dbGetProcessosByIdCliente(id_clientes);
            Processo p = new Processo();
            if (tabela.Rows.Count > 0)
            {
                p = (Processo)ParseSingleRowDataTable(tabela.Rows[0]);
            }

            return p;
        }

        /// <summary>
        /// These three list methods differ only in the query used to select the client's processes.
        /// </summary>
        public List<Processo> GetProcessosByClienteList(int id_cliente)
        {
            List<Processo> lst = new List<Processo>();
            DataTable tabela;
            tabela = dbProcesso.dbGetProcessosByClienteList(id_cliente);
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                var x = new Processo();
                x = (Processo)ParseSingleRowDataTable(tabela.Rows[i]);
                lst.Add(x);
            }

            return lst;
        }

        public List<Processo> GetProcessosAbertosByClienteList(int id_cliente)
        {
            List<Processo> lst = new List<Processo>();
            DataTable tabela;
            tabela = dbProcesso.dbGetProcessosAbertosByClienteList(id_cliente);
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                var x = new Processo();
                x = (Processo)ParseSingleRowDataTable(tabela.Rows[i]);
                lst.Add(x);
            }
            return lst;
        }

        public List<Processo> GetProcessosNaoCanceladosByClienteList(int id_cliente)
        {
            List<Processo> lst = new List<Processo>();
            DataTable tabela;
            tabela = dbProcesso.dbGetProcessosNaoCanceladosByClienteList(id_cliente);
            for (int i = 0; i < tabela.Rows.Count; i++)
            {
                var x = new Processo();
                x = (Processo)ParseSingleRowDataTable(tabela.Rows[i]);
                lst.Add(x);
            }

            return lst;
        }

        /// <summary>
        /// Reads four item-type ids from the user's parameters; a missing or non-numeric value
        /// leaves 0 through TryParse. Returns 0 when the query has no row. The first cell must hold
        /// an integer text, otherwise int.Parse throws.
        /// </summary>
        public int GetQtdAulasCompradasTeorico(int id_clientes, int IdProcesso = 0)
        {
            int IdTipoItensAulaTeorica;
            int.TryParse(new ParametrosControl().GetByChave("ID_ITENS_AULA_TEORICA", VariaveisSistema.IdUsuarios).Valor, out IdTipoItensAulaTeorica);

            int IdTipoItensCurso;
            int.TryParse(new ParametrosControl().GetByChave("ID_ITENS_CURSO_LEGISLACAO", VariaveisSistema.IdUsuarios).Valor, out IdTipoItensCurso);

            int IdTipoItensAulas;
            int.TryParse(new ParametrosControl().GetByChave("ID_TIPO_ITENS_AULA", VariaveisSistema.IdUsuarios).Valor, out IdTipoItensAulas);


            int IdTipoItensCursoSimulador;
            int.TryParse(new ParametrosControl().GetByChave("ID_TIPO_ITENS_CURSO", VariaveisSistema.IdUsuarios).Valor, out IdTipoItensCursoSimulador);

            var st = db.dbGetQtdAulasCompradasTeorico(id_clientes, IdTipoItensAulaTeorica, IdTipoItensCurso, IdTipoItensAulas, IdTipoItensCursoSimulador,IdProcesso);
            int retorno = 0;
            if (st.Rows.Count > 0)
            {
                retorno = int.Parse(st.Rows[0][0].ToString());
            }

            return retorno;
        }

        /// <summary>
        /// Counts purchased practical lessons, optionally limited to one process (0 means no filter
        /// is passed) and to a category. The result comes from the first cell in the same way as
        /// the theoretical count.
        /// </summary>
        public int GetQtdAulasCompradasPratico(int id_clientes,String simulador, int IdProcesso = 0,  string categoria = "")
        {
            int IdTipoItensAula;
            int.TryParse(new ParametrosControl().GetByChave("ID_ITENS_AULA_PRATICA", VariaveisSistema.IdUsuarios).Valor, out IdTipoItensAula);

            int IdTipoItens;
            int.TryParse(new ParametrosControl().GetByChave("ID_TIPO_ITENS_AULA", VariaveisSistema.IdUsuarios).Valor, out IdTipoItens);

            var st = db.dbGetQtdAulasCompradasPratico(id_clientes, IdTipoItens,IdProcesso, categoria,simulador);
            int retorno = 0;
            if (st.Rows.Count > 0)
            {
                retorno = int.Parse(st.Rows[0][0].ToString());
            }
            return retorno;
        }

        /// <summary>
        /// Builds one ResumoCreditoAulas per returned row through FromDataRow; no rows gives an
        /// empty list.
        /// </summary>
        public List<ResumoCreditoAulas> GetResumoCreditoAulasClientes(int IdClientes)
        {
            int IdTipoItensAula;
            int.TryParse(new ParametrosControl().GetByChave("ID_TIPO_ITENS_AULA", VariaveisSistema.IdUsuarios).Valor, out IdTipoItensAula);


            var st = db.dbGetResumoCreditoAulasClientes(IdClientes, IdTipoItensAula);
            List<ResumoCreditoAulas> retorno = new List<ResumoCreditoAulas>();
            foreach (DataRow linha in st.Rows)
            {
                var item = new ResumoCreditoAulas();
                item.FromDataRow(linha);
                retorno.Add(item);
            }

            return retorno;
        }

        /// <summary>
        /// Returns the first cell as text, or an empty string when the query returns no row.
        /// </summary>
        public String GetDtLadvByCliente(int id_clientes)
        {
            var st = db.dbGetDtLadvByCliente(id_clientes);
            String retorno = "";
            if (st.Rows.Count > 0)
            {
                retorno = st.Rows[0][0].ToString();
            }
            return retorno;
        }

        public DataTable GetCargaHorariaByIdProcesso(int id_processos)
        {
            return db.dbGetCargaHorariaByIdProcesso(id_processos);
        }

        public DataTable GetCargaHorariaByIdServico(int id_servicos, int id_usuarios)
        {
            return db.dbGetCargaHorariaByIdServico(id_servicos, id_usuarios);
        }

        /// <summary>
        /// Returns "0" when there is no row or the first cell's text is empty, so callers always
        /// get a numeric-looking string.
        /// </summary>
        public String GetCargaHorariaDiurnaByIdProcessoCategoria(int id_processos, string categoria)
        {
            var st = db.dbGetCargaHorariaDiurnaByIdProcessoCategoria(id_processos, categoria);
            String retorno = "";
            if (st.Rows.Count > 0)
            {
                retorno = st.Rows[0][0].ToString();
            }

            if (retorno == "")
            {
                return "0";
            }
            else
            {
                return retorno;
            }
        }

        /// <summary>
        /// Same "0" default as the daytime workload method.
        /// </summary>
        public String GetCargaHorariaNoturnaByIdProcessoCategoria(int id_processos, string categoria)
        {
            var st = db.dbGetCargaHorariaNoturnaByIdProcessoCategoria(id_processos, categoria);
            String retorno = "";
            if (st.Rows.Count > 0)
            {
                retorno = st.Rows[0][0].ToString();
            }

            if (retorno == "")
            {
                return "0";
            }
            else
            {
                return retorno;
            }
        }

        /// <summary>
        /// Does nothing unless the id is positive and the origin type is non-empty, so a zero child
        /// key never triggers a delete.
        /// </summary>
        public void DeleteTitulosByIdProcesso(int id_processo, string tipo)
        {
            if (id_processo > 0 && tipo.Length > 0)
            {
                db.dbDeleteTitulosByIdProcesso(id_processo, tipo);
            }
        }
    }
}
