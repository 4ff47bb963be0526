/*
 * Turns client rows from the data layer into Clientes objects and lists, validates a client before
 * it is saved or deleted, and saves a client together with its contact lists. Most list readers
 * run the same loop: a dbClientes query returns a DataTable, and each row is mapped through
 * ParseSingleRowDataTable. Several queries and checks also read the session user,
 * MenuBase.VariaveisSistema.IdUsuarios, and keys from ParametrosControl. The write override saves
 * the client first and then uses the returned id to sync the child contact rows.
 */
using BLBase;
using CsLibImag;
using dbCnhSystem;
using MenuBase;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Util;
using static Util.Util;

namespace blCnhSystem {
    public class ClientesControl : ControlMaster {
        /// <summary>
        /// Data object used by the instance queries here; it is a separate instance from the objDB
        /// that SetTipoObjDB gives the base class.
        /// </summary>
        private dbClientes db = new dbClientes();

        public List<Clientes> GetClientes() {
            List<Clientes> List = new List<Clientes>();

            // Every row must carry all the columns ParseSingleRowDataTable reads, because the
            // DataRow indexer throws ArgumentException for an unknown column name.
            DataTable dt = db.dbGetClientes();

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }


        public List<Clientes> GetClientes(int idUsuarios) {
            List<Clientes> List = new List<Clientes>();

            DataTable dt = db.dbGetClientes(idUsuarios);

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }
        /// <summary>
        /// Returns the unfiltered client table wrapped in a new DataSet, so callers can bind to it
        /// by table name.
        /// </summary>
        public DataSet GetClientesDs() {
            DataSet Ds = new DataSet();

            DataTable dt = db.dbGetClientes();
            // The table is renamed before Add, so its only name inside the DataSet is
            // clientes_tbl.
            dt.TableName = "clientes_tbl";
            Ds.Tables.Add(dt);
            return Ds;
        }

        /// <summary>
        /// Only id_mapa_aula drives the query. Each id_clientes value is unboxed with a direct
        /// (int) cast, so the column must hold an int and must not be DBNull.
        /// </summary>
        public List<int> GetIdClientesMapa(int id_mapa, int id_mapa_aula) {
            List<int> l = new List<int>();

            DataTable dt = dbClientes.dbGetByMapaAula(id_mapa_aula);
            for (int i = 0; i < dt.Rows.Count; i++) {
                l.Add((int)dt.Rows[i]["id_clientes"]);
            }
            return l;
        }

        public List<int> GetIdClientesMapaPratico(int id_mapa_pratico, int id_mapa_aula_pratico) {
            List<int> l = new List<int>();

            // Same shape as GetIdClientesMapa, but it uses the practical-lesson query and only
            // id_mapa_aula_pratico.
            DataTable dt = dbClientes.dbGetByMapaAulaPratico(id_mapa_aula_pratico);
            for (int i = 0; i < dt.Rows.Count; i++) {
                l.Add((int)dt.Rows[i]["id_clientes"]);
            }
            return l;
        }

        /// <summary>
        /// Wraps each mapped client in an AlunoParaMapaAula and adds the process id and the absence
        /// flag from the same row. The query must therefore also return id_processos and faltou.
        /// </summary>
        public List<AlunoParaMapaAula> GetClientesByMapaAula(int id_mapa_aula) {
            List<AlunoParaMapaAula> List = new List<AlunoParaMapaAula>();

            DataTable dt = dbClientes.dbGetByMapaAula(id_mapa_aula);

            for (int i = 0; i < dt.Rows.Count; i++) {
                AlunoParaMapaAula bean = new AlunoParaMapaAula((Clientes)ParseSingleRowDataTable(dt.Rows[i]));
                bean.IdProcesso = ParseInt(dt.Rows[i]["id_processos"]);
                // Absence is true for 's' or 'S' after upper-casing; any other character counts as
                // present.
                bean.Faltou = ParseChar(dt.Rows[i]["faltou"]).ToString().ToUpper() == "S" ? true : false;
                List.Add(bean);
            }

            return List;
        }

