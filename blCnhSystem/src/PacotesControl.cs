/*
 * Loads packages from dbPacotes rows and saves them together with their item lines and item
 * prices. Every read method maps each row through ParseSingleRowDataTable. That method also
 * fetches the package's items and prices through PacotesItensControl and
 * PacotesItensValoresControl, so each parsed row costs at least two more lookups. Saving goes
 * through write: the base class stores the package, and when isValidExterno accepts it, the key is
 * set and AtualizaPacotesItens syncs the child rows. The sync inserts new lines, rewrites matched
 * ones and deletes stored lines whose IDItens is no longer in the package. isValidDelete refuses
 * deletion while OrcamentosItensControl or OrcamentosPacotesControl find entries for the package.
 */
using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace blCnhSystem
{
    public class PacotesControl : ControlMaster
    {
        #region Construtores
        public PacotesControl()
        { 
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Returns every row of dbGetPacotes as a Pacotes with items and prices attached; an empty
        /// table yields an empty list, not null. The three readers below use the same loop and
        /// differ only in the query they run.
        /// </summary>
        public List<Pacotes> GetPacotes() 
        {
            List<Pacotes> result = new List<Pacotes>();
            DataTable DT = new dbPacotes().dbGetPacotes();
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                Pacotes pct = new Pacotes();
                pct = (Pacotes)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(pct);
            }
            return result;
        }
        public List<Pacotes> GetPacotesValidosComItens()
        {
            List<Pacotes> result = new List<Pacotes>();
            DataTable DT = new dbPacotes().dbGetPacotesComItens();
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                Pacotes pct = new Pacotes();
                pct = (Pacotes)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(pct);
            }
            return result;
        }
        /// <summary>
        /// Same loop as GetPacotesValidosComItens, but the query is narrowed to one IdServico; with
        /// no match the list is empty.
        /// </summary>
        public List<Pacotes> GetPacotesValidosComItensByIdServico(int IdServico)
        {
            List<Pacotes> result = new List<Pacotes>();
            DataTable DT = new dbPacotes().dbGetPacotesComItensByIdServicos(IdServico);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                Pacotes pct = new Pacotes();
                pct = (Pacotes)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(pct);
            }
            return result;
        }
        public List<Pacotes> GetPacotesIdServico(int IdServico)
        {
            List<Pacotes> result = new List<Pacotes>();
            DataTable DT = new dbPacotes().dbGetByIdServico(IdServico);
            for (int i = 0; i < DT.Rows.Count; i++)
            {
                Pacotes pct = new Pacotes();
                pct = (Pacotes)ParseSingleRowDataTable(DT.Rows[i]);
                result.Add(pct);
            }
            return result;
        }
        #endregion

        #region Virtuais
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                decimal desconto;
                // desconto is parsed from the cell's text, so a DBNull cell (whose text is empty)
                // or any unparsable value becomes 0 instead of throwing.
                if (!decimal.TryParse(dr["desconto"].ToString(), out desconto))
                {
                    desconto = 0;
                }
                // After the object is built, its items and per-item prices are loaded by the
                // package key, so every parsed package carries its children; the two lists are
                // loaded by separate queries.
                busMaster bus = new Pacotes
                {
                    IDPacotes = Util.Util.ParseInt(dr["id_pacotes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDServicos = Util.Util.ParseInt(dr["id_servicos"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Desconto = desconto,
                    Situacao = Util.Util.ParseChar(dr["situacao"]),
                    DataHoraCadastro = Util.Util.ParseDateTime(dr["data_hora_cadastro"]),
                    DataValidade = Util.Util.ParseDateTime(dr["data_validade"])
                };
                ((Pacotes)bus).ItensPacotes = new PacotesItensControl().GetPacotesItensByIdPacote(bus.GetPK());
                ((Pacotes)bus).ValoresItensPacotes = new PacotesItensValoresControl().GetPacotesItensValoresByIdPacotes(bus.GetPK());
                return bus;
            }
            return null;
        }
        public override void SetTipoBean()
        {
            base.TipoBean = typeof(Pacotes);
        }
        public override void SetTipoObjDB()
        {
            base.objDB = new dbPacotes();
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {            
            return new List<VerificacacaoReativacao>();
        }
        /// <summary>
        /// The list is recreated on each call, so earlier results are dropped. Example: Descricao
        /// "" and IDServicos 0 yields two entries, keyed descricao and servico.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            Pacotes p = (Pacotes)obj;
            if (string.IsNullOrEmpty(p.Descricao)){
                obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));
            }
            if (p.IDServicos == 0)
            {
                obj.Validacoes.Add(new Validacao("servico", "Campo obrigatório"));
            }
        }
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            List<string> modulos = new List<string>();
            //verificando orçamentos
            if ((new OrcamentosItensControl().GetOrcamentosItensByIdPacotes(obj.GetPK())).Count > 0)
            {
                modulos.Add("orçamentos");
            }
            else if ((new OrcamentosPacotesControl().GetOrcamentosPacotesByIdPacotes(obj.GetPK())).Count > 0)
            {
                modulos.Add("orçamentos");
            }
            if (modulos.Count > 0)
            {
                Mensagem = "Impossível excluir.\r\n Existem ";
                int i = 0;
                // Joins names as "a, b e c": after entry i, " e " is added when exactly one
                // remains, and a comma plus a line break when more remain. With the single entry
                // possible here, i=1 matches neither test, giving "Impossível excluir.\r\n Existem
                // orçamentos relacionados ao pacote.".
                foreach (var modulo in modulos)
                {
                    i++;
                    Mensagem += modulo;
                    if (i == modulos.Count - 1)
                    {
                        Mensagem += " e ";
                    }
                    else if (i < modulos.Count)
                    {
                        Mensagem += ", \r\n";
                    }
                }
                Mensagem += " relacionados ao pacote.";

            }
            // Deletion is allowed only when no message was built.
            return Mensagem == string.Empty;
        }
        public override int write(busMaster obj)
        {
            // The base write runs first, and its key is put on obj before the children are synced,
            // because AtualizaPacotesItens stamps that key on every inserted or changed item and
            // price. When isValidExterno rejects obj, no child rows are touched and the id is
            // still returned.
            int id = base.write(obj);
            if (this.isValidExterno(obj))
            {
                obj.SetPK(id);
                this.AtualizaPacotesItens((Pacotes)obj);
            }            
            return id;
        }
        #endregion
        
        #region Metodos Privados
        /// <summary>
        /// obj.ItensPacotes and obj.ValoresItensPacotes are treated as parallel lists: the price at
        /// index k belongs to the item at index k.
        /// </summary>
        private void AtualizaPacotesItens(Pacotes obj)
        {
            var Itens = new PacotesItensControl();

            
            // The stored items are fetched now, before any write, and compared by IDItens only.
            // Except is deferred, so the difference is taken when the delete loop at the end
            // enumerates it, and stored duplicates of one IDItens collapse to one.
            var exclusoes = (from v in Itens.GetPacotesItensByIdPacote(obj.GetPK())
                                              select v).Except(obj.ItensPacotes, new PacotesItensCompByIdItens());
            //incluindo
            List<PacotesItens> inclItens;
            List<PacotesItensValores> inclItensVal;
            // Only pairs that VerificaInclusao reports as absent from the store come back, still
            // parallel; the out parameters are values first, then items.
            Itens.GetInclusoes(obj.ItensPacotes, obj.ValoresItensPacotes, out inclItensVal, out inclItens);
            int a = 0;
            int IDPacote;
            foreach (var item in inclItens){
                PacotesItensValores itensVal = inclItensVal[a];
                item.IDPacotes = IDPacote = obj.GetPK();
                itensVal.IDPacotes = IDPacote;
                // The item is written first so its returned key can be put on the price before the
                // price is written.
                inclItensVal[a].IDPacotesItens = Itens.write(item); 
                new PacotesItensValoresControl().write(inclItensVal[a]);
                a++;
            }
            
            //alterando
            
            List<PacotesItens> alteracoesItens;
            List<PacotesItensValores> alteracoesItensVal;            
            Itens.GetAlteracoes(obj.ItensPacotes, obj.ValoresItensPacotes, out alteracoesItens, out alteracoesItensVal);
            // Items just inserted are removed by IDItens, so an entry reported both as new and as
            // existing is written only once.
            var alteracoes = (from v in alteracoesItens
                             select v).Except(inclItens, new PacotesItensCompByIdItens());
            foreach (var alt in alteracoes)
            {
                // The index is the item's position in alteracoesItens, which is parallel to
                // alteracoesItensVal, so each item is paired with its own price.
                a = alteracoesItens.FindIndex(x => ReferenceEquals(x, alt));
                PacotesItensValores itensVal = alteracoesItensVal[a];
                alt.IDPacotes = IDPacote = obj.GetPK();
                itensVal.IDPacotes = IDPacote;
                alteracoesItensVal[a].IDPacotesItens = Itens.write(alt);
                new PacotesItensValoresControl().write(alteracoesItensVal[a]);
            }

            //deletando
            string Mensagem;
            // Each stored item whose IDItens is gone from the package is removed through
            // PacotesItensControl.delete.
            foreach (var item in exclusoes){                
                Itens.delete(item, out Mensagem);
            }

        }

        #endregion

    }
}
