/*
 * Loads and checks practical maps. Query methods call static dbMapasPratico methods and convert
 * rows with ParseSingleRowDataTable, which also fetches each row's vehicle through
 * VeiculosControl. Single-result lookups take the first row or return an empty MapasPratico.
 * PopulaValidacoes builds the list of field errors, isValidDelete refuses deletion while student
 * entries exist for the map, and GetByIdEntidadePeriodo delegates to GetByPeriodoSala.
 */
using System;
using System.Collections.Generic;
using System.Data;
using dbCnhSystem;
using BLBase;

namespace blCnhSystem
{
    public class MapasPraticoControl : ControlMaster, blCnhSystem.ICapaMapaControler<MapasPratico>
    {
        // Construtor 
        public MapasPraticoControl()
        {

        }


        public List<MapasPratico> GetMapas()
        {
            List<MapasPratico> _retorno = new List<MapasPratico>();

            DataTable _dt = dbMapasPratico.dbGetMapas();

            for (int i = 0; i < _dt.Rows.Count; i++)
            {
                MapasPratico obj = new MapasPratico();
                obj = (MapasPratico)ParseSingleRowDataTable(_dt.Rows[i]);
                _retorno.Add(obj);
            }

            return _retorno;
        }

        public void AtualizaDataUltimaAlteracao(int id_mapas)
        {
            dbMapasPratico.AtualizaUltimaAlteracao(id_mapas);
        }

        /// <summary>
        /// A Sunday is moved back one day to Saturday and a Saturday forward to Sunday, so the two
        /// weekend days swap before reaching the data layer. Weekdays and dt_new pass through
        /// unchanged.
        /// </summary>
        public void AtualizaSabadoDomingo(int id_veiculos, DateTime dt, DateTime dt_new)
        {
            if (dt.DayOfWeek == DayOfWeek.Sunday)
            {
                dt = dt.AddDays(-1);
            }
            else if (dt.DayOfWeek == DayOfWeek.Saturday)
            {
                dt = dt.AddDays(1);
            }

            dbMapasPratico.dbAtualizaSabadoDomingo(id_veiculos, dt, dt_new);
        }

        /// <summary>
        /// Each row triggers a VeiculosControl.Get call for its vehicle. Unlike the other columns,
        /// id_veiculos is unboxed with a direct int cast, so the column must hold a non-null
        /// integer or the cast throws.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr != null)
            {
                VeiculosControl _veiculoControl = new VeiculosControl("");

                return new MapasPratico()
                {
                    /*ATRIBUTOS*/

                    IDMapasPratico = Util.Util.ParseInt(dr["id_mapas_pratico"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    DataInicio = Util.Util.ParseDateTime(dr["data_inicio"]),
                    DataFim = Util.Util.ParseDateTime(dr["data_fim"]),
                    IDOperadoresCadastro = Util.Util.ParseInt(dr["id_operadores_cadastro"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    DataUltimaAtualizacao = Util.Util.ParseDateTime(dr["data_hora_ultima_alteracao"]),
                    Veiculo = _veiculoControl.Get((int)dr["id_veiculos"]),
                };
            }

            return null;
        }

        public override void SetTipoBean()
        {
            this.TipoBean = typeof(MapasPratico);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbMapasPratico();
        }

        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();

        }

        /// <summary>
        /// Each rule adds entries and none stops early, so one field can collect several messages.
        /// With both dates empty, only the two required errors apply, since MinValue compared with
        /// MinValue passes the range and period checks. With only the start empty, the period check
        /// fires as well.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {

            MapasPratico _mapa = (MapasPratico)obj;
            string dscMensagemObrigatorio = "Campo obrigatório";


            obj.Validacoes = new List<Validacao>();

            if (_mapa.Veiculo == null || _mapa.Veiculo.IDVeiculos == 0)
            {
                obj.Validacoes.Add(new Validacao("veiculo", dscMensagemObrigatorio));
            }

            if (_mapa.DataInicio == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("data_inicio", dscMensagemObrigatorio));
            }

            if (_mapa.DataFim == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("data_fim", dscMensagemObrigatorio));
            }

