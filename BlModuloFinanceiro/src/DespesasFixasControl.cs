/*
 * Manages fixed expenses, records that produce payable titles. ParseSingleRowDataTable maps a
 * database row into a DespesasFixas. PopulaValidacoes checks the required fields and can block
 * past dates, depending on a user parameter and the operator's flag. write saves the expense
 * through the base class and then rebuilds its titles, which are tied to it by the origin key
 * "DFX" and the expense id. isValidDelete asks the user before removing those same titles. The
 * retroactive-date settings are read once for each control instance and kept in three private
 * fields.
 */
using BLBase;
using Dialogos;
using MenuBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using dbModuloFinanceiro;
using Util;

namespace BlModuloFinanceiro
{
    public class DespesasFixasControl : ControlMaster
    {
        /// <summary>
        /// Set when the TITULO_RETROATIVO_EXCLUSIVO parameter is "S". While Administrador is false,
        /// it makes emission and start dates before today fail validation.
        /// </summary>
        private bool TituloDataRetroativaExclusivo;
        /// <summary>
        /// True when the current operator's DESENVOLVEDOR flag is "S". Such operators skip the
        /// retroactive-date checks.
        /// </summary>
        private bool Administrador;
        /// <summary>
        /// Guards the one-time load in PopulaValidacoes. Once it is true, the two flags above are
        /// never read again for this instance.
        /// </summary>
        private bool CarregouParametros = false;
        public DespesasFixasControl()
        { }

        public List<DespesasFixas> GetDespesasFixas()
        {

            // Rows come from the static dbGetDespesasFixas and are turned into DespesasFixas by
            // the inherited ParseListDataTable.
            return ParseListDataTable<DespesasFixas>(dbDespesasFixas.dbGetDespesasFixas());
            
        }

        public override busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            // A null row yields null, not an empty object.
            if (dr != null)
            {
                return new DespesasFixas()
                {
                    IDDespesasFixas = Util.Util.ParseInt(dr["id_despesas_fixas"]),
                    IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                    Valor = Util.Util.ParseDouble(dr["valor"]),
                    DataEmissao = Util.Util.ParseDateTime(dr["data_emissao"]),
                    IDFormasPagamento = Util.Util.ParseInt(dr["id_formas_pagamento"]),
                    IDCentroCusto = Util.Util.ParseInt(dr["id_centro_custo"]),
                    Recorrencia =  Util.Util.ParseString(dr["recorrencia"]),  
                    DataInicioRecorrencia = Util.Util.ParseDateTime(dr["data_inicio_recorrencia"]),
                    QtdeRecorrencia = Util.Util.ParseInt(dr["qtde_recorrencia"]),
                    DataHoraInsercao = Util.Util.ParseDateTime(dr["data_hora_insercao"]),
                    IdUsuarios = Util.Util.ParseInt(dr["id_usuarios"])
                };
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(DespesasFixas);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbDespesasFixas();
        }

        public override busMaster getById(object[] args)
        {
            // Fixed expenses cannot be looked up by key arguments, so any caller of this overload
            // gets NotSupportedException.
            throw new NotSupportedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> lstVerificacoesReativacao = new List<VerificacacaoReativacao>();
            return lstVerificacoesReativacao;
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            DespesasFixas desp = (DespesasFixas)obj;
            obj.Validacoes = new List<Validacao>();
            DateTime dtNow = Functions.GetDataHoraAtual();

            // If the parameter delegate is not set yet, both flags and CarregouParametros stay
            // false, so the load is tried again on the next validation. The parameter is read for
            // the IdUsuarios of whichever expense is validated first, and later expenses reuse
            // that answer.
            if (VariaveisFinanceiro.GetValorParametro != null && !this.CarregouParametros)
            {
                this.TituloDataRetroativaExclusivo = VariaveisFinanceiro.GetValorParametro("TITULO_RETROATIVO_EXCLUSIVO", desp.IdUsuarios) == "S" ? true : false;

                // The as-cast result is dereferenced directly, so a null lookup or a result that
                // is not Operadores throws here.
                this.Administrador = ((new OperadoresControl().getById(VariaveisSistema.idOperador) as Operadores).DESENVOLVEDOR.ToString().ToUpper() == "S") ? true : false;
                this.CarregouParametros = true;
            }

            if (desp.IDAgentes == 0)
            {
                obj.Validacoes.Add(new Validacao("agente", "Campo obrigatório"));
            }

            if (desp.IDFormasPagamento <= 0)
            {
                obj.Validacoes.Add(new Validacao("formapagamento", "Campo obrigatório"));
            }

            if (desp.IDCentroCusto <= 0)
            {
                obj.Validacoes.Add(new Validacao("centrocusto", "Campo obrigatório"));
            }

            if (desp.DataEmissao == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("dataemissao", "Campo obrigatório"));
            }
            else if (!this.Administrador && TituloDataRetroativaExclusivo)
            {
                // Only the Date parts are compared, so today's date passes and only earlier days
                // fail. For example, yesterday at any hour is rejected, while today at 00:00 is
                // accepted. The same rule applies to the start date below.
                if (desp.DataEmissao.Date < dtNow.Date)
                {
                    obj.Validacoes.Add(new Validacao("dataemissao", "Data de emissão retroativa não permitida"));
                }
            }

            if (desp.DataInicioRecorrencia == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("datainicio", "Campo obrigatório"));
            }
            else if (!this.Administrador && TituloDataRetroativaExclusivo)
            {
                if (desp.DataInicioRecorrencia.Date < dtNow.Date)
                {
                    obj.Validacoes.Add(new Validacao("datainicio", "Data de vencimento retroativa não permitida"));
                }
            }


