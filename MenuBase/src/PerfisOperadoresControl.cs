/*
 * Loads, validates and writes operator profiles (PerfisOperadores) through dbPerfisOperadores,
 * mapping each DataRow with ParseSingleRowDataTable. Single-record getters return an empty
 * PerfisOperadores instead of null when nothing is found. writeSinc chooses insert or update
 * through the inactive-aware lookup. write appends a trailing 'N' to the object's GetValues before
 * passing them to dbWrite. Deletion is refused while OperadoresControl still lists operators in
 * the group.
 */
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbLayer;
using Mensagens;


namespace MenuBase
{
    public class PerfisOperadoresControl : ControlMaster
    {
        public PerfisOperadores GetGruposOperadoresById(int id_grupos_operadores)
        {
            PerfisOperadores grOper = new PerfisOperadores();

            DataTable dtOper = dbPerfisOperadores.dbGetGruposOperadoresById(id_grupos_operadores);

            if (dtOper.Rows.Count > 0)
            {
                grOper = (PerfisOperadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            }
            return grOper;
        }
        /// <summary>
        /// Same as GetGruposOperadoresById but through the inactive-aware query. writeSinc uses
        /// that query so an excluded profile is updated rather than inserted again.
        /// </summary>
        public PerfisOperadores GetGruposOperadoresByIdInativo(int id_grupos_operadores)
        {
            PerfisOperadores grOper = new PerfisOperadores();

            DataTable dtOper = dbPerfisOperadores.dbGetGruposOperadoresByIdInativo(id_grupos_operadores);

            if (dtOper.Rows.Count > 0)
            {
                grOper = (PerfisOperadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            }
            return grOper;
        }
        public List<PerfisOperadores> GetGruposOperadores(int id_programa) 
        {
            List<PerfisOperadores> list = new List<PerfisOperadores>();

            DataTable dt = dbPerfisOperadores.dbGetGruposOperadores(id_programa);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                PerfisOperadores grOper = new PerfisOperadores();
                grOper = (PerfisOperadores)ParseSingleRowDataTable(dt.Rows[i]);
                list.Add(grOper);
            }
            return list;
        }

        /// <summary>
        /// Returns profiles for synchronization; AtualizaDtSinc can take such a list afterwards to
        /// stamp their sync dates.
        /// </summary>
        public List<PerfisOperadores> GetPerfisOperadoresSinc()
        {
            List<PerfisOperadores> list = new List<PerfisOperadores>();

            DataTable dt = dbPerfisOperadores.dbGetPerfiOperadoresSinc();

            foreach (DataRow dr in dt.Rows)
            {
                PerfisOperadores grOper = new PerfisOperadores();
                grOper = (PerfisOperadores)ParseSingleRowDataTable(dr);
                list.Add(grOper);
            }
            return list;
        }
        /// <summary>
        /// Falls back to an empty profile with id 0 when the user has no default group.
        /// </summary>
        public PerfisOperadores GetGrupoPadraoUsuario(int IdUsuario)
        {
            DataTable dt = dbPerfisOperadores.dbGetGrupoPadraoUsuario(IdUsuario);
            if (dt.Rows.Count > 0)
                return (PerfisOperadores)ParseSingleRowDataTable(dt.Rows[0]);
            return new PerfisOperadores();
        }

        public int writeSinc(PerfisOperadores PerfOper)
        {

            // Verifica se ja é Update
            char OperSQL;
            // A row found here, even an inactive one, selects update ('U'); otherwise the profile
            // is inserted ('I').
            DataTable dt = dbPerfisOperadores.dbGetGruposOperadoresByIdInativo(PerfOper.ID_GRUPOS_OPERADORES);
            if (dt.Rows.Count > 0)
                OperSQL = 'U';
            else
                OperSQL = 'I';

            dbPerfisOperadores db = new dbPerfisOperadores();
            // DESENVOLVEDOR is turned back into a char for the data layer, and the final argument
            // is always 'N'.
            return db.dbWriteSinc(
                                    PerfOper.ID_GRUPOS_OPERADORES,
                                    PerfOper.DESCRICAO,
                                    PerfOper.ID_SISTEMAS,
                                    Util.Util.ParseChar(PerfOper.DESENVOLVEDOR),
                                    OperSQL,
                                    PerfOper.IdUsuario,
                                    'N');
        }



        /// <summary>
        /// Returns 0 without touching the database when isValidExterno(obj) is false. Otherwise it
        /// sends GetValues plus a trailing 'N' to dbWrite and returns dbWrite's result.
        /// </summary>
        public override int write(busMaster obj)
        {
            int retorno = 0;

            if (isValidExterno(obj))
            {
                List<object> lstValues = new List<object>();

                lstValues.AddRange(obj.GetValues());
                // The 'N' goes after IdUsuario, mirroring the final 'N' that writeSinc passes.
                lstValues.Add('N');

                retorno = objDB.dbWrite(lstValues.ToArray());
            }

            return retorno;
        }

        //
        // Sincronismo e parseamento por meio dos Base.
        //

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            PerfisOperadores PerfOper = new PerfisOperadores();
            // A null row yields an empty profile rather than null, unlike OperadoresControl's
            // parser.
            if (dr != null)
            {
                PerfOper.ID_GRUPOS_OPERADORES = Util.Util.ParseInt(dr["ID_GRUPOS_OPERADORES"]);
                PerfOper.DESCRICAO = Util.Util.ParseString(dr["DESCRICAO"]);
                PerfOper.DATA_HORA_EXCLUSAO = Util.Util.ParseDateTime(dr["DATA_HORA_EXCLUSAO"]);
                PerfOper.ID_SISTEMAS = Util.Util.ParseInt(dr["ID_SISTEMAS"]);
                // The developer flag is read from the column DESENVOLVEDORES, in the plural.
                PerfOper.DESENVOLVEDOR = Util.Util.ParseString(dr["DESENVOLVEDORES"]);

                PerfOper.DATA_ULTIMA_ALTERACAO = Util.Util.ParseDateTime(dr["data_ultima_alteracao"]);
                PerfOper.DATA_SINCRONIZACAO = Util.Util.ParseDateTime(dr["data_sincronizacao"]);

                PerfOper.IdUsuario = Util.Util.ParseInt(dr["id_usuarios"]);
                return PerfOper;
            }
            return PerfOper;
        }

