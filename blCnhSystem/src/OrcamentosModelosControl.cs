/*
 * Reads, validates and saves budget templates together with their item lines. Reading maps each
 * row into an OrcamentosModelos and loads its item values through ValoresItensResControl. Writing
 * goes through the ControlMaster base first. Then, when the template passes isValidExterno, the
 * code stamps the returned key on it and reconciles the stored OrcamentosModelosItens with the
 * item values held on the template. Item lines are saved only after the template itself, because
 * each one needs the template key.
 */
using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Util;

namespace blCnhSystem
{
    public class OrcamentosModelosControl : ControlMaster
    {
        public OrcamentosModelosControl() { }

        public List<OrcamentosModelos> GetOrcamentosModelos()
        {
            return ParseListDataTable<OrcamentosModelos>(dbOrcamentosModelos.dbGetOrcamentosModelos());
        }

        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                OrcamentosModelos newItem = new OrcamentosModelos()
                {
                            IDOrcamentosModelos = Util.Util.ParseInt(dr["id_orcamentos_modelos"]),
                            IDOperadores = Util.Util.ParseInt(dr["id_operadores"]),
                            IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                            IDServicos = Util.Util.ParseInt(dr["id_servicos"]),
                            DataOrcamento = Util.Util.ParseDateTime(dr["data_orcamento"]),
                            Valor = Util.Util.ParseDouble(dr["valor"]),
                            Descricao = Util.Util.ParseString(dr["descricao"]),
                            CategoriaPretendida = Util.Util.ParseString(dr["categoria_pretendida"]),
                            IDFormasPagamento = Util.Util.ParseInt(dr["id_formas_pagamento"]),
                            IDCondicoesPagamento = Util.Util.ParseInt(dr["id_condicoes_pagamento"]),
                            JurosMes = Util.Util.ParseDouble(dr["juros_mes"]),
                            TipoDesconto = Util.Util.ParseString(dr["tipo_desconto"]),
                            Desconto = Util.Util.ParseDouble(dr["desconto"]),
                            Entrada = Util.Util.ParseDouble(dr["entrada"])
                };
                ValoresItensResControl _c = new ValoresItensResControl();
                // Runs one more query per template row to fill its item values, passing the key
                // just read from that row.
                newItem.lstValItensRes = _c.GetValoresItens(newItem.GetPK(), true);
                return newItem;
            }
            return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(OrcamentosModelos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbOrcamentosModelos();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            List<Validacao> val = new List<Validacao>();
            var obja = (OrcamentosModelos)obj;
            string msgCampoObrigatorio = "Campo obrigatório";
            if (String.IsNullOrEmpty(obja.Descricao)) { val.Add(new Validacao("Nome", msgCampoObrigatorio)); }
            // "T" counts as missing because it is the default category set by the
            // OrcamentosModelos constructor.
            if (String.IsNullOrEmpty(obja.CategoriaPretendida) || obja.CategoriaPretendida == "T") { val.Add(new Validacao("Categoria", msgCampoObrigatorio)); }
            if (obja.IDServicos == 0) { val.Add(new Validacao("Servico", msgCampoObrigatorio)); }
            if (obja.IDCondicoesPagamento == 0) { val.Add(new Validacao("CondPag", msgCampoObrigatorio)); }
            if (obja.IDFormasPagamento == 0) { val.Add(new Validacao("FormaPag", msgCampoObrigatorio)); }
            obj.Validacoes = val;
        }

