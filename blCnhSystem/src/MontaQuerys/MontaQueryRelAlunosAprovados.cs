/*
 * Configures a grid showing seven rows per page, with name, service, current and intended
 * category, certificate number and exam date. It builds the filter SQL through dbAlunosAprovados
 * from properties that the caller sets before the grid runs the query. One db instance serves both
 * as the table source for ImplementaConfiguracoes and as the SQL builder.
 */
using BLBase;
using dbBase;
using dbCnhSystem;
using System;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelAlunosAprovados : IMontaQueryConfig
    {

        dbAlunosAprovados db;
        
        public int id_servico { get; set; }

        public int id_itens { get; set; }

        public string cat_atual { get; set; }

        public string categoria_pretendida { get; set; }

        public DateTime data_ini { get; set; }

        public DateTime data_fin { get; set; }


        /// <summary>
        /// Sets every filter to an explicit empty value: 0 for the ids, string.Empty for both
        /// categories and DateTime.MinValue for both dates. An untouched filter therefore reaches
        /// dbMontaQuery as one of these values and never as null.
        /// </summary>
        public MontaQueryRelAlunosAprovados() 
        {
            db = new dbAlunosAprovados();

            this.id_servico = 0;
            this.id_itens = 0;
            this.cat_atual = string.Empty;
            this.categoria_pretendida = string.Empty;
            this.data_ini = DateTime.MinValue;
            this.data_fin = DateTime.MinValue;
        }

        public override IDBClass GetDb()
        {
            return db;
        }
        public override int GetQtdPag()
        {
            return 7;
        }

        public override CamposDataGrid[] GetCamposDtg()
        {
            // Each entry pairs a caption with a column or SQL expression and a type name;
            // DATE(data_realizacao_exame) makes the exam column show only the date part.
            return new CamposDataGrid[]
            {
                new CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("Serviço", "descricao", "string"),
                new CamposDataGrid("Cat. Atual", "cnh_categoria", "string"),
                new CamposDataGrid("Cat. Pret", "categoria_pretendida", "string"),
                new CamposDataGrid("N° Certificado", "numero", "string"),
                new CamposDataGrid("Data exame", "DATE(data_realizacao_exame)", "datetime")
            };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // Passes id_usuario followed by the six filters in this order: service, item, current
            // category, intended category, start date and end date. id_programa is not used.
            return db.dbMontaQuery(id_usuario, id_servico, id_itens, cat_atual, categoria_pretendida, data_ini, data_fin);
        }
    }
}
