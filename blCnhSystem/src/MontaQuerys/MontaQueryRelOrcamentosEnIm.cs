/*
 * Configures a grid showing seven rows per page of quotes, with student, CPF, contact, value, sent
 * date, validity and creation date. Callers choose a client, a service, a date range and three
 * string flags that select sent, effected or not-effected quotes. dbOrcamentosRel turns these into
 * the filter SQL.
 */
using BLBase;
using dbBase;
using System;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    
    public class MontaQueryRelOrcamentosEnIm : IMontaQueryConfig
    {

        dbOrcamentosRel db;
        public int id_cliente { get; set; }
        public int id_servico { get; set; }
        public DateTime data_inicio { get; set; }
        public DateTime data_fim { get; set; }
        public string efetivados { get; set; }
        public string nao_efetivados { get; set; }
        public string enviados { get; set; }

        /// <summary>
        /// Only the two ids are set explicitly to 0. The dates stay DateTime.MinValue, and the
        /// three flag strings stay null until the caller assigns them.
        /// </summary>
        public MontaQueryRelOrcamentosEnIm() {
            db = new dbOrcamentosRel();

            id_cliente = 0;
            id_servico = 0;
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
            return new BLBase.CamposDataGrid[]
           {
                new CamposDataGrid("Aluno", "nome", "string"),
                new CamposDataGrid("CPF", "cpf", "string"),
                new CamposDataGrid("Contato", "contato", "string"),
                new CamposDataGrid("Valor", "valor", "int"),
                new CamposDataGrid("Enviado", "data_orcamento", "datetime"),
                new CamposDataGrid("Válido", "data_validade", "datetime"),
                new CamposDataGrid("Data orçamento", "data_criacao_orcamento", "datetime"),
           };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The argument order is user id, id_cliente, enviados, efetivados, nao_efetivados,
            // data_inicio, data_fim, id_servico. The flags come before the dates, and the service
            // comes last. id_programa is not used.
            return db.dbMontaQuery(id_usuario, id_cliente, enviados, efetivados, nao_efetivados, data_inicio, data_fim, id_servico);
        }
    }
}
