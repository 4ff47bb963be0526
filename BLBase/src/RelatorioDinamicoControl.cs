/*
 * Loads and saves dynamic report definitions along with their three child lists: fields, filters
 * and totalizers. ParseListFast turns one flat, joined DataTable into report objects, folding
 * repeated rows into one parent and attaching each distinct child once. write saves the parent
 * through the base class and then syncs each child list through its own control. On a new report
 * every child is inserted under the returned key. On an existing one, stored children missing from
 * memory are deleted and new or changed ones are written.
 */
using dbBase;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using Util;

namespace BLBase
{
    public class RelatorioDinamicoControl : ControlMaster
    {
        /// <summary>
        /// Maps a filter's Pesquisa key to its display text while filters are parsed; when null,
        /// PesquisaExibicao is left untouched.
        /// </summary>
        public List<KeyValuePair<string, string>> PesquisasDisponiveis { get; set; }

        public RelatorioDinamicoControl()
        {

        }

        public List<RelatorioDinamico> GetRelatorioDinamico()
        {
            return ParseListDataTable<RelatorioDinamico>(dbRelatorioDinamico.dbGetRelatorioDinamico());
        }
        public List<RelatorioDinamico> GetRelatorioDinamicoAtivos()
        {
            return ParseListDataTable<RelatorioDinamico>(dbRelatorioDinamico.dbGetRelatorioDinamicoAtivos());
        }
        public List<RelatorioDinamico> GetRelatorioDinamicoComFilhos()
        {
            return ParseListFast(dbRelatorioDinamico.dbGetRelatorioDinamicoFast(), true);
        }

        /// <summary>
        /// Never returns null: when no row matches the id, an empty RelatorioDinamico is returned
        /// instead.
        /// </summary>
        public override busMaster getById(int id)
        {
            // objDB is the dbRelatorioDinamico created in SetTipoObjDB, and children are loaded so
            // the report comes back complete.
            List<RelatorioDinamico> list = ParseListFast(objDB.dbGetByID(id), true);
            if (list.Count > 0) return list.First();
            return new RelatorioDinamico();
        }