        public override int write(busMaster obj)
        {

            // The base write runs first and returns the key used for the items; when
            // isValidExterno fails, the items are left untouched and that key is still returned.
            int idret = base.write(obj);
            if (isValidExterno(obj))
            {
                // Setting the key before AcertaItens makes a newly inserted template give its item
                // lines the new id rather than 0.
                obj.SetPK(idret);
                OrcamentosModelos orcamentoModelo = (OrcamentosModelos)obj;
                AcertaItens(orcamentoModelo);
            }

            return idret;
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // Nothing is checked, so deletion is always allowed with an empty message.
            Mensagem = string.Empty;

            if (Mensagem == string.Empty)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Makes the stored item lines of a template match obj.lstValItensRes, matching by item id.
        /// Stored lines whose item is gone from the template are deleted, stored lines that find a
        /// template entry are updated from it, and leftover template entries are inserted. Example:
        /// stored ids 5, 5, 7 and template ids 5, 9, 9 give: delete 7, update the first 5, delete
        /// the second 5, insert two lines for 9.
        /// </summary>
        public void AcertaItens(OrcamentosModelos obj)
        {
            OrcamentosModelosItensControl _oriControl = new OrcamentosModelosItensControl();

            List<OrcamentosModelosItens> lstItens = _oriControl.GetOrcamentosItensByIdOrcamentosModelos(obj.GetPK());

            IEnumerable<OrcamentosModelosItens> listOnlyInDb = from c in lstItens where !(from o in obj.lstValItensRes select o.IdItem).Contains(c.IDItens) select c;
            IEnumerable<OrcamentosModelosItens> listInDbAndInScreen = from c in lstItens where (from o in obj.lstValItensRes select o.IdItem).Contains(c.IDItens) select c;
            IEnumerable<ValoresItensRes> listInScreenAndInDb = from c in obj.lstValItensRes where (from o in lstItens select o.IDItens).Contains(c.IdItem) select c;
            IEnumerable<ValoresItensRes> listOnlyInScreen = from c in obj.lstValItensRes where !(from o in lstItens select o.IDItens).Contains(c.IdItem) select c;

            // Both sides are sorted by item id; the update loop pairs each stored row with the
            // first unused screen entry of the same item id.
            listInDbAndInScreen = listInDbAndInScreen.OrderBy(c => c.IDItens);
            listInScreenAndInDb = listInScreenAndInDb.OrderBy(c => c.IdItem);

            //delete para itens serviço que não estão em tela
            foreach (OrcamentosModelosItens i in listOnlyInDb)
            {
                // The delete message is not read; the loop goes on to the next line whatever it
                // says.
                string Msg;
                _oriControl.delete(i, out Msg);
            }
            // atualiza todos os que possuem em tela e no banco
            List<ValoresItensRes> listaEmTela = listInScreenAndInDb.ToList();
            foreach (OrcamentosModelosItens i in listInDbAndInScreen.ToList())
            {
                ValoresItensRes emTela = listaEmTela.FirstOrDefault(t => t.IdItem == i.IDItens);
                // More stored lines than template entries for this item id: the surplus stored
                // line is deleted.
                if (emTela == null)
                {
                    string MsgDup;
                    _oriControl.delete(i, out MsgDup);
                    continue;
                }
                listaEmTela.Remove(emTela);
                i.IDUsuarios = obj.IDUsuarios;
                i.IDOrcamentosModelos = obj.GetPK();
                i.Quantidade = emTela.Quantidade;
                i.ValorUnitario = emTela.ValorUnitario;
                i.ValorTotal = emTela.ValorTotal;
                i.Desconto = emTela.Desconto;
                _oriControl.write(i);
            }

            //insert de itens serviço que estão em tela mas não estão no banco
            foreach (ValoresItensRes i in listOnlyInScreen.Concat(listaEmTela))
            {
                OrcamentosModelosItens f = new OrcamentosModelosItens
                {
                    IDUsuarios = obj.IDUsuarios,
                    IDOrcamentosModelos = obj.GetPK(),
                    Quantidade = i.Quantidade,
                    ValorUnitario = i.ValorUnitario,
                    ValorTotal = i.ValorTotal,
                    Desconto = i.Desconto,
                    IDItens = i.IdItem
                };

                _oriControl.write(f);
            }
        }
    }
}
