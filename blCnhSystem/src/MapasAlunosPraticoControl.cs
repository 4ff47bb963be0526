/*
 * Loads student entries of practical maps and turns them into MapasAlunosPratico objects. Each
 * query method calls a static dbMapasAlunosPratico method, gets a DataTable back and passes its
 * rows through ParseSingleRowDataTable, which maps the columns by name. List methods convert every
 * row, single-object methods keep one row or fall back to an empty object, and the counting
 * methods read a summed column. Writes go through dbAcertaIndicesMapasAulas and an instance
 * dbDelete, while the ControlMaster overrides set the bean type and data object and leave
 * validation and reactivation checks empty.
 */
using System;
using System.Collections.Generic;
using BLBase;
using System.Data;
using dbCnhSystem;
using Util;

namespace blCnhSystem
{
    public class MapasAlunosPraticoControl : ControlMaster
    {
        public MapasAlunosPraticoControl()
        {

        }

        /// <summary>
        /// Builds one object per row, in the order the data layer returns them; an empty table
        /// gives an empty list, not null.
        /// </summary>
        public List<MapasAlunosPratico> GetMapasAlunos()
        {
            List<MapasAlunosPratico> _retorno = new List<MapasAlunosPratico>();

            DataTable _dt = dbMapasAlunosPratico.dbGetMapasAlunos();

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                MapasAlunosPratico obj = new MapasAlunosPratico();
                obj = (MapasAlunosPratico)ParseSingleRowDataTable(_dt.Rows[i]);
                _retorno.Add(obj);
            }

            return _retorno;
        }

        public List<MapasAlunosPratico> GetMapasAlunosByIdMapasAulas(int id_mapas_aulas)
        {
            List<MapasAlunosPratico> _retorno = new List<MapasAlunosPratico>();

            DataTable _dt = dbMapasAlunosPratico.dbGetMapasAlunosByIdMapasAulas(id_mapas_aulas);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                MapasAlunosPratico obj = new MapasAlunosPratico();
                obj = (MapasAlunosPratico)ParseSingleRowDataTable(_dt.Rows[i]);
                _retorno.Add(obj);
            }