        /// <summary>
        /// Tb holds one row per parent/child combination, so the same report id and child ids
        /// repeat across rows. Each report is parsed only on the first row with its id. When
        /// CarregaFilhos is set, the children are gathered with DataTable.Select over the whole
        /// table. For example, report 3 with 2 fields and 1 filter may come as 2 rows, yet it
        /// yields one report with 2 Campos and 1 Filtro.
        /// </summary>
        public List<RelatorioDinamico> ParseListFast(DataTable Tb, bool CarregaFilhos)
        {
            var retorno = new List<RelatorioDinamico>();
            RelatorioDinamicoCamposControl control = new RelatorioDinamicoCamposControl();
            RelatorioDinamicoFiltrosControl controlFiltros = new RelatorioDinamicoFiltrosControl();
            RelatorioDinamicoTotControl controlTot = new RelatorioDinamicoTotControl();
            foreach (DataRow dr in Tb.Rows)
            {
                int IdAtual = dr["id_relatorio_dinamico"].ParseInt();
                if (!retorno.Any(p => p.IDRelatorioDinamico == IdAtual))
                {
                    var objEsp = (RelatorioDinamico)this.ParseSingleRowDataTable(dr);
                    retorno.Add(objEsp);
                    if (CarregaFilhos)
                    {
                        // The "is not null" condition skips rows where a child table had no match
                        // in the join.
                        DataRow[] DataRowCampos = Tb.Select(string.Format("id_relatorio_dinamico={0} and id_relatorio_dinamico_campos is not null", IdAtual));
                        DataRow[] DataRowFiltros = Tb.Select(string.Format("id_relatorio_dinamico={0} and id_relatorio_dinamico_filtros is not null", IdAtual));
                        DataRow[] DataRowTot = Tb.Select(string.Format("id_relatorio_dinamico={0} and id_relatorio_dinamico_tot is not null", IdAtual));
                        foreach (DataRow drCampos in DataRowCampos)
                        {
                            int IdCampoAtual = drCampos["id_relatorio_dinamico_campos"].ParseInt();
                            // The same child id repeats across joined rows, so it is added only
                            // once.
                            if (!objEsp.Campos.Any(p => p.IDRelatorioDinamicoCampos == IdCampoAtual))
                            {
                                objEsp.Campos.Add((RelatorioDinamicoCampos)control.ParseSingleRowDataTable(drCampos));
                            }
                        }
                        foreach (DataRow drFiltros in DataRowFiltros)
                        {
                            int IdFiltroAtual = drFiltros["id_relatorio_dinamico_filtros"].ParseInt();
                            if (!objEsp.Filtros.Any(p => p.IDRelatorioDinamicoFiltros == IdFiltroAtual))
                            {
                                // Filter and totalizer columns carry a suffix ("_filtro", "_tot")
                                // to keep them apart from the parent's columns in the same row,
                                // while field columns are read through the plain parser.
                                RelatorioDinamicoFiltros FiltroPivot = (RelatorioDinamicoFiltros)controlFiltros.ParseSingleRowDataTableChild(drFiltros, "_filtro");
                                if (PesquisasDisponiveis != null && FiltroPivot.Pesquisa != string.Empty)
                                {
                                    // An unknown key gives an empty display text rather than an
                                    // exception.
                                    FiltroPivot.PesquisaExibicao = PesquisasDisponiveis.Any(p => p.Key == FiltroPivot.Pesquisa) ? PesquisasDisponiveis.First(p => p.Key == FiltroPivot.Pesquisa).Value : string.Empty;
                                }
                                objEsp.Filtros.Add(FiltroPivot);
                            }
                        }
                        foreach (DataRow drTot in DataRowTot)
                        {
                            int IdTotAtual = drTot["id_relatorio_dinamico_tot"].ParseInt();
                            if (!objEsp.Totalizadores.Any(p => p.IDRelatorioDinamicoTot == IdTotAtual))
                            {
                                objEsp.Totalizadores.Add((RelatorioDinamicoTot)controlTot.ParseSingleRowDataTableChild(drTot, "_tot"));
                            }
                        }
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Each yes/no column counts as true only when it reads "S" in either case, so "s" is true
        /// and "N" or empty is false. A null row gives null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                return new RelatorioDinamico()
                {
                    IDRelatorioDinamico = dr["id_relatorio_dinamico"].ParseInt(),
                    Nome = dr["nome"].ParseString(),
                    Visao = dr["visao"].ParseString(),
                    Orientacao = dr["orientacao"].ParseChar(),
                    LogoCabecalho = dr["logo_cabecalho"].ParseString().ToUpper() == "S",
                    DataCabecalho = dr["data_cabecalho"].ParseString().ToUpper() == "S",
                    NumPagCabecalho = dr["num_pag_cabecalho"].ParseString().ToUpper() == "S",
                    NomeRelCabecalho = dr["nome_rel_cabecalho"].ParseString().ToUpper() == "S",
                    NomeEmpresaCabecalho = dr["nome_empresa_cabecalho"].ParseString().ToUpper() == "S",
                    NumePagPag = dr["nume_pag_pag"].ParseString().ToUpper() == "S",
                    DataPag = dr["data_pag"].ParseString().ToUpper() == "S",
                    QtdRegPag = dr["qtd_reg_pag"].ParseString().ToUpper() == "S",
                    TotRegRel = dr["tot_reg_rel"].ParseString().ToUpper() == "S",
                    IDOperadorCadastro = dr["id_operador_cadastro"].ParseInt(),
                    DataCadastro = dr["data_cadastro"].ParseDateTime(),
                    IdSistemas = dr["id_sistemas"].ParseInt()
                };
            }
            return null;
        }

        /// <summary>
        /// Sets the bean type that ControlMaster works with for this control.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(RelatorioDinamico);
        }

        /// <summary>
        /// Supplies the data-access object that getById(int) reads through.
        /// </summary>
        public override void SetTipoObjDB()
        {
            objDB = new dbRelatorioDinamico();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Validacoes is rebuilt on every call, so errors from an earlier run are discarded.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            RelatorioDinamico objEsp = (RelatorioDinamico)obj;
            if (string.IsNullOrEmpty(objEsp.Nome))
                obj.Validacoes.Add(new Validacao("Nome", "Campo obrigatório"));
            // "Selecione..." is the placeholder choice and counts as no view chosen.
            if (string.IsNullOrEmpty(objEsp.Visao) || objEsp.Visao == "Selecione...")
                obj.Validacoes.Add(new Validacao("Visao", "Campo obrigatório"));
        }

        /// <summary>
        /// Deletion is always allowed, with an empty message.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Returns the parent key from base.write, and a result of 0 skips all child handling.
        /// </summary>
        public override int write(busMaster obj)
        {
            var retPrincipal = base.write(obj);

            var objEsp = (RelatorioDinamico)obj;

            RelatorioDinamicoCamposControl control = new RelatorioDinamicoCamposControl();
            RelatorioDinamicoFiltrosControl controlFiltros = new RelatorioDinamicoFiltrosControl();
            RelatorioDinamicoTotControl controlTot = new RelatorioDinamicoTotControl();

            // A key that is still 0 means the report was inserted, so every child is inserted and
            // given retPrincipal as its parent id.
            if (obj.GetPK() == 0 && retPrincipal != 0)
            {
                //grava campos
                foreach (RelatorioDinamicoCampos campos in objEsp.Campos)
                {
                    campos.IDRelatorioDinamico = retPrincipal;
                    campos.SetPK(control.write(campos));
                }
                //grava filtros
                foreach (RelatorioDinamicoFiltros filtros in objEsp.Filtros)
                {
                    filtros.IDRelatorioDinamico = retPrincipal;
                    filtros.SetPK(controlFiltros.write(filtros));
                }
                //grava Totalizadores
                foreach (RelatorioDinamicoTot tot in objEsp.Totalizadores)
                {
                    tot.IDRelatorioDinamico = retPrincipal;
                    tot.SetPK(controlTot.write(tot));
                }
            }
            else
            {
                if (retPrincipal != 0)
                {
                    #region RelatorioDinamicoCampos

                    // The stored children are read by the parent key so they can be compared with
                    // the in-memory list.
                    var CamposDb = control.GetRelatorioDinamicoCamposByIdRelatorioDinamico(retPrincipal);
                    // A stored field whose id is absent from the edited list is deleted, and the
                    // error text from delete is discarded.
                    foreach (RelatorioDinamicoCampos item in CamposDb.Where(p => !objEsp.Campos.Select(o => o.IDRelatorioDinamicoCampos).Contains(p.IDRelatorioDinamicoCampos)).ToList())
                    {
                        string erro;
                        control.delete(item, out erro);
                    }
                    // Only new fields (id 0) and fields whose Ordem differs from the stored one
                    // are written. Example: stored 5 (Ordem 1) and 7 (Ordem 2), edited 7 (Ordem 1)
                    // plus a new one: 5 is deleted, 7 is rewritten, and the new one is inserted.
                    foreach (RelatorioDinamicoCampos item in objEsp.Campos.Where(p => p.IDRelatorioDinamicoCampos == 0 || CamposDb.First(q => q.IDRelatorioDinamicoCampos == p.IDRelatorioDinamicoCampos).Ordem != p.Ordem).ToList())
                    {
                        item.SetPK(control.write(item));
                    }

                    #endregion
                    #region RelatorioDinamicoFiltros
                    var FiltrosDb = controlFiltros.GetRelatorioDinamicoFiltrosByIdRelatorioDinamico(retPrincipal);
                    foreach (RelatorioDinamicoFiltros item in FiltrosDb.Where(p => !objEsp.Filtros.Select(o => o.IDRelatorioDinamicoFiltros).Contains(p.IDRelatorioDinamicoFiltros)).ToList())
                    {
                        string erro;
                        controlFiltros.delete(item, out erro);
                    }
                    // Filters follow the same rule: new filters or filters with a changed Ordem
                    // are written.
                    foreach (RelatorioDinamicoFiltros item in objEsp.Filtros.Where(p => p.IDRelatorioDinamicoFiltros == 0 || FiltrosDb.First(q => q.IDRelatorioDinamicoFiltros == p.IDRelatorioDinamicoFiltros).Ordem != p.Ordem).ToList())
                    {
                        item.SetPK(controlFiltros.write(item));
                    }
                    #endregion
                    #region RelatorioDinamicoTot
                    var TotDb = controlTot.GetRelatorioDinamicoTotByIdRelatorioDinamico(retPrincipal);
                    foreach (RelatorioDinamicoTot item in TotDb.Where(p => !objEsp.Totalizadores.Select(o => o.IDRelatorioDinamicoTot).Contains(p.IDRelatorioDinamicoTot)).ToList())
                    {
                        string erro;
                        controlTot.delete(item, out erro);
                    }
                    // Only new totalizers (id 0) are written here, so edits to existing ones are
                    // not saved in this branch.
                    foreach (RelatorioDinamicoTot item in objEsp.Totalizadores.Where(p => p.IDRelatorioDinamicoTot == 0).ToList())
                    {
                        item.SetPK(controlTot.write(item));
                    }
                    #endregion
                }
            }
            return retPrincipal;
        }
    }
}
