/*
 * Loads and deletes Aulas records through dbAulas and builds lists of clients tied to a theory or
 * practical map lesson. Bean queries map each DataTable row through ParseSingleRowDataTable, and
 * single lookups by map id return the first row or null. The client methods take only id_clientes
 * from each row, plus id_processos for two of them, and load the full record with
 * ClientesControl.getById. The overridden busBase hooks bind the inherited operations to Aulas and
 * dbAulas and register no validations or reactivation checks.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;

namespace blCnhSystem
{
    public class AulasControl : ControlMaster
    {
        public AulasControl()
            : base()
        {}

        /// <summary>
        /// Each list method here maps every row of one dbAulas query through
        /// ParseSingleRowDataTable and returns an empty list, not null, when no rows come back.
        /// </summary>
        public List<Aulas> GetAulas()
        {
            List<Aulas> lista = new List<Aulas>();
            DataTable dtb = dbAulas.dbGetAulas();

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                Aulas bean = new Aulas();
                bean = (Aulas)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        public List<Aulas> GetAulasByIdServico(int IdServico)
        {
            List<Aulas> lista = new List<Aulas>();
            DataTable dtb = dbAulas.dbGetByIdServico(IdServico);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                Aulas bean = new Aulas();
                bean = (Aulas)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        /// <summary>
        /// Returns the first row as an Aulas, or null when the map lesson has no rows, so callers
        /// must check for null. Other rows are dropped; GetAulasByIdMapaAulasList returns them all.
        /// </summary>
        public Aulas GetAulasByIdMapaAulas(int id)
        {
            DataTable dtb = dbAulas.dbGetByIDMapaAulas(id);
            Aulas bean = new Aulas();
            if (dtb.Rows.Count > 0)
            {
                bean = (Aulas)ParseSingleRowDataTable(dtb.Rows[0]);
            }
            else
            {
                bean = null;
            }
            return bean;
        }

        public List<Aulas> GetAulasByIdMapaAulasList(int id)
        {
            List<Aulas> lista = new List<Aulas>();
            DataTable dtb = dbAulas.dbGetByIDMapaAulas(id);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                Aulas bean = new Aulas();
                bean = (Aulas)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }
        
        /// <summary>
        /// Same first-row-or-null rule as GetAulasByIdMapaAulas, queried by the practical map id.
        /// </summary>
        public Aulas GetAulasByIdMapaAulasPratico(int id)
        {
            DataTable dtb = dbAulas.dbGetByIDMapaAulasPratico(id);
            Aulas bean = new Aulas();
            if (dtb.Rows.Count > 0)
            {
                bean = (Aulas)ParseSingleRowDataTable(dtb.Rows[0]);
            }
            else
            {
                bean = null;
            }
            return bean;
        }

        /// <summary>
        /// Both dates go to dbAulas.dbGetPraticoByPeriodo unchanged; no check is made that DtIni
        /// comes before DtFin.
        /// </summary>
        public List<Aulas> GetAulasPraticoByPeriodo(DateTime DtIni, DateTime DtFin)
        {
            List<Aulas> lista = new List<Aulas>();
            DataTable dtb = dbAulas.dbGetPraticoByPeriodo(DtIni, DtFin);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                Aulas bean = new Aulas();
                bean = (Aulas)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }
        
        public List<Aulas> GetAulasByIdMapaAulasPraticoList(int id)
        {
            List<Aulas> lista = new List<Aulas>();
            DataTable dtb = dbAulas.dbGetByIDMapaAulasPratico(id);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                Aulas bean = new Aulas();
                bean = (Aulas)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }
        
        #region busBase methods

        /// <summary>
        /// Maps one row to a new Aulas by column name. Each listed column must be present in the
        /// row's table or the indexer throws ArgumentException, so every dbAulas query used here
        /// must select the full set, including the three map id columns at the end. A null row
        /// gives null.
        /// </summary>
        public override BLBase.busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new Aulas
                {
                    IDAulas = Util.Util.ParseInt(dr["id_aulas"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDServicos = Util.Util.ParseInt(dr["id_servicos"]),
                    IDMapas = Util.Util.ParseInt(dr["id_mapas"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    Tipo = Util.Util.ParseChar(dr["tipo"]),
                    IDSalas = Util.Util.ParseInt(dr["id_salas"]),
                    IDDisciplinas = Util.Util.ParseInt(dr["id_disciplinas"]),
                    IDMaterias = Util.Util.ParseInt(dr["id_materias"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    Placa = Util.Util.ParseString(dr["placa"]),
                    DataHoraAbertura = Util.Util.ParseDateTime(dr["data_hora_abertura"]),
                    DataHoraFechamento = Util.Util.ParseDateTime(dr["data_hora_fechamento"]),
                    IDColaboradoresInstrutor = Util.Util.ParseInt(dr["id_colaboradores_instrutor"]),
                    BiometriaInstrutorAbertura = Util.Util.ParseString(dr["biometria_instrutor_abertura"]),
                    DataHoraInstrutorAbertura = Util.Util.ParseDateTime(dr["data_hora_instrutor_abertura"]),
                    BiometriaInstrutorFechamento = Util.Util.ParseString(dr["biometria_instrutor_fechamento"]),
                    DataHoraInstrutorFechamento = Util.Util.ParseDateTime(dr["data_hora_instrutor_fechamento"]),
                    IDColaboradoresDiretor = Util.Util.ParseInt(dr["id_colaboradores_diretor"]),
                    BiometriaDiretorAbertura = Util.Util.ParseString(dr["biometria_diretor_abertura"]),
                    DataHoraDiretorAbertura = Util.Util.ParseDateTime(dr["data_hora_diretor_abertura"]),
                    BiometriaDiretorFechamento = Util.Util.ParseString(dr["biometria_diretor_fechamento"]),
                    DataHoraDiretorFechamento = Util.Util.ParseString(dr["data_hora_diretor_fechamento"]),
                    MotivoAusencia = Util.Util.ParseString(dr["motivo_ausencia"]),
                    DataHoraSincronizacao = Util.Util.ParseDateTime(dr["data_hora_sincronizacao"]),
                    DataHoraEnvio = Util.Util.ParseDateTime(dr["data_hora_envio"]),
                    IdMapasPratico = Util.Util.ParseInt(dr["id_mapas_pratico"]),
                    IdMapasAulas = Util.Util.ParseInt(dr["id_mapas_aulas"]),
                    IdMapasAulasPratico = Util.Util.ParseInt(dr["id_mapas_aulas_pratico"])
                };
            }
            return null;
        }

        /// <summary>
        /// These hooks bind the inherited operations to the Aulas bean type and a dbAulas instance.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(Aulas);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbAulas();
        }

        /// <summary>
        /// No validation rules and no delete restrictions: the list is emptied, and isValidDelete
        /// always returns true with an empty message.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
        }

        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = String.Empty;
            return true;
        }

        /// <summary>
        /// A fresh empty list on each call, so reactivation runs no checks.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> lista = new List<VerificacacaoReativacao>();
            return lista;
        }
        #endregion

        /// <summary>
        /// Turns the id_clientes column of each row into a full Clientes by calling getById on a
        /// new ClientesControl, so a result of N rows costs N further lookups. The list keeps the
        /// order of the rows.
        /// </summary>
        public List<Clientes> GetClientesNaoAbriramAulaTeorico(int id_mapas_aulas)
        {
            List<Clientes> lista = new List<Clientes>();
            DataTable dtb = dbAulas.dbGetClientesNaoAbriramAulaTeorico(id_mapas_aulas);

            for (int iCount = 0; iCount < dtb.Rows.Count; iCount++)
            {
                Clientes cliente = (Clientes)new ClientesControl().getById(Util.Util.ParseInt(dtb.Rows[iCount]["id_clientes"]));
                lista.Add(cliente);
            }

            return lista;
        }

        /// <summary>
        /// Same per-row client lookup as GetClientesNaoAbriramAulaTeorico, with no extra fields
        /// set.
        /// </summary>
        public List<Clientes> GetClientesNaoFecharamAulaTeorico(int id_mapas_aulas)
        {
            List<Clientes> lista = new List<Clientes>();
            DataTable dtb = dbAulas.dbGetClientesNaoFecharamAulaTeorico(id_mapas_aulas);

            for (int iCount = 0; iCount < dtb.Rows.Count; iCount++)
            {
                Clientes cliente = (Clientes)new ClientesControl().getById(Util.Util.ParseInt(dtb.Rows[iCount]["id_clientes"]));
                lista.Add(cliente);
            }

            return lista;
        }

        public List<Clientes> GetClientesNaoFecharamAulaPratico(int id_mapas_aulas_pratico)
        {
            List<Clientes> lista = new List<Clientes>();
            DataTable dtb = dbAulas.dbGetClientesNaoFecharamAulaPratico(id_mapas_aulas_pratico);

            for (int iCount = 0; iCount < dtb.Rows.Count; iCount++)
            {
                Clientes cliente = (Clientes)new ClientesControl().getById(Util.Util.ParseInt(dtb.Rows[iCount]["id_clientes"]));
                lista.Add(cliente);
            }

            return lista;
        }

        /// <summary>
        /// Besides loading each client, copies the row's id_processos onto IdProcesso, so this
        /// query must also return that column or the row indexer throws.
        /// </summary>
        public List<Clientes> GetClientesAbriramAulaTeorico(int id_mapas_aulas)
        {
            List<Clientes> lista = new List<Clientes>();
            DataTable dtb = dbAulas.dbGetClientesAbriramAulaTeorico(id_mapas_aulas);

            for (int iCount = 0; iCount < dtb.Rows.Count; iCount++)
            {
                Clientes cliente = (Clientes)new ClientesControl().getById(Util.Util.ParseInt(dtb.Rows[iCount]["id_clientes"]));
                cliente.IdProcesso = Util.Util.ParseInt(dtb.Rows[iCount]["id_processos"]);
                lista.Add(cliente);
            }

            return lista;
        }
        
        /// <summary>
        /// Like GetClientesAbriramAulaTeorico, sets IdProcesso from id_processos on each loaded
        /// client, so the practical query must return that column too.
        /// </summary>
        public List<Clientes> GetClientesNaoAbriramAulaPratico(int id_mapas_aulas_pratico)
        {
            List<Clientes> lista = new List<Clientes>();
            DataTable dtb = dbAulas.dbGetClientesNaoAbriramAulaPratico(id_mapas_aulas_pratico);

            for (int iCount = 0; iCount < dtb.Rows.Count; iCount++)
            {
                Clientes cliente = (Clientes)new ClientesControl().getById(Util.Util.ParseInt(dtb.Rows[iCount]["id_clientes"]));
                cliente.IdProcesso = Util.Util.ParseInt(dtb.Rows[iCount]["id_processos"]);
                lista.Add(cliente);
            }

            return lista;
        }
        
        /// <summary>
        /// Unlike the two methods above, this one does not read id_processos, so IdProcesso on
        /// these clients is whatever getById loaded.
        /// </summary>
        public List<Clientes> GetClientesAbriramAulaPratico(int id_mapas_aulas_pratico)
        {
            List<Clientes> lista = new List<Clientes>();
            DataTable dtb = dbAulas.dbGetClientesAbriramAulaPratico(id_mapas_aulas_pratico);

            for (int iCount = 0; iCount < dtb.Rows.Count; iCount++)
            {
                Clientes cliente = (Clientes)new ClientesControl().getById(Util.Util.ParseInt(dtb.Rows[iCount]["id_clientes"]));
                lista.Add(cliente);
            }

            return lista;
        }

        /// <summary>
        /// Deletes by id through a new dbAulas instance, without loading the bean or calling
        /// isValidDelete.
        /// </summary>
        public void Delete(int id_aulas)
        {
            dbAulas db = new dbAulas();
            db.dbDelete(id_aulas);
        }
    }
}
