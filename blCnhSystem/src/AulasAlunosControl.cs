/*
 * Loads, counts, updates and deletes AulasAlunos records through dbAulasAlunos. Bean queries get a
 * DataTable from a static dbAulasAlunos call and turn each row into a bean with
 * ParseSingleRowDataTable. Report-style queries hand the DataTable back as is, and count methods
 * read the first cell of the first row. Writes go through the inherited write, which this class
 * overrides to fill Periodo from the opening time via GetPeriodoByDataHoraAbertura.
 * AtualizaIdProcesso carries a process id onto each item's row and its linked theory and practical
 * map rows.
 */
using System;
using System.Collections.Generic;
using BLBase;
using dbCnhSystem;
using System.Data;
using System.ComponentModel;

namespace blCnhSystem
{
    public class AulasAlunosControl : ControlMaster
    {
        public AulasAlunosControl()
            : base()
        {
        }

        /// <summary>
        /// Stamps IdProcesso on each given item's own row by its key, then on the linked theory and
        /// practical map rows. A link id of 0 or below is skipped, so an item with no map link
        /// updates only its own row. Each update is a separate call, one to three per item.
        /// </summary>
        public void AtualizaIdProcesso(int IdProcesso, BindingList<AulasAlunos> AulasAlunos)
        {
            foreach (var AA in AulasAlunos)
            {
                dbAulasAlunos.dbAtualizaIdProcesso(IdProcesso, AA.GetPK());

                if (AA.IDMapasAlunos > 0)
                {
                    dbMapasAlunos.dbAtualizaIdProcesso(IdProcesso, AA.IDMapasAlunos);
                }
                if (AA.IDMapasAlunosPratico > 0)
                {
                    dbMapasAlunosPratico.dbAtualizaIdProcesso(IdProcesso, AA.IDMapasAlunosPratico);
                }
            }
        }