        public List<AlunoParaMapaAula> GetClientesByMapaAulaPratico(int id_mapa_aula) {
            List<AlunoParaMapaAula> List = new List<AlunoParaMapaAula>();

            DataTable dt = dbClientes.dbGetByMapaAulaPratico(id_mapa_aula);

            for (int i = 0; i < dt.Rows.Count; i++) {
                AlunoParaMapaAula bean = new AlunoParaMapaAula((Clientes)ParseSingleRowDataTable(dt.Rows[i]));
                bean.IdProcesso = ParseInt(dt.Rows[i]["id_processos"]);
                bean.Faltou = ParseChar(dt.Rows[i]["faltou"]).ToString().ToUpper() == "S" ? true : false;
                List.Add(bean);
            }

            return List;
        }

        /// <summary>
        /// A DtIni of DateTime.MinValue means no start was given. The start then becomes 15 days
        /// before the current moment, time of day included. DtFin is passed through unchanged.
        /// </summary>
        public List<Clientes> GetClientes(DateTime DtIni, DateTime DtFin, int id_usuarios) {
            List<Clientes> List = new List<Clientes>();

            if (DtIni == DateTime.MinValue) {
                DtIni = DateTime.Now.Subtract(new TimeSpan(15, 0, 0, 0));
            }

            DataTable dt = dbClientes.dbGetClientes(DtIni, DtFin, id_usuarios);

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }

        /// <summary>
        /// Looks up the photo artefact type in the ID_ARTEFATO_FOTO_CLIENTE parameter and fetches
        /// that client's artefact. It returns null when no row exists; otherwise only the first
        /// row's conteudo is converted to an Image.
        /// </summary>
        public System.Drawing.Image GetFoto(int id_cliente, int id_usuario) {
            dbClientesArtefatos dbCliArte = new dbClientesArtefatos();
            ParametrosControl prmCtrl = new ParametrosControl();
            // The parameter is read for the session user, while the artefact query below uses the
            // id_usuario argument.
            int ID_ARTEFATO_FOTO_CLIENTE = Util.Util.ParseInt(prmCtrl.GetByChave("ID_ARTEFATO_FOTO_CLIENTE", MenuBase.VariaveisSistema.IdUsuarios).Valor);
            DataTable dt = dbCliArte.dbGetByIDTiposDocumentosClientes(ID_ARTEFATO_FOTO_CLIENTE, id_cliente, id_usuario);
            if (dt.Rows.Count == 0) { return null; }
            return CsLibImag.ImgMngr.ParseImage(dt.Rows[0]["conteudo"]);
        }

        /// <summary>
        /// Same flow as GetFoto, but the artefact type comes from the ID_ARTEFATO_BIOMETRIA_CLIENTE
        /// parameter.
        /// </summary>
        public System.Drawing.Image GetBiometria(int id_cliente, int id_usuario) {
            dbClientesArtefatos dbCliArte = new dbClientesArtefatos();
            ParametrosControl prmCtrl = new ParametrosControl();
            int ID_ARTEFATO_FOTO_CLIENTE = Util.Util.ParseInt(prmCtrl.GetByChave("ID_ARTEFATO_BIOMETRIA_CLIENTE", MenuBase.VariaveisSistema.IdUsuarios).Valor);
            DataTable dt = dbCliArte.dbGetByIDTiposDocumentosClientes(ID_ARTEFATO_FOTO_CLIENTE, id_cliente, id_usuario);
            if (dt.Rows.Count == 0) { return null; }
            return CsLibImag.ImgMngr.ParseImage(dt.Rows[0]["conteudo"]);
        }


        /// <summary>
        /// Passes the four filter values through unchanged and adds the session user id. The
        /// filtering itself happens in the data layer.
        /// </summary>
        public List<Clientes> GetClientesFiltrosMapaTeorico(bool CargaHorariaIncompleta, bool ExigeProcesso, bool ExigeContrato, DateTime ProcessosApartirde) {
            List<Clientes> List = new List<Clientes>();

            DataTable dt = db.dbGetClientesFiltroMapaTeorico(CargaHorariaIncompleta, ExigeProcesso, ExigeContrato, ProcessosApartirde, MenuBase.VariaveisSistema.IdUsuarios);

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }

