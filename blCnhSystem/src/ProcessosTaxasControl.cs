/*
 * Loads, validates and saves process fees, and keeps each saved fee in step with a payable title
 * in the financial module. Rows from dbProcessosTaxas become ProcessosTaxas through
 * ParseSingleRowDataTable. write first saves the fee through the base class, then finds the title
 * keyed by the returned id and "PRT". For a fee the client did not pay, that title is created or
 * refreshed, and its settlement (Baixa) is filled when a payment date exists. Otherwise an
 * existing title is deleted together with its settlements. PopulaValidacoes makes the payment
 * fields required together once one of them is filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BLBase;
using BlModuloFinanceiro;
using dbCnhSystem;
using MenuBase;
using Util;

namespace blCnhSystem
{
   public class ProcessosTaxasControl : ControlMaster
   {
      public ProcessosTaxasControl()
          : base()
      {
      }

      /// <summary>
      /// Returns every fee row, in the order the data layer gives them.
      /// </summary>
      public List<ProcessosTaxas> GetProcessosTaxas()
      {
         List<ProcessosTaxas> lstProcessosTaxas = new List<ProcessosTaxas>();
         DataTable dbProcessosTaxas = dbCnhSystem.dbProcessosTaxas.dbGetProcessosTaxas();
         for (int i = 0; i < dbProcessosTaxas.Rows.Count; i++)
         {
            ProcessosTaxas ProcessosTaxas = new ProcessosTaxas();
            ProcessosTaxas = (ProcessosTaxas)ParseSingleRowDataTable(dbProcessosTaxas.Rows[i]);

            lstProcessosTaxas.Add(ProcessosTaxas);
         }
         return lstProcessosTaxas;
      }


        /// <summary>
        /// Returns only the fees of one process. The list is empty when the process has none.
        /// </summary>
        public List<ProcessosTaxas> GetProcessosTaxasByIdProcessos(int IdProcessos)
        {
            List<ProcessosTaxas> lstProcessosTaxas = new List<ProcessosTaxas>();
            DataTable dbProcessosTaxas = dbCnhSystem.dbProcessosTaxas.dbGetProcessosTaxasByIdProcessos(IdProcessos);
            for (int i = 0; i < dbProcessosTaxas.Rows.Count; i++)
            {
                ProcessosTaxas ProcessosTaxas = new ProcessosTaxas();
                ProcessosTaxas = (ProcessosTaxas)ParseSingleRowDataTable(dbProcessosTaxas.Rows[i]);

                lstProcessosTaxas.Add(ProcessosTaxas);
            }
            return lstProcessosTaxas;
        }

      /// <summary>
      /// Only an uppercase "S" in paga_pelo_cliente, after ToUpper, marks the fee as paid by the
      /// client. Any other text means false.
      /// </summary>
      public override busMaster ParseSingleRowDataTable(DataRow dr)
      {
         if (dr != null)
            return new ProcessosTaxas()
                {
                    IDProcessosTaxas = Util.Util.ParseInt(dr["id_processos_taxas"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDItens = Util.Util.ParseInt(dr["id_itens"]),
                    Numero = Util.Util.ParseString(dr["numero"]),
                    DataPagamento = Util.Util.ParseDateTime(dr["data_pagamento"]),
                    Valor = Util.Util.ParseDouble(dr["valor"]),
                    IDOperadoresPagamento = Util.Util.ParseInt(dr["id_operadores_pagamento"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    PagoPeloCliente = (Util.Util.ParseString(dr["paga_pelo_cliente"]).ToUpper() == "S"),
                    IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                };
         return null;
      }

      public override void SetTipoBean()
      {
         TipoBean = typeof(ProcessosTaxas);
      }

      public override void SetTipoObjDB()
      {
         objDB = new dbProcessosTaxas();
      }

      public override busMaster getById(object[] args)
      {
         throw new global::System.NotImplementedException();
      }

        /// <summary>
        /// idPK is the key that base.write returns. The title sync below runs only when it is
        /// positive.
        /// </summary>
        public override int write(busMaster obj)
        {
            var idPK = base.write(obj);
            var cmb = (ProcessosTaxas) obj;
            var titCtrl = new TitulosControl();
            // The existing title is fetched before branching because both the update path and the
            // delete path need it.
            var tit = titCtrl.GetByIdOrigemChave(idPK, "PRT").FirstOrDefault();

            if (idPK > 0 && !cmb.PagoPeloCliente)
            {
                if (tit == null)
                    tit = new Titulos();

                var Now = BLBase.Functions.GetDataHoraAtual();
                var TaxaEscolhida = (Item) new ItemControl().getById(cmb.IDItens);
                var parCtrl = new ParametrosControl();
                var Processo = (Processo) new ProcessoControl().getById(cmb.IDProcessos);
                // The agent is found from the client's inscription, the process's user and 'C'.
                // Its NOME becomes the title's related name.
                var Agente = new AgentesControl().GetByCpnjCpfUsuariosTp(Processo.Cliente.Inscricao, Processo.IDUsuarios, 'C');
                // Operator and user ids come from session-wide VariaveisSistema, not from the fee.
                var OperId = VariaveisSistema.idOperador;
                var UsuarId = VariaveisSistema.IdUsuarios; 
                
                tit.ChaveOrigem = ProcessosTaxas.ChaveParaTitulo;
                tit.IdOrigem = idPK;
                tit.NomeRelacionado = Agente.NOME;

                // Each "IDTitulos == 0 ?" choice fills a default only for a new title. An existing
                // title keeps its stored value, so it gets no new number from GetProxNum and its
                // dates stay the same.
                tit.IDOperadores_inclusao = tit.IDTitulos == 0 ? OperId : tit.IDOperadores_inclusao;
                tit.IDUsuarios = UsuarId;
                tit.Numero = tit.IDTitulos == 0 ? titCtrl.GetProxNum(0) : tit.Numero;
                tit.DataEmissao = tit.IDTitulos == 0 ? Now : tit.DataEmissao;
                tit.Data_hora_inclusao = tit.IDTitulos == 0 ? Now : tit.Data_hora_inclusao;
                tit.Gerado = tit.IDTitulos == 0 ? 'N' : tit.Gerado;
                tit.Historico = cmb.Descricao;
                // The fee's own agent wins. Without one, the selected item's supplier becomes the
                // title's agent.
                tit.IDAgentes = cmb.IDAgentes > 0 ? cmb.IDAgentes : TaxaEscolhida.IdFornecedor;
                tit.Tipo = 'P';
                tit.TipoMulta = tit.IDTitulos == 0 ? 'V' : tit.TipoMulta;
                tit.ValorDocumento = cmb.Valor;
                tit.Imprimir = tit.IDTitulos == 0 ? 'S' : tit.Imprimir;
                // The per-user parameters ID_FORMA_PAGAMENTO_PADRAO and ID_CATEGORIA_TAXAS are
                // read only when a title is first created.
                tit.IdFormasPagamento = tit.IDTitulos == 0 ? Util.Util.ParseInt(parCtrl.GetByChave("ID_FORMA_PAGAMENTO_PADRAO", UsuarId).Valor) : tit.IdFormasPagamento;
                tit.DataVencimento = tit.IDTitulos == 0 ? Now : tit.DataVencimento;
                tit.IDCentroCusto = tit.IDTitulos == 0 ? Util.Util.ParseInt(parCtrl.GetByChave("ID_CATEGORIA_TAXAS", UsuarId).Valor) : tit.IDCentroCusto;
                // The status letter follows whether a payment date exists, so clearing the date on
                // an existing fee reopens its title.
                tit.Situacao = cmb.DataPagamento != DateTime.MinValue ? 'P' : 'A';
                // This later assignment leaves ValorDocumento at the item's price. The fee's own
                // Valor reaches the title only through ValorPago and Baixa.Valor when it has been
                // paid.
                tit.ValorDocumento = TaxaEscolhida.Valor;

                // A payment date means the fee was settled, so the Baixa is filled from the fee
                // and from the title fields set above.
                if (cmb.DataPagamento != DateTime.MinValue)
                {
                    tit.ValorPago = cmb.Valor;
                    tit.Baixa.IDUsuarios = tit.IDUsuarios;
                    tit.Baixa.IDTitulos = tit.IDTitulos;
                    tit.Baixa.IDOperador_baixa = OperId;
                    tit.Baixa.IdFormasPagamento = tit.IdFormasPagamento;
                    tit.Baixa.IDAgentes = tit.IDAgentes;
                    tit.Baixa.Data = cmb.DataPagamento;
                    tit.Baixa.Valor = cmb.Valor;
                    // Reading cmb.IdLocalBaixa goes through the fee's own cached title, which is a
                    // different object from tit.
                    tit.Baixa.IDLocaisBaixa = cmb.IdLocalBaixa;
                }

                // The returned key is stored back so the title object holds its id after the save.
                tit.IDTitulos = titCtrl.write(tit);
            }
            else if (tit != null && tit.GetPK() > 0)
            {
                string Msg;
                var tbCtrl = new TitulosBaixaControl();
                // The title's settlements are deleted before the title itself. The messages from
                // both deletes are not checked.
                tbCtrl.delete(tbCtrl.GetByIdTitulo(tit.GetPK()), out Msg);
                titCtrl.delete(tit, out Msg);
            }

            return idPK;
        }

      public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
      {
         return new List<VerificacacaoReativacao>();
      }

      /// <summary>
      /// Payment fields depend on each other. For example, Valor 50 with no date, no local and no
      /// agent adds the DtPgto, Local and Fornecedor errors. A payment date set on its own requires
      /// Local and Valor but not Fornecedor.
      /// </summary>
      public override void PopulaValidacoes(busMaster obj)
      {
            var pt = (ProcessosTaxas)obj;
            obj.Validacoes = new System.Collections.Generic.List<BLBase.Validacao>();
            if (pt.IDItens == 0)
                obj.Validacoes.Add(new Validacao("Taxa", "Campo obrigatório"));
            // Reading IdLocalBaixa here triggers the fee's title lookup.
            if (pt.Valor > 0 || pt.IdLocalBaixa != 0)
                if (pt.DataPagamento == DateTime.MinValue)
                    obj.Validacoes.Add(new Validacao("DtPgto", "Campo obrigatório"));
            if (pt.Valor > 0 || pt.DataPagamento != DateTime.MinValue)
                if (pt.IdLocalBaixa == 0)
                    obj.Validacoes.Add(new Validacao("Local", "Campo obrigatório"));
            if (pt.IdLocalBaixa != 0 || pt.DataPagamento != DateTime.MinValue)
                if (pt.Valor == 0)
                    obj.Validacoes.Add(new Validacao("Valor", "Campo obrigatório"));
            if (pt.Valor > 0 || pt.IdLocalBaixa != 0)
                if (pt.IDAgentes == 0)
                    obj.Validacoes.Add(new Validacao("Fornecedor", "Campo obrigatório"));
      }

      /// <summary>
      /// The message is set to empty and then compared with empty, so deletion is always allowed.
      /// </summary>
      public override bool isValidDelete(busMaster obj, out string Mensagem)
      {
         Mensagem = string.Empty;
         return (Mensagem == string.Empty);
      }
   }
}
