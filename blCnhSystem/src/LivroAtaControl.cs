/*
 * Turns rows from dbLivroAta into LivroAta objects, attaching to each one its items fetched
 * through LivroAtaItemControl, and checks and writes them through the ControlMaster base.
 * GetLivroAta and both Get overloads send their rows through ParseSingleRowDataTable, so every
 * loaded LivroAta costs one extra item query. PopulaValidacoes reuses Get(numero) to detect a
 * repeated Numero and reloads the item list to check page capacity. write calls dbWrite only when
 * isValidExterno returns true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dbCnhSystem;
using Util;
using BLBase;

namespace blCnhSystem
{
    public class LivroAtaControl : ControlMaster
    {
        /// <summary>
        /// Used by both Get overloads. This is a separate instance from objDB, which SetTipoObjDB
        /// sets and write uses.
        /// </summary>
        dbLivroAta db = new dbLivroAta();
        public LivroAtaControl()
        {
        }
        public List<LivroAta> GetLivroAta()
        {
            List<LivroAta> listaLivroAta = new List<LivroAta>();
            // Called on the class itself, not through the db field.
            DataTable dtReturn = dbLivroAta.dbGetLivroAta();
            for (int i = 0; i < dtReturn.Rows.Count; i++)
            {
                LivroAta objLivroAta = new LivroAta();
                objLivroAta = (LivroAta)ParseSingleRowDataTable(dtReturn.Rows[i]);
                listaLivroAta.Add(objLivroAta);
            }
            return listaLivroAta;
        }
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            LivroAtaItemControl ctrlLivroAtaItem = new LivroAtaItemControl();
            if (dr != null)
            {

                LivroAta la = new LivroAta
                {
                    IDLivrosAta = Util.Util.ParseInt(dr["id_livros_ata"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Numero = Util.Util.ParseString(dr["numero"]),
                    QuantidadePaginas = Util.Util.ParseInt(dr["quantidade_paginas"]),
                    QuantidadeItensPagina = Util.Util.ParseInt(dr["quantidade_itens_pagina"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]),
                    DataAbertura = Util.Util.ParseDateTime(dr["data_abertura"]),
                    DataFechamento = Util.Util.ParseDateTime(dr["data_fechamento"]),
                    IDOperadoresFechamento = Util.Util.ParseInt(dr["id_operadores_fechamento"]),
                    NumeroInicial = Util.Util.ParseInt(dr["numeracao_inicial"]),
                    PaginaInicial = Util.Util.ParseInt(dr["pagina_inicial"])
                    
                };
                // Items are fetched per record by IDLivrosAta, so a list of N records issues N
                // item queries after the main one.
                la.Itens = ctrlLivroAtaItem.GetItensByLivro(la.IDLivrosAta);
                return la;
            }
            // A null row gives null. Callers in this class only pass rows that exist in the
            // returned table.
            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(LivroAta);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbLivroAta();
        }

        public LivroAta Get(int id)
        {
            LivroAta obj = new LivroAta();
            DataTable dtReturn = this.db.dbGetByID(id);
            // When no row matches, an empty LivroAta with IDLivrosAta 0 is returned instead of
            // null. PopulaValidacoes depends on this through its "> 0" test.
            if (dtReturn.Rows.Count != 0)
            {
                obj = (LivroAta)this.ParseSingleRowDataTable(dtReturn.Rows[0]);
                return obj;
            }
            else
            {
                return new LivroAta();
            }
        }
        public LivroAta Get(string numero)
        {
            LivroAta obj = new LivroAta();
            // The lookup is by Numero. It has the same empty-object fallback as the id lookup, and
            // only the first matching row is used.
            DataTable dtReturn = this.db.dbGetByNumero(numero);
            if (dtReturn.Rows.Count != 0)
            {
                obj = (LivroAta)this.ParseSingleRowDataTable(dtReturn.Rows[0]);
                return obj;
            }
            else
            {
                return new LivroAta();
            }
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            LivroAta o = (LivroAta)obj;
            // The list is replaced on every call, so messages from an earlier validation do not
            // carry over.
            obj.Validacoes = new List<Validacao>();

            //testes de validação
            string campoObrigatorio = "Campo obrigatório";

            if (string.IsNullOrEmpty(o.Numero))
            {
                obj.Validacoes.Add(new Validacao("Numero", campoObrigatorio));
            }
            else
            {
                // This flags a repeated number only when another record owns it. Example: when
                // editing record 5 with Numero "12", finding record 5 passes and finding record 7
                // fails. A new record (id 0) that finds record 7 also fails.
                LivroAta obj2 = this.Get(o.Numero);
                if (obj2.IDLivrosAta > 0 && obj2.IDLivrosAta != o.IDLivrosAta)
                {
                    obj.Validacoes.Add(new Validacao("Numero", "Este número já esta cadastrado"));
                }
            }

            // An unset date is taken to be DateTime.MinValue.
            if (o.DataAbertura == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("DataAbertura", campoObrigatorio));
            }

            if (o.QuantidadePaginas == 0)
            {
                obj.Validacoes.Add(new Validacao("QuantidadePaginas", campoObrigatorio));
            }

            if (o.QuantidadeItensPagina == 0)
            {
                obj.Validacoes.Add(new Validacao("QuantidadeItens", campoObrigatorio));
            }

            if (o.DataFechamento == null)
            {
                obj.Validacoes.Add(new Validacao("DataFechamento", "Data Inválida"));
            }
            else
            {
                // A MinValue closing date counts as not given and skips the order check. Otherwise
                // the closing date must be strictly later than the opening date, so an equal date
                // fails.
                if (o.DataFechamento != null && o.DataFechamento != DateTime.MinValue)
                {
                    if (o.DataFechamento <= o.DataAbertura)
                    {
                        obj.Validacoes.Add(new Validacao("DataFechamento", "Data deve ser maior que a data de abertura"));
                    }
                }
            }

            // Capacity is checked only for records already stored (id > 0). Example: 10 pages × 5
            // items = 50. If 51 items exist, both the page and the item fields are flagged.
            if (o.IDLivrosAta > 0)
            {
                int totalItens = new LivroAtaItemControl().GetItensByLivro(o.IDLivrosAta).Count;
                if ((o.QuantidadePaginas * o.QuantidadeItensPagina) < totalItens)
                {
                    obj.Validacoes.Add(new Validacao("QuantidadePaginas", "Capacidade insulficiente para a quantidade de itens atuais."));
                    obj.Validacoes.Add(new Validacao("QuantidadeItens", "Capacidade insulficiente para a quantidade de itens atuais."));

                }
            }
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // The message is always empty, so deletion is always allowed.
            Mensagem = String.Empty;
            return Mensagem == String.Empty;
        }
        public override int write(busMaster obj)
        {
            LivroAta o = (LivroAta)obj;
            int retorno = 0;
            dbLivroAta dbLivroAta = new dbLivroAta();
            dbLivroAtaItens dbLivroAtaItens = new dbLivroAtaItens();
            LivroAtaItemControl ctrlLivroAtaItens = new LivroAtaItemControl();
            // When validation fails, nothing is written and 0 is returned. Otherwise the method
            // returns what dbWrite gives back.
            if (this.isValidExterno(obj))
            {
                retorno = this.objDB.dbWrite(obj.GetValues());
                this.Get(retorno);
            }
            return retorno;
        }
    }
}