        /// <summary>
        /// Records a message through isValidControl for a missing description and for a missing
        /// system, and VerificaValido then gives the result.
        /// </summary>
        public bool isValid(PerfisOperadores Perf)
        {
            isValidControl iv = new isValidControl(3);

            if (Perf.DESCRICAO == string.Empty)
                iv.SetErroInformeA("descrição!");

            if (Perf.ID_SISTEMAS == 0)
                iv.SetErroInformeA("sistema!");

            return iv.VerificaValido();
        }
        /// <summary>
        /// Silent counterpart of isValid: false on an empty description or a zero system id,
        /// without any messages.
        /// </summary>
        public bool isValidExterno(PerfisOperadores Perf)
        {
            bool retorno = true;

            if (Perf.DESCRICAO == string.Empty)            
                retorno = false;
            else
                if (Perf.ID_SISTEMAS == 0)
                    retorno = false;

            return retorno;
        }
        public void AtualizaDtSinc(List<PerfisOperadores> lstEtapas)
        {

            // Each profile gets its own data object, and each call stamps that profile's sync date
            // by id.
            foreach (PerfisOperadores Perfil in lstEtapas)
            {
                dbPerfisOperadores dbPerfil = new dbPerfisOperadores();
                dbPerfil.dbAtualizaDtSinc(Perfil.ID_GRUPOS_OPERADORES);
            }
        }
        public void DsGetPerfiOperadoresIniFin(System.Data.DataSet Ds, int GrIni, int GrFin, bool IncluiInativos)
        {
            // IncluiInativos reaches the data layer as 'S' or 'N', and results fill the given
            // DataSet.
            char opt = IncluiInativos ? 'S' : 'N';
            dbPerfisOperadores.dbdsGetPerfiOperadores(Ds,GrIni,GrFin, opt);
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(MenuBase.PerfisOperadores);
        }
        public override void SetTipoObjDB()
        {
            this.objDB = new dbLayer.dbPerfisOperadores();
        }
        /// <summary>
        /// args must be two ints: the group id, then the user id.
        /// </summary>
        public override busMaster getById(object[] args)
        {
            int id_grupo = (int)args[0];
            int id_usuario = (int)args[1];
            PerfisOperadores grOper = new PerfisOperadores();

            DataTable dtOper = dbPerfisOperadores.dbGetGruposOperadoresById(id_grupo, id_usuario);

            if (dtOper.Rows.Count > 0)
            {
                grOper = (PerfisOperadores)ParseSingleRowDataTable(dtOper.Rows[0]);
            }
            return grOper;
        }

        /// <summary>
        /// Only the description and the user are required here, while isValid and isValidExterno
        /// check the system id instead of the user.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            PerfisOperadores perfil = (PerfisOperadores)obj;
            obj.Validacoes = new List<Validacao>();

            if (string.IsNullOrEmpty(perfil.DESCRICAO))
                obj.Validacoes.Add(new Validacao("descricao", "Campo obrigatório"));

            if (perfil.IdUsuario == 0)
                obj.Validacoes.Add(new Validacao("usuario", "Campo obrigatório"));
        }
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            OperadoresControl Controller = new OperadoresControl();
            // Any operator still linked to the group blocks the delete. The operators are loaded
            // in full through GetOperadoresByIdGrupoOperadores only to count them.
            if (Controller.GetOperadoresByIdGrupoOperadores(obj.GetPK()).Count > 0)
                Mensagem = "Impossível excluir, existem operadores relacionados com esse grupo.";

            return Mensagem == string.Empty;
        }
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }
    }
}
