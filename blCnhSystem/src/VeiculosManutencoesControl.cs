/*
 * Loads, checks, deletes and validates vehicle maintenance entries through dbVeiculosManutencoes.
 * Each DataRow becomes a VeiculosManutencoes in ParseSingleRowDataTable. GetVeiculosManutencoes
 * and GetByIdVeiculos both go through it. GetGridByIdVeiculos returns the same query's raw table.
 * SetTipoBean and SetTipoObjDB tell ControlMaster which business type and database object to use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using BLBase;
using dbCnhSystem;

namespace blCnhSystem
{
    public class VeiculosManutencoesControl : ControlMaster
    {

        public VeiculosManutencoesControl()
            : base()
        {   

        }

        /// <summary>
        /// Converts every row of the full table, in order. An empty table gives an empty list.
        /// </summary>
        public List<VeiculosManutencoes> GetVeiculosManutencoes()
        {
            List<VeiculosManutencoes> retorno = new List<VeiculosManutencoes>();

            VeiculosManutencoes item;
            DataTable dt = dbVeiculosManutencoes.dbGetVeiculosManutencoes();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new VeiculosManutencoes();
                item = (VeiculosManutencoes)ParseSingleRowDataTable(dt.Rows[i]);

                retorno.Add(item);
            }
            return retorno;
        }

        /// <summary>
        /// True when the query returns at least one row for this vehicle and maintenance pair. The
        /// row contents are ignored.
        /// </summary>
        public bool ExisteManutencaoVeiculo(int idVeiculo, int idManut)
        {
            return dbVeiculosManutencoes.dbExisteManutencaoVeiculo(idVeiculo, idManut).Rows.Count > 0;
        }

        /// <summary>
        /// Runs the same query as GetGridByIdVeiculos but parses each row into a business object.
        /// </summary>
        public List<VeiculosManutencoes> GetByIdVeiculos(int idVeiculo)
        {
            List<VeiculosManutencoes> retorno = new List<VeiculosManutencoes>();

            VeiculosManutencoes item;
            DataTable dt = dbVeiculosManutencoes.dbGetByIDVeiculos(idVeiculo);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                item = new VeiculosManutencoes();
                item = (VeiculosManutencoes)ParseSingleRowDataTable(dt.Rows[i]);

                retorno.Add(item);
            }
            return retorno;
        }

        public DataTable GetGridByIdVeiculos(int idVeiculo)
        {
            return dbVeiculosManutencoes.dbGetByIDVeiculos(idVeiculo);
        }

        /// <summary>
        /// Reads all sixteen columns by name through the Util parsers. A null row gives null, and a
        /// missing column makes the indexer throw.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            if (dr == null) return null;
            return new VeiculosManutencoes
            {
                IDVeiculosManutencoes = Util.Util.ParseInt(dr["id_veiculos_manutencoes"]),
                IDVeiculosManutxItens = Util.Util.ParseInt(dr["id_veiculos_manutxitens"]),
                IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                IDAgentes = Util.Util.ParseInt(dr["id_agentes"]),
                DataCadastro = Util.Util.ParseDateTime(dr["data_cadastro"]),
                DataManutencao = Util.Util.ParseDateTime(dr["data_manutencao"]),
                DataRealizacao = Util.Util.ParseDateTime(dr["data_realizacao"]),
                DataAviso = Util.Util.ParseDateTime(dr["data_aviso"]),
				KmAtual = Util.Util.ParseInt(dr["km_atual"]),
				KmManutencao = Util.Util.ParseInt(dr["km_manutencao"]),
				KmAferido = Util.Util.ParseInt(dr["km_aferido"]),
                Descricao = Util.Util.ParseString(dr["descricao"]),
                Valor = Util.Util.ParseDouble(dr["valor"]),
                PeriodoRealizacao = Util.Util.ParseDouble(dr["periodo_realizacao"]),
                PeriodoTipo = Util.Util.ParseInt(dr["periodo_tipo"]),
                VeiculosManutencoesTipo = Util.Util.ParseInt(dr["Veiculos_Manutencoes_Tipo"]),

            };
        }
        public override void SetTipoBean()
        {
            this.TipoBean = typeof(VeiculosManutencoes);
        }

        public override void SetTipoObjDB()
        {
            this.objDB = new dbVeiculosManutencoes();
        }

        /// <summary>
        /// Deletes directly through a new database object. isValidDelete is not consulted.
        /// </summary>
        public static void DeleteByID(int id_veiculos_manutencoes)
        {
            new dbVeiculosManutencoes().dbDelete(id_veiculos_manutencoes);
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
        /// Builds a fresh list on each call, and every failing rule adds its own entry. For
        /// example, an entry with type 0 and no realization date gets two errors.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            string campoObrigatorio = "Campo obrigatório";
            obj.Validacoes = new List<Validacao>();
            VeiculosManutencoes m = (VeiculosManutencoes)obj;
            
            if (m.VeiculosManutencoesTipo <= 0)
            {
                obj.Validacoes.Add(new Validacao("manutencao", campoObrigatorio));
            }
            
            // DateTime.MinValue is the default for an unset date, so a record whose realization
            // date was never filled fails here.
            if (m.DataRealizacao == DateTime.MinValue)
            {
                obj.Validacoes.Add(new Validacao("datarealizacao", campoObrigatorio));
            }

            if (m.IDAgentes <= 0)
            {
                obj.Validacoes.Add(new Validacao("Agente", campoObrigatorio));
            }

            // An amount of exactly zero is rejected along with negative amounts.
            if (m.Valor <= 0)
            {
                obj.Validacoes.Add(new Validacao("valor", campoObrigatorio));
            }
        }

        /// <summary>
        /// No check runs, so deletion is always reported as valid.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            return Mensagem == string.Empty;
        }
    }
}