        public List<Clientes> GetClientesFiltrosMapaPratico(bool CargaHorariaIncompleta, bool ExigeProcesso, bool ExigeContrato, DateTime ProcessosApartirde) {
            List<Clientes> List = new List<Clientes>();

            DataTable dt = db.dbGetClientesFiltroMapaPratico(CargaHorariaIncompleta, ExigeProcesso, ExigeContrato, ProcessosApartirde, MenuBase.VariaveisSistema.IdUsuarios);

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }

        /// <summary>
        /// Maps one row to a Clientes, column by column, and returns null for a null row. Column
        /// nascionalidade feeds IDNacionalidade. The two address objects are always created, even
        /// when their columns are empty.
        /// </summary>
        public override busMaster ParseSingleRowDataTable(DataRow dr) {
            if (dr != null) {
                Clientes bean = new Clientes() {
                    IDClientes = Util.Util.ParseInt(dr["id_clientes"]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios"]),
                    Nome = Util.Util.ParseString(dr["nome"]),
                    Apelido = Util.Util.ParseString(dr["apelido"]),
                    Inscricao = Util.Util.ParseString(dr["inscricao"]),
                    Registro = Util.Util.ParseString(dr["registro"]),
                    RegistroOrgao = Util.Util.ParseString(dr["registro_orgao"]),
                    RegistroUf = Util.Util.ParseString(dr["registro_uf"]),
                    RegistroData = Util.Util.ParseDateTime(dr["registro_data"]),
                    Cnh = Util.Util.ParseString(dr["cnh"]),
                    CnhCategoria = Util.Util.ParseString(dr["cnh_categoria"]),
                    CnhVencimento = Util.Util.ParseDateTime(dr["cnh_vencimento"]),
                    Nascimento = Util.Util.ParseDateTime(dr["nascimento"]),
                    IDNacionalidade = Util.Util.ParseInt(dr["nascionalidade"]),
                    Escolaridade = Util.Util.ParseString(dr["escolaridade"]),
                    EstadoCivil = Util.Util.ParseChar(dr["estado_civil"]),
                    UfNaturalidade = Util.Util.ParseString(dr["uf_naturalidade"]),
                    IDMunicipiosNaturalidade = Util.Util.ParseInt(dr["id_municipios_naturalidade"]),
                    IDformasDivulgacao = Util.Util.ParseInt(dr["id_formas_divulgacao"]),
                    Sexo = Util.Util.ParseChar(dr["sexo"]),
                    NomeMae = Util.Util.ParseString(dr["nome_mae"]),
                    NomePai = Util.Util.ParseString(dr["nome_pai"]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao"]),
                    IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao"]),
                    IDOperadoresExclusao = Util.Util.ParseInt(dr["id_operadores_exclusao"]),
                    Biometria = Util.Util.ParseChar(dr["biometria"]),
                    Observacoes = Util.Util.ParseString(dr["observacoes"]),
                    Profissao = Util.Util.ParseString(dr["profissao"]),
                    DataPrimeiraHabilitacao = Util.Util.ParseDateTime(dr["data_primeira_habilitacao"]),
                    NomeResponsavel = Util.Util.ParseString(dr["nome_responsavel"]),
                    CPFResponsavel = Util.Util.ParseString(dr["inscricao_responsavel"]),
                    EmailResponsavel = Util.Util.ParseString(dr["email_responsavel"]),
                    ProfissaoResponsavel = Util.Util.ParseString(dr["profissao_responsavel"]),
                    RegistroResponsavel = Util.Util.ParseString(dr["registro_responsavel"]),
                    DataNascimentoResponsavel = Util.Util.ParseDateTime(dr["data_nascimento_responsavel"]),
                    ResponsavelJuridico = Util.Util.ParseString(dr["responsavel_juridico"]).ToUpper() == "S",
                    EndCompleto = new EnderecoCompleto {
                        Logradouro = Util.Util.ParseString(dr["endereco"]),
                        Numero = Util.Util.ParseString(dr["numero"]),
                        Bairro = Util.Util.ParseString(dr["bairro"]),
                        Complemento = Util.Util.ParseString(dr["complemento"]),
                        Cep = Util.Util.ParseString(dr["cep"]),
                        IDMunicipios = Util.Util.ParseInt(dr["id_municipios"]),
                        Uf = Util.Util.ParseString(dr["uf"])
                    },
                    EnderecoResponsavel = new EnderecoCompleto {
                        Logradouro = Util.Util.ParseString(dr["endereco_responsavel"]),
                        Numero = Util.Util.ParseString(dr["numero_responsavel"]),
                        Bairro = Util.Util.ParseString(dr["bairro_responsavel"]),
                        Complemento = Util.Util.ParseString(dr["complemento_responsavel"]),
                        Cep = Util.Util.ParseString(dr["cep_responsavel"]),
                        IDMunicipios = Util.Util.ParseInt(dr["id_municipios_responsavel"]),
                        Uf = Util.Util.ParseString(dr["uf_responsavel"])
                    },
                };

                return bean;
            }

            return null;
        }

        /// <summary>
        /// Tells ControlMaster which bean type this controller handles.
        /// </summary>
        public override void SetTipoBean() {
            this.TipoBean = typeof(Clientes);
        }

        /// <summary>
        /// Gives the base class its own dbClientes for the generic operations, such as base.write.
        /// </summary>
        public override void SetTipoObjDB() {
            this.objDB = new dbClientes();
        }

        /// <summary>
        /// Never returns null. An id of zero or less, or an id with no row, yields a default
        /// Clientes whose IDClientes stays at its default, so callers tell "not found" apart by
        /// that id.
        /// </summary>
        public Clientes Get(int id) {
            Clientes bean = new Clientes();
            if (id > 0) {
                DataTable dt = db.dbGetByID(id);
                if (dt.Rows.Count > 0) {
                    bean = (Clientes)ParseSingleRowDataTable(dt.Rows[0]);
                }
            }
            return bean;
        }

        /// <summary>
        /// Takes the first matching row when several clients share the CPF. Otherwise it returns a
        /// fresh empty Clientes, which PopulaValidacoes reads as IDClientes 0.
        /// </summary>
        public Clientes GetByCPF(string cpf, bool SomenteAtivos = false) {
            Clientes bean = new Clientes();

            DataTable dt = db.dbGetByCPF(cpf, SomenteAtivos);

            if (dt.Rows.Count != 0)
                return (Clientes)ParseSingleRowDataTable(dt.Rows[0]);

            return new Clientes();
        }

        public Clientes GetByIdMunicipio(int id_municipio, bool SomenteAtivos = false) {
            Clientes bean = new Clientes();

            DataTable dt = db.dbGetByIdMunicipio(id_municipio, SomenteAtivos);

            if (dt.Rows.Count != 0)
                return (Clientes)ParseSingleRowDataTable(dt.Rows[0]);

            return new Clientes();
        }

        /// <summary>
        /// The parameter is object so the method fits the del_GetInativo delegate used in
        /// GetVerificacoesReativacao. A non-string argument makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public List<busMaster> GetByCPFInativos(object cpf) {
            List<busMaster> List = new List<busMaster>();

            DataTable dt = new dbClientes().dbGetByCPFInativos((string)cpf);

            for (int i = 0; i < dt.Rows.Count; i++) {
                busMaster bean = this.ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }
            return List;
        }

        /// <summary>
        /// First match wins; with no match the method returns an empty Clientes, as GetByCPF does.
        /// </summary>
        public Clientes GetByCNH(string cnh) {
            Clientes bean = new Clientes();

            DataTable dt = db.dbGetByCNH(cnh);

            if (dt.Rows.Count != 0)
                return (Clientes)ParseSingleRowDataTable(dt.Rows[0]);

            return new Clientes();
        }

        /// <summary>
        /// Fills the caller's DataSet in place; nothing is returned.
        /// </summary>
        public void DsGetClientesCod(DataSet Ds, int cod) {
            dbClientes.dbdsGetClientes(Ds, cod);
        }

        /// <summary>
        /// Supplies the CPF value that the reactivation check passes to GetByCPFInativos.
        /// </summary>
        public object GetParamsGetCpfInativo(busMaster obj) {
            return ((Clientes)obj).Inscricao;
        }

        /// <summary>
        /// Rebuilds Validacoes from scratch on each call, so earlier results are dropped. Nome, CPF
        /// and the three nullable dates are always checked. Most other required fields count only
        /// when the CAMPOS_OBRIGATORIOS_PROCESSO parameter is exactly "N", compared
        /// case-sensitively.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj) {
            obj.Validacoes = new List<Validacao>();
            Clientes bean = (Clientes)obj;

            string MsgObrigatorio = "Campo obrigatório";
            DateTime DataAtual = Functions.GetDataHoraAtual();
            string CPO = new ParametrosControl().GetByChave("CAMPOS_OBRIGATORIOS_PROCESSO", MenuBase.VariaveisSistema.IdUsuarios).Valor;

            // Obrigatorios
            if (string.IsNullOrEmpty(bean.Nome))
                obj.Validacoes.Add(new Validacao("Nome", MsgObrigatorio));
            // Any parameter value other than "N", including null, turns this check and the similar
            // ones below into no-ops.
            if (string.IsNullOrEmpty(bean.Registro) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("RG", MsgObrigatorio));
            // When the parameter is not "N", a MinValue birth date falls through to the else-if
            // and passes, because MinValue is never after today.
            if (bean.Nascimento == DateTime.MinValue  && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("DataNascimento", MsgObrigatorio));
            else if(bean.Nascimento.Date > DataAtual.Date)
                obj.Validacoes.Add(new Validacao("DataNascimento", "Data inválida."));

            if (string.IsNullOrEmpty(bean.NomeMae) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("NomeMae", MsgObrigatorio));

            if (string.IsNullOrEmpty(bean.EndCompleto.Logradouro) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("Logradouro", MsgObrigatorio));
            if (string.IsNullOrEmpty(bean.EndCompleto.Numero) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("Numero", MsgObrigatorio));
            if (string.IsNullOrEmpty(bean.EndCompleto.Bairro) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("Bairro", MsgObrigatorio));
            if (string.IsNullOrEmpty(bean.EndCompleto.Cep) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("CEP", MsgObrigatorio));
            if (bean.IDNacionalidade == 0 && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("Nacionalidade", MsgObrigatorio));
            // Naturalidade city and UF are only required when IDNacionalidade is 10.
            if (bean.IDNacionalidade == 10 && bean.IDMunicipiosNaturalidade == 0 && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("Naturalidade", MsgObrigatorio));
            if (bean.IDNacionalidade == 10 && string.IsNullOrEmpty(bean.UfNaturalidade) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("UFNaturalidade", MsgObrigatorio));
            if (bean.EndCompleto.IDMunicipios == 0 && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("Municipio", MsgObrigatorio));
            if (string.IsNullOrEmpty(bean.EndCompleto.Uf) && "N".Equals(CPO))
                obj.Validacoes.Add(new Validacao("UF", MsgObrigatorio));

            // The CPF checks run in order: empty, then format, then uniqueness. The database is
            // queried only for a well-formed CPF.
            if (string.IsNullOrEmpty(bean.Inscricao))
                obj.Validacoes.Add(new Validacao("CPF", MsgObrigatorio));
            else if (!Util.Util.ValidaCPF(bean.Inscricao))
                obj.Validacoes.Add(new Validacao("CPF", "CPF inválido"));
            else {
                // GetByCPF runs with SomenteAtivos left false. A match on this same record, where
                // GetPK equals the found id, is not a duplicate, so editing a client keeps its own
                // CPF.
                int CpfExistente = this.GetByCPF(bean.Inscricao).IDClientes;
                if (CpfExistente != 0 && obj.GetPK() != CpfExistente)
                    obj.Validacoes.Add(new Validacao("CPF", "CPF já cadastrado"));
            }

            // A CNH is optional, but when one is filled it must not belong to another client; this
            // check compares against bean.IDClientes.
            if (!string.IsNullOrEmpty(bean.Cnh)) {
                Clientes cnhExistente = GetByCNH(bean.Cnh);
                if (cnhExistente.IDClientes != 0 && cnhExistente.IDClientes != bean.IDClientes)
                    obj.Validacoes.Add(new Validacao("CNH", "CNH já cadastrada"));
            }
            // A null expedition date is an error. A non-null date is compared with Nascimento only
            // when an RG is filled and the date is not MinValue; the nullable comparison is
            // lifted.
            if (!bean.RegistroData.HasValue)
                obj.Validacoes.Add(new Validacao("RegistroData", "Data inválida"));
            else if (!string.IsNullOrEmpty(bean.Registro) && (bean.RegistroData < bean.Nascimento && bean.RegistroData != DateTime.MinValue))
                obj.Validacoes.Add(new Validacao("RegistroData", "A data de expedição precisa ser superior ao nascimento"));

            // These two dates are required to have a value no matter what the parameter says.
            if (!bean.CnhVencimento.HasValue)
                obj.Validacoes.Add(new Validacao("CnhVencimento", "Data inválida"));
            if (!bean.DataPrimeiraHabilitacao.HasValue)
                obj.Validacoes.Add(new Validacao("data_primeira_habilitacao", "Data inválida"));


            // The responsible party's document is validated as a CNPJ when ResponsavelJuridico is
            // set and as a CPF otherwise. The error is only raised for a non-empty value, even
            // though the validator is called first.
            if ((bean.ResponsavelJuridico ? !ValidaCNPJ(bean.CPFResponsavel) : !ValidaCPF(bean.CPFResponsavel)) && !string.IsNullOrEmpty(bean.CPFResponsavel))
                obj.Validacoes.Add(new Validacao("cpf_responsavel", bean.ResponsavelJuridico ? "CNPJ inválido" : "CPF inválido"));
        }

