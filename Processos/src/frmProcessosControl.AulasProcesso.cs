/*
 * Handles the part of the process form controller that fills the lesson grids and colours the
 * grouped-item grids. CarregaAulasProcesso splits processoAtual.AulasProcesso by Tipo into theory
 * and practical lessons. It binds practical lessons to one grid per vehicle category, with
 * simulator B lessons kept apart. It then passes new AulasAlunos filled from the theory list to
 * CarregaAulasResumo and ends with AcertaSitAulas. AcertaCorItensAgrupamentos sets each grouping
 * item's situation text and colours from the state of its titles, then copies those colours row by
 * row onto both dgvDados and dtgItAgrRes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BLBase;
using UtilCNHSystem;
using Processos.Properties;
using BaseForm;
using blCnhSystem;
using BlModuloFinanceiro;
using Util;
using ListaPesquisas;
using Integracao;
using System.Xml.Serialization;
using Integracao.Consultas;
using Integracao.Properties;

namespace Processos
{
    public partial class frmProcessosControl : BaseForm.CadControlMaster
    {
        private void CarregaAulasProcesso()
        {
            BindingList<AulasAlunos> ListaAulasTeoricas = new BindingList<AulasAlunos>();
            BindingList<AulasAlunos> ListaAulasPraticas = new BindingList<AulasAlunos>();
            BindingList<AulasResumo> ListaAulasResumo = new BindingList<AulasResumo>();

            foreach (var a in processoAtual.AulasProcesso.Where(p => p.Tipo == 'T'))
            {
                AulasAlunos aux = new AulasAlunos();
                ListaAulasTeoricas.Add(a);
                aux.FromOther(a);
            }

            // Tipo P and Tipo S both count as practical. A practical lesson whose category is not
            // A to E stays in ListaAulasPraticas but is bound to no grid.
            foreach (var a in processoAtual.AulasProcesso.Where(p => p.Tipo == 'P' || p.Tipo == 'S'))
            {
                AulasAlunos aux = new AulasAlunos();
                ListaAulasPraticas.Add(a);
                aux.FromOther(a);
            }

            var aulasA = new BindingList<AulasAlunos>(ListaAulasPraticas.Where(a => a.CategoriaVeiculo == "A").ToList());
            frmP.dgvAulasPraticasA.DataSource = aulasA;

            // Category B lessons are split on Simulador: the value "S" goes to dgvSimulador, and
            // any other value goes to dgvAulasPraticasB.
            var aulasB = new BindingList<AulasAlunos>(ListaAulasPraticas.Where(a => a.CategoriaVeiculo == "B" && !a.Simulador.Equals("S")).ToList());
            frmP.dgvAulasPraticasB.DataSource = aulasB;

            var aulasBSim = new BindingList<AulasAlunos>(ListaAulasPraticas.Where(a => a.CategoriaVeiculo == "B" && a.Simulador.Equals("S")).ToList());
            frmP.dgvSimulador.DataSource = aulasBSim;

            var aulasC = new BindingList<AulasAlunos>(ListaAulasPraticas.Where(a => a.CategoriaVeiculo == "C").ToList());
            frmP.dgvAulasPraticasC.DataSource = aulasC;

            var aulasD = new BindingList<AulasAlunos>(ListaAulasPraticas.Where(a => a.CategoriaVeiculo == "D").ToList());
            frmP.dgvAulasPraticasD.DataSource = aulasD;

            var aulasE = new BindingList<AulasAlunos>(ListaAulasPraticas.Where(a => a.CategoriaVeiculo == "E").ToList());
            frmP.dgvAulasPraticasE.DataSource = aulasE;

            frmP.dgvAulasTeoricas.DataSource = ListaAulasTeoricas;

            // The summary receives new AulasAlunos objects filled through FromOther, not the
            // instances bound to dgvAulasTeoricas.
            var ListaAuxAulas = new BindingList<AulasAlunos>();
            foreach (var a in ListaAulasTeoricas)
            {
                var aula = new AulasAlunos();
                aula.FromOther(a);
                ListaAuxAulas.Add(aula);
            }

            CarregaAulasResumo(ListaAuxAulas);
            AcertaSitAulas();
        }

        private void AcertaCorItensAgrupamentos()
        {
            BindingList<ProcessosItensAgrupamento> listaItens = new BindingList<ProcessosItensAgrupamento>();
            foreach (ProcessosItensAgrupamento p in (BindingList<ProcessosItensAgrupamento>)frmP.dgvDados.DataSource)
            {
                // Every item gets the same situation text, taken from the process's SitProcEnum,
                // not from the item itself.
                p.SitProcEnum = EnumHelper.GetDescription(processoAtual.SitProcEnum);
                // Red wins if any title is not paid and its due date is before today. Green needs
                // at least one title with all titles paid. Anything else, including an item with
                // no titles, is white. Example: titles {P, P} give green; {P, unpaid due
                // yesterday} give red; {unpaid due tomorrow} give white.
                if (p.titAgr.Any(t => t.Situacao != 'P' && t.DataVencimento < DateTime.Today))
                {
                    p.BackColor = Color.Red;
                    p.SelectionBackColor = Color.DarkRed;
                    p.ForeColor = Color.Black;
                    p.SelectionForeColor = Color.White;
                }
                else if (p.titAgr.Any() && p.titAgr.All(t => t.Situacao == 'P'))
                {
                    p.BackColor = Color.MediumSeaGreen;
                    p.SelectionBackColor = Color.DarkGreen;
                    p.ForeColor = Color.Black;
                    p.SelectionForeColor = Color.White;
                }
                else
                {
                    p.BackColor = Color.White;
                    p.SelectionBackColor = SystemColors.Highlight;
                    p.ForeColor = Color.Black;
                    p.SelectionForeColor = Color.White;
                }
                // listaItens follows the data source order, so its index lines up with the grid
                // row index used below.
                listaItens.Add(p);
            }

            foreach (DataGridViewRow l in frmP.dgvDados.Rows)
            {
                // The same colour goes to both grids at index l.Index. This relies on dtgItAgrRes
                // having a row at every dgvDados row index, and on listaItens holding an item for
                // each row.
                frmP.dtgItAgrRes.Rows[l.Index].DefaultCellStyle.BackColor = frmP.dgvDados.Rows[l.Index].DefaultCellStyle.BackColor = listaItens[l.Index].BackColor;
                frmP.dtgItAgrRes.Rows[l.Index].DefaultCellStyle.SelectionBackColor = frmP.dgvDados.Rows[l.Index].DefaultCellStyle.SelectionBackColor = listaItens[l.Index].SelectionBackColor;
                frmP.dtgItAgrRes.Rows[l.Index].DefaultCellStyle.ForeColor = frmP.dgvDados.Rows[l.Index].DefaultCellStyle.ForeColor = listaItens[l.Index].ForeColor;
                frmP.dtgItAgrRes.Rows[l.Index].DefaultCellStyle.SelectionForeColor = frmP.dgvDados.Rows[l.Index].DefaultCellStyle.SelectionForeColor = listaItens[l.Index].SelectionForeColor;
            }

            frmP.dgvDados.RefreshEdit();
            frmP.dtgItAgrRes.RefreshEdit();
        }

        /// <summary>
        /// Read signature: parses ReturnData into an Xmlzavel and reports a Retorno and an error
        /// message through out parameters. StopOnRet defaults to true.
        /// </summary>
        delegate Xmlzavel del_Read<Xmlzavel>(string ReturnData, out blCnhSystem.OperacoesXML.Retorno RET, out string MsgErro, bool StopOnRet = true);//assinatura do metodo
        /// <summary>
        /// Write signature: turns a list of Xmlzavel into a string, with user and password
        /// parameters that have defaults.
        /// </summary>
        delegate string del_write<Xmlzavel>(List<Xmlzavel> lst, string Usuario = "usuario@empresa.example", string Senha = "<SENHA>");//assinatura do metodo
    }
}