            // Only exactly zero fails here; a negative value passes.
            if (desp.Valor == 0)
            {
                obj.Validacoes.Add(new Validacao("valor", "Campo obrigatório"));
            }

            if (desp.QtdeRecorrencia <= 0)
            {
                obj.Validacoes.Add(new Validacao("qtderecorrencia", "Campo obrigatório"));
            }
          
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            // The result is true only if no title deletion adds a message, so the message must
            // start empty.
            Mensagem = string.Empty;

            TitulosControl ctrlTitulos = new TitulosControl();
            List<Titulos> lstTitulos = ctrlTitulos.GetByIdOrigemChave((obj as DespesasFixas).GetPK(), "DFX");
            if (lstTitulos.Count > 0)
            {
                // Answering No stops the delete with an empty message and leaves every title in
                // place.
                if ((DialogosCl.Show("Os títulos gerados a partir deste registro serão excluídos. Deseja continuar ?", "Atenção", Color.LightGray, Dialogos.TpDialogo.Question)) == System.Windows.Forms.DialogResult.No)
                    return false;

                foreach (Titulos t in lstTitulos)
                {
                    // Every delete's message is kept, so any failing title decides the result below.
                    string msgTitulo;
                    ctrlTitulos.delete(t, out msgTitulo);
                    if (!string.IsNullOrEmpty(msgTitulo))
                        Mensagem += (Mensagem == string.Empty ? "" : Environment.NewLine) + msgTitulo;
                }

            }

            // With no linked titles there is nothing to delete and the message stays empty, so the
            // expense may be deleted.
            return Mensagem == string.Empty;
        }
        
        /// <summary>
        /// Every save discards all titles already generated for this expense and creates
        /// QtdeRecorrencia new ones, so manual edits to those titles are lost. When one of them
        /// cannot be deleted (it is settled), all are kept and no new ones are made.
        /// </summary>
        public override int write(busMaster obj) 
        {    
            TitulosControl ctrlDF = new TitulosControl();
            // reto is the value returned by the base save. A positive value is used below as the
            // expense id, both to find the existing titles and as each new title's IdOrigem. Zero
            // or less skips title generation and is returned unchanged.
            Int32 reto = base.write(obj); 
            if (reto > 0)
            {
                string Mensagem = "";
                DespesasFixas objDespFixa = (DespesasFixas)obj;

                List<Titulos> lstTitulos = ctrlDF.GetByIdOrigemChave(reto, "DFX");
                bool excluiuTitulos = true;
                // Every title is checked before any is deleted. Mensagem keeps only the last
                // check's message and is not returned.
                foreach (Titulos t in lstTitulos)
                {
                    if (!ctrlDF.isValidDelete(t, out Mensagem))
                        excluiuTitulos = false;
                }
                foreach (Titulos t in lstTitulos)
                {
                    if (excluiuTitulos)
                        ctrlDF.delete(t, out Mensagem);
                }

                // The excluiuTitulos condition makes this loop run zero times when any old title
                // had to stay.
                for (int i = 0; excluiuTitulos && i < objDespFixa.QtdeRecorrencia; i++)
                {
         
                    Titulos tit = new Titulos();
                    tit.IDAgentes = objDespFixa.IDAgentes;
                    tit.ValorDocumento = objDespFixa.Valor;
                    tit.DataEmissao = objDespFixa.DataEmissao;
                    tit.IdFormasPagamento = objDespFixa.IDFormasPagamento;
                    tit.IDCentroCusto = objDespFixa.IDCentroCusto;
                    tit.IDUsuarios = objDespFixa.IdUsuarios;
                    tit.ChaveOrigem = "DFX";
                    tit.IdOrigem = reto;
                    tit.Tipo = 'P';
                    tit.IDOperadores_inclusao = VariaveisSistema.idOperador;
                    // Each title fetches its number from GetProxNum(0) inside the loop, just
                    // before it is written.
                    tit.Numero = ctrlDF.GetProxNum(0);

                    // Due dates step forward from DataInicioRecorrencia by i periods. Because i
                    // starts at 0, the first title falls on the start date. Example with "Q" and a
                    // start on the 10th of January: i = 2 adds 30 days, giving the 9th of
                    // February.
                    if (objDespFixa.Recorrencia == "D")
                    {
                        tit.DataVencimento = objDespFixa.DataInicioRecorrencia.AddDays(i);
                    }
                    else if (objDespFixa.Recorrencia == "Q")
                    {
                        tit.DataVencimento = objDespFixa.DataInicioRecorrencia.AddDays(i * 15);
                    }
                    else if (objDespFixa.Recorrencia == "M")
                    {
                        // AddMonths clamps to the last day of the month. A start on the 31st of
                        // January gives the 28th or 29th of February for i = 1 and the 31st of
                        // March for i = 2, because each step counts from the start date.
                        tit.DataVencimento = objDespFixa.DataInicioRecorrencia.AddMonths(i);
                    }
                    else if (objDespFixa.Recorrencia == "A")
                    {
                        tit.DataVencimento = objDespFixa.DataInicioRecorrencia.AddYears(i);
                    }
                    else if (objDespFixa.Recorrencia == "T")
                    {
                        // Steps of three months: i = 3 falls nine months after the start.
                        tit.DataVencimento = objDespFixa.DataInicioRecorrencia.AddMonths(i * 3);
                    }
                    else if (objDespFixa.Recorrencia == "S")
                    {
                        tit.DataVencimento = objDespFixa.DataInicioRecorrencia.AddMonths(i * 6);
                    }

                    // A Recorrencia outside D, Q, M, A, T and S sets no due date in this loop, yet
                    // the title is still written.
                    ctrlDF.write(tit);
                }
            }
            return reto;
        }


    }
}