        /// <summary>
        /// Each list method here runs one dbAulasAlunos query and maps every row with
        /// ParseSingleRowDataTable; an empty result gives an empty list, never null.
        /// </summary>
        public List<AulasAlunos> GetAulasAlunos()
        {
            List<AulasAlunos> lista = new List<AulasAlunos>();
            DataTable dtb = dbAulasAlunos.dbGetAulasAlunos();

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                AulasAlunos bean = new AulasAlunos();
                bean = (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        public List<AulasAlunos> GetAulasAlunosByIdProcesso(int IdProcesso)
        {
            List<AulasAlunos> lista = new List<AulasAlunos>();
            DataTable dtb = dbAulasAlunos.dbGetAulasAlunosByIdProcessos(IdProcesso);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                AulasAlunos bean = new AulasAlunos();
                bean = (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        public List<AulasAlunos> GetAulasAlunosLiberadasByIdClientesTp(int IdClientes, string Tp)
        {
            List<AulasAlunos> lista = new List<AulasAlunos>();
            DataTable dtb = dbAulasAlunos.dbGetAulasAlunosLivreByIdClientesTp(IdClientes, Tp);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                AulasAlunos bean = new AulasAlunos();
                bean = (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        public List<AulasAlunos> GetAulasAlunosByIDMapasAlunos(int id)
        {
            List<AulasAlunos> lista = new List<AulasAlunos>();
            DataTable dtb = dbAulasAlunos.dbGetByIDMapaAlunos(id);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                AulasAlunos bean = new AulasAlunos();
                bean = (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        public List<AulasAlunos> GetAulasAlunosByIDMapasAlunosPratico(int id)
        {
            List<AulasAlunos> lista = new List<AulasAlunos>();
            DataTable dtb = dbAulasAlunos.dbGetByIDMapaAlunosPratico(id);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                AulasAlunos bean = new AulasAlunos();
                bean = (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        public List<AulasAlunos> GetAulasAlunosByIdServico(int IdServico)
        {
            List<AulasAlunos> lista = new List<AulasAlunos>();
            DataTable dtb = dbAulasAlunos.dbGetByIdServico(IdServico);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                AulasAlunos bean = new AulasAlunos();
                bean = (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }


        /// <summary>
        /// Takes the first row returned for the lesson id and drops the rest. The query must return
        /// at least one row, since Rows[0] on an empty table throws IndexOutOfRangeException.
        /// GetAulasAlunosByIdAulasList returns all rows instead.
        /// </summary>
        public AulasAlunos GetAulasAlunosByIdAulas(int id)
        {
            DataTable dtb = dbAulasAlunos.dbGetByIDAulas(id);
            AulasAlunos objBean = new AulasAlunos();

            return (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[0]);
        }

        public List<AulasAlunos> GetAulasAlunosByIdAulasList(int id)
        {
            List<AulasAlunos> lista = new List<AulasAlunos>();
            DataTable dtb = dbAulasAlunos.dbGetByIDAulas(id);

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                AulasAlunos bean = new AulasAlunos();
                bean = (AulasAlunos)ParseSingleRowDataTable(dtb.Rows[i]);

                lista.Add(bean);
            }

            return lista;
        }

        /// <summary>
        /// Reads the first cell of the first row as the count. The cell's text is parsed, so a
        /// DBNull cell (whose text is empty) or a value such as "3.0" fails TryParse and yields 0,
        /// while "3" yields 3. The query must return at least one row.
        /// </summary>
        public int QuantidadeAulasByIdClientes_IdProcessos(int id_clientes, int id_processos)
        {
            DataTable dtb = dbAulasAlunos.dbQuantidadeAulasByIdClientes_IdProcessos(id_clientes, id_processos);

            int qtd = 0;

            if (int.TryParse(dtb.Rows[0][0].ToString(), out qtd))
            {
                return qtd;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same first-cell parsing as QuantidadeAulasByIdClientes_IdProcessos, with Categoria
        /// passed through to the query unchanged.
        /// </summary>
        public int TotalAulasByIdClientes(int id_clientes, string Categoria)
        {
            DataTable dtb = dbAulasAlunos.dbTotalAulasByIdClientes(id_clientes, Categoria);

            int qtd = 0;

            if (int.TryParse(dtb.Rows[0][0].ToString(), out qtd))
            {
                return qtd;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same first-cell parsing; a null or unparsable count gives 0.
        /// </summary>
        public int TotalAulasNaoRealizadasByIdClientes(int id_clientes, string Categoria)
        {
            DataTable dtb = dbAulasAlunos.dbTotalAulasNaoRealizadasByIdClientes(id_clientes, Categoria);

            int qtd = 0;

            if (int.TryParse(dtb.Rows[0][0].ToString(), out qtd))
            {
                return qtd;
            }
            else
            {
                return 0;
            }
        }

        #region busBase methods

        /// <summary>
        /// Maps one row to a new AulasAlunos by column name. Every listed column must exist in the
        /// row's table or the indexer throws ArgumentException, so each query feeding this method
        /// must select all of them. The categoria column fills CategoriaVeiculo, and a null row
        /// gives null.
        /// </summary>
        public override BLBase.busMaster ParseSingleRowDataTable(System.Data.DataRow dr)
        {
            if (dr != null)
            {
                return new AulasAlunos
                {
                    IDAulasAlunos = Util.Util.ParseInt(dr["id_aulas_alunos"]),
                    IDAulas = Util.Util.ParseInt(dr["id_aulas"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    Tipo = Util.Util.ParseChar(dr["tipo"]),
                    IDDisciplinas = Util.Util.ParseInt(dr["id_disciplinas"]),
                    IDMaterias = Util.Util.ParseInt(dr["id_materias"]),
                    IDVeiculos = Util.Util.ParseInt(dr["id_veiculos"]),
                    Placa = Util.Util.ParseString(dr["placa"]),
                    IDProcessos = Util.Util.ParseInt(dr["id_processos"]),
                    IDServicos = Util.Util.ParseInt(dr["id_servicos"]),
                    IDMapasAlunos = Util.Util.ParseInt(dr["id_mapas_alunos"]),
                    DataHoraAbertura = Util.Util.ParseDateTime(dr["data_hora_abertura"]),
                    BiometriaAbertura = Util.Util.ParseString(dr["biometria_abertura"]),
                    DataHoraFechamento = Util.Util.ParseDateTime(dr["data_hora_fechamento"]),
                    BiometriaFechamento = Util.Util.ParseString(dr["biometria_fechamento"]),
                    DataHoraEnvio = Util.Util.ParseDateTime(dr["data_hora_envio"]),
                    DataHoraSincronizacao = Util.Util.ParseDateTime(dr["data_hora_sincronizacao"]),
                    IDSalas = Util.Util.ParseInt(dr["id_salas"]),
                    IDMapasAlunosPratico = Util.Util.ParseInt(dr["id_mapas_alunos_pratico"]),
                    QtdAulas = Util.Util.ParseInt(dr["qtd_aulas"]),
                    Periodo = Util.Util.ParseString(dr["periodo"]),
                    Descricao = Util.Util.ParseString(dr["descricao"]),
                    CategoriaVeiculo = Util.Util.ParseString(dr["categoria"]),
                    Simulador = Util.Util.ParseString(dr["simulador"])
                };
            }
            return null;
        }

        /// <summary>
        /// These hooks tie the inherited operations to the AulasAlunos bean type and a
        /// dbAulasAlunos instance.
        /// </summary>
        public override void SetTipoBean()
        {
            TipoBean = typeof(AulasAlunos);
        }

        public override void SetTipoObjDB()
        {
            objDB = new dbAulasAlunos();
        }

        /// <summary>
        /// No validation rules are registered: the list is replaced with an empty one, and deletes
        /// are always allowed with an empty message.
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
        /// Returns a new empty list on each call, so no reactivation checks run.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            List<VerificacacaoReativacao> lista = new List<VerificacacaoReativacao>();
            return lista;
        }
        #endregion

        /// <summary>
        /// Looks up the TEMPO_AULA_TEORICA parameter for the user in
        /// MenuBase.VariaveisSistema.IdUsuarios and parses its Valor with Util.Util.ParseInt. That
        /// number is passed to the per-module query along with the process id.
        /// </summary>
        public DataTable GetAulasAlunosPorModuloByIdProcesso(int id_processo)
        {
            ParametrosControl cParametros = new ParametrosControl();
            Parametros tempo_aula = cParametros.GetByChave("TEMPO_AULA_TEORICA", MenuBase.VariaveisSistema.IdUsuarios);
            int tempo = Util.Util.ParseInt(tempo_aula.Valor);

            return dbAulasAlunos.dbGetAulasAlunosPorModuloByIdProcesso(id_processo, tempo);
        }

        public DataTable GetClientesByIdMapaAula(int id_mapa_aula)
        {
            return dbAulasAlunos.dbGetClientesByIdMapaAula(id_mapa_aula);
        }

        public DataTable GetTodasAulasByCliente(int id_cliente)
        {
            return dbAulasAlunos.dbGetTodasAulas(id_cliente);
        }

        public DataTable GetAulasPraticaByIdClientes(int id_cliente)
        {
            return dbAulasAlunos.dbGetAulasPraticaByIdClientes(id_cliente);
        }

        public DataTable GetAulasByIdClientes(int id_cliente)
        {
            return dbAulasAlunos.dbGetAulasTeoricaByIdClientes(id_cliente);
        }
        /// <summary>
        /// Deletes through a new dbAulasAlunos instance by id alone, without loading the bean or
        /// calling isValidDelete.
        /// </summary>
        public void Delete(int id_aulas_alunos)
        {
            dbAulasAlunos db = new dbAulasAlunos();
            db.dbDelete(id_aulas_alunos);
        }

        /// <summary>
        /// Fills Periodo from the opening time before the inherited write runs, but only when
        /// Periodo equals String.Empty; a null Periodo is left as is. When no period window is
        /// found, the lookup returns an empty string and the bean is written with Periodo still
        /// empty.
        /// </summary>
        public override int write(busMaster obj)
        {
            AulasAlunos bean = (AulasAlunos)obj;
            if (bean.Periodo == String.Empty)
            {
                bean.Periodo = GetPeriodoByDataHoraAbertura(bean.DataHoraAbertura);
            }
            return base.write(obj);
        }

        public void AtualizarPeriodos()
        {
            dbAulasAlunos db = new dbAulasAlunos();
            db.dbAtualizarPeriodos();
        }

        /// <summary>
        /// Classifies an opening time against the single window returned for that date: "N" inside
        /// it, "D" outside it, and an empty string when the query returns no rows.
        /// </summary>
        private string GetPeriodoByDataHoraAbertura(DateTime data_hora_abertura)
        {
            DataTable dtb = dbAulasAlunos.dbGetPeriodoByDataHoraAbertura(data_hora_abertura);

            // Both ends start at midnight of the opening's date and take only the hour and minute
            // of the stored values, so their dates and seconds are ignored. Example: an opening at
            // 20:30 on the 3rd with stored 18:00 and 23:00 gives a window from 18:00 to 23:00 on
            // the 3rd, and the result is "N".
            DateTime horaInicial = data_hora_abertura.Date;
            DateTime horaFinal = data_hora_abertura.Date;

            if (dtb.Rows.Count > 0)
            {
                horaInicial = horaInicial.AddHours((double)(Util.Util.ParseDateTime(dtb.Rows[0][0])).Hour);
                horaInicial = horaInicial.AddMinutes((double)(Util.Util.ParseDateTime(dtb.Rows[0][0])).Minute);

                horaFinal = horaFinal.AddHours((double)(Util.Util.ParseDateTime(dtb.Rows[0][1])).Hour);
                horaFinal = horaFinal.AddMinutes((double)(Util.Util.ParseDateTime(dtb.Rows[0][1])).Minute);

                // A window that crosses midnight ends "before" it starts on the same date. An
                // opening up to the end time belongs to the window that started the day before;
                // otherwise the end moves to the next day. Example: 18:00 to 02:00 on the 10th
                // becomes 18:00 on the 10th to 02:00 on the 11th.
                if (horaFinal < horaInicial)
                {
                    if (data_hora_abertura <= horaFinal)
                        horaInicial = horaInicial.AddDays(-1);
                    else
                        horaFinal = horaFinal.AddDays(1);
                }

                // Both ends are inclusive. An opening at 01:00 on the 11th is compared against a
                // window starting at 18:00 on the 10th, so it comes back as "N".
                if (data_hora_abertura >= horaInicial
                    && data_hora_abertura <= horaFinal)
                {
                    return "N";
                }
                else
                {
                    // Example: an opening at 10:00 against an 18:00 to 23:00 window falls before
                    // the start and gives "D".
                    return "D";
                }
            }
            // Reached only when the query returned no rows.
            return "";
        }
    }
}
