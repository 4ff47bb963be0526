/*
 * Models a certificate record linked to a process and turns database rows into these records.
 * ProcessosCertificados holds one row's columns and exposes its key through GetPK/SetPK and its
 * column values through GetValues. ProcessosCertificadosControl gets DataTables from
 * dbProcessosCertificados and converts each row with ParseSingleRowDataTable. SetTipoBean and
 * SetTipoObjDB tie the control to this entity type and data class. Validation adds no rules and
 * deletion is never refused.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;
using Util;
using Util.Annotations;
using Serializacao;


namespace blCnhSystem
{
    public class ProcessosCertificados : busMaster
    {
        public ProcessosCertificados()
        {
            // Ids start at 0 and strings start empty, so a new instance never has null strings.
            // DataCertificado and DataHoraInclusao keep DateTime.MinValue.
            IDProcessosCertificados = 0;
            IDProcessos = 0;
            IDUsuarios = 0;
            IDClientes = 0;
            Numero = "";
            Tipo = "";
            IDLivrosAta = 0;
            LivroAtaPagina = "";
            LivroAtaItem = 0;
        }

        public int IDProcessosCertificados { get; set; }
        public int IDProcessos { get; set; }
        public int IDUsuarios { get; set; }
        public int IDClientes { get; set; }
        public string Numero { get; set; }
        public string Tipo { get; set; }
        /// <summary>
        /// Maps the one-letter code to a display label. The comparison is exact and case-sensitive,
        /// so "p", null or any other value gives an empty string.
        /// </summary>
        public string TipoFormatado
        {
            get
            {
                if (this.Tipo == "P")
                {
                    return "Prático";
                }
                else if (this.Tipo == "T")
                {
                    return "Teórico";
                }
                else
                {
                    return string.Empty;
                }
            }
        }
        public DateTime DataCertificado { get; set; }
        public int IDLivrosAta { get; set; }
        public string LivroAtaPagina { get; set; }
        public int LivroAtaItem { get; set; }
        public DateTime DataHoraInclusao { get; set; }
        public override string GetDescription()
        {
            throw new NotImplementedException();
        }

        public override int GetPK()
        {
            // The key is IDProcessosCertificados, which stays 0 on an instance that has not been
            // loaded or saved.
            return IDProcessosCertificados;
        }

        public override void SetPK(int Valor)
        {
            IDProcessosCertificados = Valor;
        }

        public override object[] GetValues()
        {
            // Values come key first, then the columns in the same order ParseSingleRowDataTable
            // reads them. TipoFormatado is derived and is not included.
            return new object[] { IDProcessosCertificados, IDProcessos, IDUsuarios, IDClientes, Numero, Tipo, DataCertificado, IDLivrosAta, LivroAtaPagina, LivroAtaItem, DataHoraInclusao };
        }
    }

    public class ProcessosCertificadosControl : ControlMaster
    {
        public ProcessosCertificadosControl()
            : base()
        {
        }

        public List<ProcessosCertificados> GetProcessosCertificados()
        {
            List<ProcessosCertificados> lista_ProcessosCertificadoss = new List<ProcessosCertificados>();
            DataTable tbl_ProcessosCertificadoss = dbProcessosCertificados.dbGetProcessosCertificados();

            for (int i = 0; i < tbl_ProcessosCertificadoss.Rows.Count; i++)
            {
                ProcessosCertificados ProcessosCertificados = new ProcessosCertificados();
                // The instance built on the previous line is replaced by the parsed one, so only
                // the parsed object reaches the list.
                ProcessosCertificados = (ProcessosCertificados)ParseSingleRowDataTable(tbl_ProcessosCertificadoss.Rows[i]);
                lista_ProcessosCertificadoss.Add(ProcessosCertificados);
            }

            return lista_ProcessosCertificadoss;
        }

        public ProcessosCertificados GetProcessosCertificadosByIdProcessoTipo(int IdProcesso, string Tipo)
        {
            DataTable tbl_ProcessosCertificadoss = dbProcessosCertificados.dbGetProcessosCertificadosByIdProcessosTipos(IdProcesso,Tipo);

            // Only the first row is used when several match. When none match, a blank instance is
            // returned instead of null, so callers can test GetPK() == 0 to detect absence.
            if (tbl_ProcessosCertificadoss.Rows.Count > 0)
            {
                ProcessosCertificados ProcessosCertificados = (ProcessosCertificados)ParseSingleRowDataTable(tbl_ProcessosCertificadoss.Rows[0]);
                return ProcessosCertificados;
            }
            else
            {
                ProcessosCertificados ProcessosCertificados = new ProcessosCertificados();
                return ProcessosCertificados;
            }
        }

        public List<ProcessosCertificados> GetProcessosCertificadosByIdLivroAta(int idlivroata)
        {
            List<ProcessosCertificados> lista_ProcessosCertificadoss = new List<ProcessosCertificados>();
            DataTable tbl_ProcessosCertificadoss = dbProcessosCertificados.dbGetProcessosCertificadosByIdLivrosAta(idlivroata);

            for (int i = 0; i < tbl_ProcessosCertificadoss.Rows.Count; i++)
            {
                ProcessosCertificados ProcessosCertificados = new ProcessosCertificados();
                ProcessosCertificados = (ProcessosCertificados)ParseSingleRowDataTable(tbl_ProcessosCertificadoss.Rows[i]);
                lista_ProcessosCertificadoss.Add(ProcessosCertificados);
            }

            return lista_ProcessosCertificadoss;
        }
        /// <summary>
        /// A null row gives null. Each named column must exist in the row, because the DataRow
        /// string indexer throws ArgumentException for an unknown column name. Values are converted
        /// by the Util.Util Parse helpers.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                ProcessosCertificados ProcessosCertificados = new ProcessosCertificados()
                {
                    IDProcessosCertificados = Util.Util.ParseInt(dr["id_processos_certificados"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    Numero = Util.Util.ParseString(dr["numero"]),
                    Tipo = Util.Util.ParseString(dr["tipo"]),
                    DataCertificado = Util.Util.ParseDateTime(dr["data_certificado"]),
                    IDLivrosAta = Util.Util.ParseInt(dr["id_livros_ata"]),
                    LivroAtaPagina = Util.Util.ParseString(dr["livro_ata_pagina"]),
                    LivroAtaItem = Util.Util.ParseInt(dr["livro_ata_item"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"])
                };
                return ProcessosCertificados;
            }
            else
                return null;
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(ProcessosCertificados);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbProcessosCertificados();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            // No reactivation checks exist for certificates, so an empty list is returned.
            return new List<VerificacacaoReativacao>();
        }

        public override void PopulaValidacoes(busMaster obj)
        {
            // Any existing validation list is replaced by an empty one, so this entity never fails
            // validation.
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            // The message is always empty here, so this always returns true.
            return Mensagem == string.Empty;
        }
    }
}