        /// <summary>
        /// Runs every dependency check, so the message lists every blocking reason. The first
        /// reason found sets the header line, and each reason is appended after \r\n. For example,
        /// exams plus processes give "Impossível excluir.", then the exams line, then the processes
        /// line. The method returns true only when no check fired.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem) {
            Mensagem = string.Empty;
            Clientes bean = (Clientes)obj;

            if (new ExamesMarcacaoControl().GetExamesMarcacaoByCliente(bean.IDClientes).Count > 0) {
                if (Mensagem == string.Empty) { Mensagem = "Impossível excluir."; }
                Mensagem += "\r\nEsse aluno já tem exames relacionados.";
            }

            MapasAulasControl mapAulaCtrl = new MapasAulasControl();
            // MinValue for both dates is passed as the open date range.
            if (mapAulaCtrl.GetMapasAulasByIdAlunoDt(bean.IDClientes, DateTime.MinValue, DateTime.MinValue).Count > 0) {
                if (Mensagem == string.Empty) { Mensagem = "Impossível excluir."; }
                Mensagem += "\r\nEsse aluno já tem aulas relacionadas.";
            }

            if (new OrcamentosControl().GetOrcamentosByIdCliente(bean.IDClientes).Count > 0) {
                if (Mensagem == string.Empty) { Mensagem = "Impossivel excluir."; }
                Mensagem += "\r\nEsse aluno possui orçamentos relacionados.";
            }

