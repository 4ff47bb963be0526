/*
 * Configures a grid showing seven rows per page with name, CPF, address and process count. The
 * filter SQL is built by dbRelCandidatosRegiao from Id_municipio, Estado and Bairro together with
 * the user id.
 */
using BLBase;
using dbBase;
using dbCnhSystem;

namespace blCnhSystem.MontaQuerys
{
    public class MontaQueryRelCandidatosRegiao : IMontaQueryConfig
    {
        dbRelCandidatosRegiao db;

        public int Id_municipio { get; set; }
        public string Estado { get; set; }
        public string Bairro { get; set; }

        /// <summary>
        /// No filter is initialised, so Id_municipio starts at 0 and Estado and Bairro start at
        /// null.
        /// </summary>
        public MontaQueryRelCandidatosRegiao() {
            db = new dbRelCandidatosRegiao();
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
            return new CamposDataGrid[]
           {
                new CamposDataGrid("Nome", "nome", "string"),
                new CamposDataGrid("CPF", "cpf", "string"),
                new CamposDataGrid("Endereço", "endereco", "string"),
                new CamposDataGrid("Quant. Processos", "quantidade_processos", "string")
           };
        }

        public override TiposCompQuery GetQueryAdicional()
        {
            return TiposCompQuery.Filtro;
        }

        public override string MontaQuery(int id_programa, int id_usuario)
        {
            // The arguments go in the order user id, Id_municipio, Estado, Bairro; id_programa is
            // not used.
            return db.dbMontaQueryAdicional(id_usuario, Id_municipio, Estado, Bairro);
        }
    }
}
