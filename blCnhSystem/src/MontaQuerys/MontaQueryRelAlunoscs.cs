/*
 * Configures a grid showing seven rows per page of students, with service, both categories, birth
 * date, process start date, and the process, payment and document situations. Callers set the
 * filter properties, and MontaQuery hands all of them, together with the user id, to
 * dbRelAlunos.dbMontaQueryAdicional. The same dbRelAlunos instance also supplies the table
 * metadata through GetDb.
 */
using BLBase;
using dbBase;
using System;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRElAlunoscs : IMontaQueryConfig
    {

        dbRelAlunos db;
        
        public int id_servicos { get; set; }
        public DateTime DtIni { get; set; }
        public DateTime DtFin { get; set; }
        
        public string SitProc { get; set; }
        public string Categoria { get; set; }

        public DateTime DtIniAniver { get; set; }
        public DateTime DtFimAniver { get; set; }
        public string SitPagamentos { get; set; }
        public DateTime DataVenci { get; set; }
        public string DocPendente { get; set; }

        /// <summary>
        /// No filter is initialised here, so the ints start at 0, the DateTimes at
        /// DateTime.MinValue and the strings at null until the caller assigns them.
        /// </summary>
        public MontaQueryRElAlunoscs()
        {
            db = new dbRelAlunos();
        }

        public override IDBClass GetDb()
        {
            return db;
        }
        public override int GetQtdPag()
        {
            return 7;
        }

        public override BLBase.CamposDataGrid[] GetCamposDtg()
        {
            // date(data_hora_inclusao) is an SQL expression, so the process start column shows
            // only the date part of that timestamp.
            return new BLBase.CamposDataGrid[]
            {
                new CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("Serviço", "descricao", "string"),
                new CamposDataGrid("Categoria atual", "cnh_categoria", "string"),
                new CamposDataGrid("Caregoria Pretendida", "categoria_pretendida", "string"),
                new CamposDataGrid("Data Nascimento", "nascimento", "datetime"),
                new CamposDataGrid("Data início processo", "date(data_hora_inclusao)", "datetime"),
                new CamposDataGrid("Situação processo", "situacao", "string"),
                new CamposDataGrid("Situação de pagamento", "sit_pagamento", "string"),
                new CamposDataGrid("Situação documentos", "sit_documentos", "string")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The argument order matters: user id, service, the DtIni/DtFin range, SitProc,
            // Categoria, the DtIniAniver/DtFimAniver range, SitPagamentos, DataVenci and
            // DocPendente. id_programa is not used.
            return db.dbMontaQueryAdicional(
                    id_usuario,
                    id_servicos,
                    DtIni,
                    DtFin,
                    SitProc,
                    Categoria,
                    DtIniAniver,
                    DtFimAniver,
                    SitPagamentos,
                    DataVenci,
                    DocPendente);
        }
    }
}