            if (_mapa.DataFim < _mapa.DataInicio)
            {
                string _retorno = "A data final não pode ser menor que a inicial";
                obj.Validacoes.Add(new Validacao("data_inicio", _retorno));
                obj.Validacoes.Add(new Validacao("data_fim", _retorno));
            }

            //NUNCA PODERÁ SER SUPERIOR A 15 DIAS 
            if (_mapa.DataFim.Subtract(_mapa.DataInicio).Days > 15)
            {
                // Days counts whole days between the dates. A start on day 1 and an end on day 16
                // gives 15 and passes, while an end on day 17 gives 16 and fails. A reversed range
                // gives a negative count, so only the order check above catches it.
                obj.Validacoes.Add(new Validacao("data_inicio", "O período máximo permitido é de 15 dias"));
                obj.Validacoes.Add(new Validacao("data_fim", "O período máximo permitido é de 15 dias"));
            }
        }

        /// <summary>
        /// Deletion is allowed only when GetMapasAlunosByIdMapas finds no student entries for the
        /// map's key. Otherwise the message gets the Impossível excluir header and the method
        /// returns false.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;

            if (new MapasAlunosPraticoControl().GetMapasAlunosByIdMapas(obj.GetPK()).Count > 0 ||
                new MapasAlunosPraticoControl().GetMapasAlunosByIdMapas(obj.GetPK()).Count > 0)
            {
                if (Mensagem == string.Empty) { Mensagem = "Impossível excluir.\r\n"; }
                Mensagem += "Já existem agendamentos no mapa.";
            }


            return (Mensagem == string.Empty);
        }

        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>();
        }

        /// <summary>
        /// Only the first returned row is used. With no rows, the caller gets a new MapasPratico
        /// with key 0 and an empty Veiculo.
        /// </summary>
        public MapasPratico GetByPeriodoSala(int id_veiculos, DateTime data_inicio, DateTime data_fim)
        {
            DataTable _dt = dbMapasPratico.dbGetByPeriodoSala(id_veiculos, data_inicio, data_fim);

            MapasPratico obj = new MapasPratico();

            if (_dt.Rows.Count > 0)
            {
                obj = (MapasPratico)ParseSingleRowDataTable(_dt.Rows[0]);
            }
            return obj;
        }

        public List<MapasPratico> GetByPeriodo(DateTime data_inicio, DateTime data_fim)
        {
            DataTable _dt = dbMapasPratico.dbGetByPeriodo(data_inicio, data_fim);

            List<MapasPratico> _retorno = new List<MapasPratico>();

            foreach (DataRow _dr in _dt.Rows)
            {
                _retorno.Add((MapasPratico)ParseSingleRowDataTable(_dr));
            }

            return _retorno;
        }

        /// <summary>
        /// categoria is forwarded unchanged, and rows are converted as in GetByPeriodo.
        /// </summary>
        public List<MapasPratico> GetByPeriodoCategoria(DateTime data_inicio, DateTime data_fim, string categoria)
        {
            DataTable _dt = dbMapasPratico.dbGetByPeriodoCategoria(data_inicio, data_fim, categoria);

            List<MapasPratico> _retorno = new List<MapasPratico>();

            foreach (DataRow _dr in _dt.Rows)
            {
                _retorno.Add((MapasPratico)ParseSingleRowDataTable(_dr));
            }

            return _retorno;
        }

        #region ICapaControler<MapasPratico> Members

        public MapasPratico GetByIdEntidadePeriodo(int IdEntidade, DateTime DtInicio, DateTime DtFim)
        {
            return this.GetByPeriodoSala(IdEntidade, DtInicio, DtFim);
        }

        #endregion
    }
}