            if (new ProcessoControl().GetProcessosByClienteDT(obj.GetPK()).Rows.Count > 0) {
                if (Mensagem == string.Empty) { Mensagem = "Impossivel excluir."; }
                Mensagem += "\r\nEsse aluno possui processos relacionados.";
            }

            // Titles are found through the financial agent that has the client's CPF, the session
            // user and type 'C'. With no agent, or an agent id of 0 or less, the titles check is
            // skipped.
            BlModuloFinanceiro.Agentes agente = new BlModuloFinanceiro.AgentesControl().GetByCpnjCpfUsuariosTp(bean.Inscricao,
            MenuBase.VariaveisSistema.IdUsuarios, 'C');

            if (agente != null && agente.IDAGENTES > 0) {
                List<BlModuloFinanceiro.Titulos> titulos = new BlModuloFinanceiro.TitulosControl().GetTitulosByIdAgentes(agente.IDAGENTES);
                if (titulos != null && titulos.Count > 0) {
                    if (Mensagem == string.Empty) { Mensagem = "Impossivel excluir."; }
                    Mensagem += "\r\nEsse aluno possui títulos relacionados.";
                }
            }

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Registers a single reactivation rule: find inactive clients by CPF, with
        /// GetParamsGetCpfInativo supplying the CPF and ConfigReativacaoCliente as its
        /// configuration.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao() {