            return _retorno;
        }

        /// <summary>
        /// Returns true when the data layer call completes and false when it throws. The exception
        /// is swallowed, so callers learn only success or failure, not the cause. The id array is
        /// passed on unchanged, order included.
        /// </summary>
        public bool AcertaIndicesMapasAulas(int[] IdsMapasPraticos)
        {
            try
            {

                dbMapasAlunosPratico.dbAcertaIndicesMapasAulas(IdsMapasPraticos);
                return true;
            }
            catch { return false; }
        }

        public List<MapasAlunosPratico> GetMapasAlunosByIdMapas(int id_mapas)
        {
            List<MapasAlunosPratico> _retorno = new List<MapasAlunosPratico>();

            DataTable _dt = dbMapasAlunosPratico.dbGetMapasAlunosByIdMapas(id_mapas);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                MapasAlunosPratico obj = new MapasAlunosPratico();
                obj = (MapasAlunosPratico)ParseSingleRowDataTable(_dt.Rows[i]);
                _retorno.Add(obj);
            }

            return _retorno;
        }

        /// <summary>
        /// If the query returns several rows, the loop keeps the last one. With no rows the caller
        /// gets a new MapasAlunosPratico with default values rather than null. All three ids go to
        /// dbGetByMapaAulaCliente.
        /// </summary>
        public MapasAlunosPratico GetByMapaAulaClienteUsuario(int id_mapa_aula, int id_cliente, int id_usuario)
        {
            MapasAlunosPratico _retorno = new MapasAlunosPratico();

            DataTable _dt = dbMapasAlunosPratico.dbGetByMapaAulaCliente(id_mapa_aula, id_cliente, id_usuario);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _retorno = (MapasAlunosPratico)ParseSingleRowDataTable(_dt.Rows[i]);
            }

            return _retorno;
        }




        /// <summary>
        /// Maps one row by column name, so every column read here must exist in the result or the
        /// DataRow indexer throws. Faltou is true only when the faltou character, uppercased,
        /// equals S: s or S give true, and N or any other character give false. A null row yields
        /// null.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
                return new MapasAlunosPratico()
                {
                    /*ATRIBUTOS*/

                    IDMapasAlunosPratico = Util.Util.ParseInt(dr["id_mapas_alunos_pratico"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDMapasPratico = Util.Util.ParseInt(dr["id_mapas_pratico"]),
                    IDMapasAulasPratico = Util.Util.ParseInt(dr["id_mapas_aulas_pratico"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    IDOperadores = Util.Util.ParseInt(dr["id_operadores"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDProcessosMatriculas = Util.Util.ParseInt(dr["id_processos_matriculas"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]),
                    Faltou = (Util.Util.ParseChar(dr["faltou"]).ToString().ToUpper() == "S"),
                    NumValeAula = Util.Util.ParseInt(dr["num_vale_aula"]),
                };

            return null;
        }

        /// <summary>
        /// Unlike the query methods, deletion goes through a new dbMapasAlunosPratico instance, and
        /// the three ids are forwarded in the order received.
        /// </summary>
        public void Delete(int id_mapa, int id_mapas_aula, int id_aluno)
        {

            dbMapasAlunosPratico dbmap = new dbMapasAlunosPratico();

            dbmap.dbDelete(id_mapa, id_mapas_aula, id_aluno);
        }

        public override void SetTipoBean()
        {
            TipoBean = typeof(MapasAlunosPratico);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbMapasAlunosPratico();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();

        }

        /// <summary>
        /// Replaces the list with an empty one, so objects of this type carry no field validation
        /// rules.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }
        /// <summary>
        /// Deletion is always allowed and the message is left empty.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            return true;
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }



        /// <summary>
        /// Both ids go to the data layer in one call, and every returned row is converted the same
        /// way as in GetMapasAlunos.
        /// </summary>
        public List<MapasAlunosPratico> GetMapasAlunosPraticoComAulaAberta(int id_mapas_aulas, int id_aulas)
        {
            List<MapasAlunosPratico> _retorno = new List<MapasAlunosPratico>();

            DataTable _dt = dbMapasAlunosPratico.dbGetMapasAlunosPraticoComAulaAberta(id_mapas_aulas, id_aulas);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                MapasAlunosPratico obj = new MapasAlunosPratico();
                obj = (MapasAlunosPratico)ParseSingleRowDataTable(_dt.Rows[i]);
                _retorno.Add(obj);
            }

            return _retorno;
        }

        /// <summary>
        /// Returns the soma column of the last returned row, or 0 when no row comes back.
        /// IdMapaExcluir defaults to 0 and, like Simulador, is forwarded to the query as is. The
        /// two counting methods below follow the same pattern with a date parameter.
        /// </summary>
        public int GetNumeroAulasByClienteUsuario(int id_cliente, int id_usuario, int IdProcsso, String Simulador, int IdMapaExcluir = 0)
        {
            int _retorno = 0;

            DataTable _dt = dbMapasAlunosPratico.dbGetNumeroAulasByClienteUsuario(id_cliente, id_usuario, IdProcsso, Simulador, IdMapaExcluir);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _retorno = Util.Util.ParseInt(_dt.Rows[i]["soma"]);
            }

            return _retorno;
        }

        public int GetNumeroAulasByClienteProcessoUsuarioData(int id_cliente, int id_usuario, int IdProcsso, DateTime Data, int IdMapaExcluir = 0)
        {
            int _retorno = 0;

            DataTable _dt = dbMapasAlunosPratico.dbGetNumeroAulasByClienteProcessoUsuarioData(id_cliente, id_usuario, IdProcsso, Data, IdMapaExcluir);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _retorno = Util.Util.ParseInt(_dt.Rows[i]["soma"]);
            }

            return _retorno;
        }

        public int GetNumeroAulasByClienteUsuarioData(int id_cliente, int id_usuario, DateTime dataAula, int IdMapaExcluir = 0)
        {
            int _retorno = 0;

            DataTable _dt = dbMapasAlunosPratico.dbGetNumeroAulasByClienteUsuarioData(id_cliente, id_usuario, dataAula, IdMapaExcluir);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                _retorno = Util.Util.ParseInt(_dt.Rows[i]["soma"]);
            }

            return _retorno;
        }

        /// <summary>
        /// Only the first row is parsed. Extra rows are ignored, and no rows give a freshly
        /// constructed object instead of null.
        /// </summary>
        public MapasAlunosPratico GetMapasAlunosByNumValeAula(int NumValeAula)
        {
            List<MapasAlunosPratico> _retorno = new List<MapasAlunosPratico>();

            DataTable _dt = dbMapasAlunosPratico.dbGetMapasAlunosByNumValeAula(NumValeAula);

            MapasAlunosPratico obj = new MapasAlunosPratico();

            if (_dt.Rows.Count > 0)
            {
                obj = (MapasAlunosPratico)ParseSingleRowDataTable(_dt.Rows[0]);
            }

            return obj;
        }

        /// <summary>
        /// The whole id array goes to the data layer in a single call. The list follows the row
        /// order of the returned table.
        /// </summary>
        public List<MapasAlunosPratico> GetMapasAlunosPraticoByIds(int[] ids)
        {
            List<MapasAlunosPratico> _retorno = new List<MapasAlunosPratico>();

            DataTable _dt = dbMapasAlunosPratico.dbGetMapasAlunosPraticoByIds(ids);

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                MapasAlunosPratico obj = new MapasAlunosPratico();
                obj = (MapasAlunosPratico)ParseSingleRowDataTable(_dt.Rows[i]);
                _retorno.Add(obj);
            }

            return _retorno;
        }


    }
}
