/*
 * Loads accounts (Contas) from dbContas rows and fills each with its carteiras through
 * ContasCarteirasControl. It keeps those carteiras in step when an account is saved. write saves
 * the account via the base class and, using the new key, deletes stored carteiras that
 * CarteirasComparer cannot match in the account's list. It then writes every listed carteira under
 * that key. isValidDelete queries six related controls and refuses deletion while any of them
 * returns rows for the account; PopulaValidacoes records missing required fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using dbModuloFinanceiro;
using BLBase;
using MenuBase;

namespace BlModuloFinanceiro
{
    /// <summary>
    /// Classe de gerenciamento do objeto "Contas"
    /// </summary>
    public class ContasControl : ControlMaster
    {
        /// <summary>
        /// Retorna uma lista de Contas
        /// </summary>
        /// <returns></returns>
        public List<Contas> GetContas()
        {
            List<Contas> lstContas = new List<Contas>();
            DataTable Ds = dbContas.dbGetContas();
            // Each parsed row runs its own carteira query, so N accounts cost N+1 lookups; no rows
            // gives an empty list.
            for (int i = 0; i < Ds.Rows.Count; i++)
            {
                Contas pContas = new Contas();
                pContas = (Contas)ParseSingleRowDataTable(Ds.Rows[i]);
                lstContas.Add(pContas);
            }

            return lstContas;
        }

        public List<Contas> GetContasByIdBancos(int id_bancos)
        {
            List<Contas> lstContas = new List<Contas>();
            // Same mapping, restricted by the query to the accounts of the given bank ID.
            DataTable Ds = dbContas.dbGetContasByIdBanco(id_bancos);
            for (int i = 0; i < Ds.Rows.Count; i++)
            {
                Contas pContas = new Contas();
                pContas = (Contas)ParseSingleRowDataTable(Ds.Rows[i]);
                lstContas.Add(pContas);
            }

            return lstContas;
        }

        public void AtualizaBaseNossoNumero(int id_contas, int numero)
        {
            dbContas dbContas = new dbContas();
            // Writes the value straight through the data layer without reloading or validating the
            // account.
            dbContas.dbAtualizaBaseNossoNumero(id_contas, numero);
        }

        public void AtualizaBaseSequenciaRemessa(int id_contas, int basesequenciaremessa)
        {
            dbContas objDbContas = new dbContas();
            // Same direct data-layer update, for the remessa sequence base.
            objDbContas.dbAtualizaBaseSequenciaRemessa(id_contas, basesequenciaremessa);

        }
     
        /// <summary>
        /// Método responsável por deserializar ou popular um objeto de Contas
        /// </summary>
        /// <param name="dr">campos obtidos da consulta executada um objeto DataRow</param>
        /// <returns></returns>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                // lstCarteiras is filled by a separate query keyed on id_contas, and TipodaConta
                // goes through ParseChar. Every column named here must exist in the row, or the
                // DataRow indexer throws.
                busMaster tabela = new Contas
                {
                    IDContas = Util.Util.ParseInt(dr["id_contas"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDBancos = Util.Util.ParseInt(dr["id_bancos"]),
                    Numero = Util.Util.ParseString(dr["numero"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    BaseNossoNumero = Util.Util.ParseInt(dr["base_nosso_numero"]),
                    Agencia = Util.Util.ParseString(dr["agencia"]),
                    Gerente_Nome = Util.Util.ParseString(dr["gerente_nome"]),
                    Endereco = Util.Util.ParseString(dr["endereco"]),
                    Complemento = Util.Util.ParseString(dr["complemento"]),
                    Cep = Util.Util.ParseString(dr["cep"]),
                    Telefone = Util.Util.ParseString(dr["telefone"]),
                    Id_Municipios = Util.Util.ParseInt(dr["id_municipios"]),
                    Bairro = Util.Util.ParseString(dr["bairro"]),
                    Numero_Endereco = Util.Util.ParseString(dr["numero_endereco"]),
                    TipodaConta = Util.Util.ParseChar(dr["tipodaconta"]),
                    SaldoInicial = Util.Util.ParseDouble(dr["saldo_inicial"]),
                    DigitoAgencia = Util.Util.ParseInt(dr["digito_agencia"]),
                    DigitoConta = Util.Util.ParseInt(dr["digito_conta"]),
                    Instrucoes1 = Util.Util.ParseString(dr["instrucoes1"]),
                    Instrucoes2 = Util.Util.ParseString(dr["instrucoes2"]),
                    Instrucoes3 = Util.Util.ParseString(dr["instrucoes3"]),
                    BaseSequenciaRemessa = Util.Util.ParseInt(dr["base_sequencia_remessa"]),
                    lstCarteiras = new ContasCarteirasControl().GetContasCarteirasByIdContas(Util.Util.ParseInt(dr["id_contas"]))
                };

                return tabela;
            }

            return null;
        }

        /// <summary>
        /// Método responsável por definir o tipo da classe Contas
        /// </summary>
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(Contas);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbContas();
        }

        /// <summary>
        /// Método necessário para usar busMaster.dbSelectByID
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public override busMaster getById(params object[] args)
        {
            // Reads args[0] and args[2] as ints and ignores args[1], so at least three arguments
            // are required; when no row matches, a blank Contas is returned rather than null.
            DataTable Ds = ((dbContas)this.objDB).dbGetByIDUsuarios((int)args[0], (int)args[2]);
            if (Ds.Rows.Count > 0)
                return ParseSingleRowDataTable(Ds.Rows[0]);
            else
                return new Contas();
        }

        public void DsGetContasCod(DataSet Ds, int cod)
        {
            // Fills the caller's DataSet in place through the data layer; nothing is returned.
            dbContas.dbdsGetContas(Ds, cod);
        }


        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // The cast comes first, so a non-Contas argument throws InvalidCastException before
            // any validation list is set.
            Contas obj_conta = (Contas)obj;
            obj.Validacoes = new List<Validacao>();
            if (string.IsNullOrEmpty(obj_conta.Numero))
            {
                obj_conta.Validacoes.Add(new Validacao("NumeroConta", "Campo obrigatório"));
            }

            if (string.IsNullOrEmpty(obj_conta.Descricao))
            {
                obj_conta.Validacoes.Add(new Validacao("Descricao", "Campo obrigatório"));
            }

            if (obj_conta.IDUsuarios == 0)
            {
                // This entry carries an empty field name, unlike the others.
                obj_conta.Validacoes.Add(new Validacao("", "Campo obrigatório"));
            }

            if (obj_conta.IDBancos == 0)
            {
                obj_conta.Validacoes.Add(new Validacao("IdBanco", "Campo obrigatório"));
            }

            // Digits are rejected only when negative, so 0 is accepted as a valid digit.
            if (obj_conta.DigitoAgencia < 0)
            {
                obj_conta.Validacoes.Add(new Validacao("digito_agencia", "Campo obrigatório"));
            }

            if (obj_conta.DigitoConta < 0)
            {
                obj_conta.Validacoes.Add(new Validacao("digito_conta", "Campo obrigatório"));
            }

            if (string.IsNullOrEmpty(obj_conta.Agencia))
            {
                obj_conta.Validacoes.Add(new Validacao("agencia", "Campo obrigatório"));
            }

        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            // The prefix is added once, before the first reason; each later reason is appended
            // after it.
            string sConstMensagem = "Impossível deletar.\r\n";

            Contas myConta = (Contas)obj;
            // Every one of the six checks runs a full query, even after the delete is already
            // blocked.
            bool existeLocalBaixa = new LocaisBaixaControl().GetLocaisBaixaByIdContas(myConta.IDContas).Count > 0;
            if (existeLocalBaixa)
            {
                if (Mensagem == string.Empty)
                    Mensagem = sConstMensagem;

                Mensagem += "Existem locais de baixa relacionados com a conta\r\n";
            }

            int countMovimentoBancario = new MovimentoBancarioControl().GetMovimentoBancarioByIdContas(myConta.IDContas).Count;
            if (countMovimentoBancario > 0)
            {
                if (Mensagem == string.Empty)
                    Mensagem = sConstMensagem;

                Mensagem += "Existem movimentos bancários relacionados com a conta\r\n";
            }

            // This check reports the same text as the previous one, so an account with both kinds
            // of movement shows that line twice.
            int countMovimentoBancarioTitulo = new MovimentoBancarioTitulosControl().GetMovimentoBancarioTitulosByIdContas(myConta.IDContas).Count;
            if (countMovimentoBancarioTitulo > 0)
            {
                if (Mensagem == string.Empty)
                    Mensagem = sConstMensagem;

                Mensagem += "Existem movimentos bancários relacionados com a conta\r\n";
            }

            int countBaixa = new TitulosBaixaControl().GetByIdConta(myConta.IDContas).Count;
            if (countBaixa > 0)
            {
                if (Mensagem == string.Empty)
                    Mensagem = sConstMensagem;

                Mensagem += "Existem baixas relacionadas com a conta\r\n";
            }

            int countTitulosProtesto = new TitulosProtestoControl().GetTitulosProtestoByIdContas(myConta.IDContas).Count;
            if (countTitulosProtesto > 0)
            {
                if (Mensagem == string.Empty)
                    Mensagem = sConstMensagem;

                Mensagem += "Existem protestos relacionados com a conta\r\n";
            }

            // Example: an account with one protesto and three títulos ends with "Impossível
            // deletar.", then the protesto line, then the títulos line, and false is returned.
            int countTitulos = new TitulosControl().GetTitulosByIdContas(myConta.IDContas).Count;
            if (countTitulos > 0)
            {
                if (Mensagem == string.Empty)
                    Mensagem = sConstMensagem;

                Mensagem += "Existem títulos relacionados com a conta\r\n";
            }

            // True only when none of the six queries returned a row.
            return Mensagem == string.Empty;
        }

        public override int write(busMaster obj)
        {
            // a opreração de ContasCarteiras deve ocorrer após a criação da conta
            // pois produz um foreignkeyi
            int cod = base.write(obj);
            // A zero key is treated as a failed save, and the carteiras are then left untouched.
            if (cod != 0)
            {
                ContasCarteirasControl oContasCarteirasControl = new ContasCarteirasControl();

                // Obtem as carteiras associdas a conta selecionada
                List<ContasCarteiras> oBanco = oContasCarteirasControl.GetContasCarteirasByIdContas(cod);

                // Variavel de Conta
                Contas myConta = (Contas)obj;

                // Example: stored carteiras with IDs 10, 11 and 12 against a list holding 11 and
                // 12 leaves 10 for deletion; duplicates in the result are removed.
                List<ContasCarteiras> oResultado = new List<ContasCarteiras>();
                // Executar a operação para destacar os itens do banco que não estão na conta
                oResultado.AddRange(oBanco.Except(((Contas)obj).lstCarteiras, new CarteirasComparer()));

                // variável de referência da saída
                string sMessageOut;

                // percorre os itens que não estão mais na conta
                foreach (ContasCarteiras myContasCarteiras in oResultado)
                {
                    // exclui as exceções do banco
                    oContasCarteirasControl.delete(myContasCarteiras, out sMessageOut);
                }

                // inverte a lista para inseri-las corretamente no banco
                myConta.lstCarteiras.Reverse();

                // percorre os itens da coleção do obj
                foreach (ContasCarteiras myContasCarteiras in (myConta.lstCarteiras))
                {
                    // The list was reversed in place just above, so the caller sees lstCarteiras
                    // in reversed order after write. Stamping cod links carteiras that had no
                    // account key yet.
                    myContasCarteiras.IDContas = cod;

                    // The result of each carteira write is not checked.
                    oContasCarteirasControl.write(myContasCarteiras);
                }
            }

            return cod;
        }


    }
}