            return new List<VerificacacaoReativacao>() {
                new VerificacacaoReativacao
                (new del_GetInativo(this.GetByCPFInativos), new del_GetValueGetInativacao(this.GetParamsGetCpfInativo),
                        new blCnhSystemConfigs.ConfigReativacaoCliente())
                };
        }

        public List<Clientes> GetClientesByIdFormasDivulgaca(int id_forma_divulgacao) {
            List<Clientes> List = new List<Clientes>();

            DataTable dt = dbClientes.dbGetClientesByIdFormasDivulgacao(id_forma_divulgacao);

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }


        /// <summary>
        /// Scoped to the session user.
        /// </summary>
        public List<Clientes> GetClientesComContrato() {
            List<Clientes> List = new List<Clientes>();

            DataTable dt = dbClientes.dbGetClientesComContrato(MenuBase.VariaveisSistema.IdUsuarios);

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }

        /// <summary>
        /// Returns the query result unchanged.
        /// </summary>
        public DataTable GetClientesByCelular() {
            List<Clientes> List = new List<Clientes>();

            DataTable dt = dbClientes.dbGetClientesByCelular();
            return dt;
        }

        public DataTable GetVerificaFinanceiro(int idclientes) {
            return dbClientes.dbGetVerificaFinanceiro(idclientes);
        }

        public DataTable GetVerificaPossuiLadv(int idclientes, int idprocessos) {
            return dbClientes.dbGetVerificaPossuiLadv(idclientes, idprocessos);
        }

        /// <summary>
        /// Saves the client through the base class and, only when it returns an id above zero,
        /// syncs both contact collections with the database. Stored contacts missing from the
        /// in-memory list are deleted first. Every in-memory contact then gets the client id and is
        /// written, so a newly inserted client's contacts receive its new key.
        /// </summary>
        public override int write(busMaster obj) {
            ClientesContatosControl ClConCtrl = new ClientesContatosControl();
            ResponsavelContatosControl ConResCtrl = new ResponsavelContatosControl();
            int id = base.write(obj);

            if (id > 0) {
                string Mensagem = string.Empty;
                foreach (var CliContDb in ClConCtrl.GetByIdCliente(id)) {
                    // Matching is by contact id alone. A stored contact whose id no longer appears
                    // in obj.Contatos is removed, and the out message from delete is not examined.
                    if (!((Clientes)obj).Contatos.Any(p => p.IDClientesContatos == CliContDb.IDClientesContatos))
                        ClConCtrl.delete(CliContDb, out Mensagem);
                }

                foreach (var CliCont in ((Clientes)obj).Contatos) {
                    CliCont.IDClientes = id;
                    ClConCtrl.write(CliCont);
                }

                // Responsible-party contacts follow the same delete-then-write order as the client
                // contacts above.
                foreach (var RespContDb in ConResCtrl.GetByIdCliente(id)) {
                    if (!((Clientes)obj).ResponsavelContatos.Any(p => p.IDResponsavelContatos == RespContDb.IDResponsavelContatos))
                        ConResCtrl.delete(RespContDb, out Mensagem);
                }
                foreach (var RespCont in ((Clientes)obj).ResponsavelContatos) {
                    RespCont.IDClientes = id;
                    ConResCtrl.write(RespCont);
                }
            }

            return id;
        }

        /// <summary>
        /// Only the exact, case-sensitive value "Te" selects the theoretical certificate query. Any
        /// other tipo, null included, selects the practical one.
        /// </summary>
        public DataTable GetVerificaCertificado(string tipo, int idClientes) {
            DataTable dt = new DataTable();
            if (tipo == "Te") {
                dt = dbClientes.dbGetVerificaCertificadoTeorico(idClientes);
            }
            else {
                dt = dbClientes.dbGetVerificaCertificadoPratico(idClientes);
            }
            return dt;
        }

        public DataTable GetVerificaTaxaExame(int idClientes, int id_taxa ){
             return dbClientes.dbGetVerificaTaxaExame(idClientes, id_taxa);
        }

        public DataTable GetVerificaParcelasAbertas(int idClientes) {
            return dbClientes.dbGetVerificaParcelasAbertas(idClientes);
        }


        public List<Clientes> GetAlunosSemAprovacaoPratica() {
            List<Clientes> List = new List<Clientes>();

            DataTable dt = dbClientes.dbGetAlunosSemAprovacaoPratica();

            for (int i = 0; i < dt.Rows.Count; i++) {
                Clientes bean = new Clientes();
                bean = (Clientes)ParseSingleRowDataTable(dt.Rows[i]);
                List.Add(bean);
            }

            return List;
        }

    }
}
