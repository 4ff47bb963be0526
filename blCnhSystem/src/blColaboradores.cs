/*
 * Defines the staff member entity (Colaboradores), its controller (ColaboradoresControl) and the
 * staff working-hours entity (ColaboradoresHorarios). The dbColaboradores layer returns
 * DataTables, ParseSingleRowDataTable turns each row into a Colaboradores, and GetValues flattens
 * an object back into a positional array for storage. ParametrosControl values choose which
 * function ids count as theoretical or practical instructors and whether the practical list is
 * narrowed to the logged-in operator. Saving goes through write, which stores the main record
 * first and then syncs the working-hour rows against the database. PopulaValidacoes, isValidDelete
 * and the CPF-based reactivation lookup are the checks the controller supplies around those
 * operations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using BLBase;
using dbCnhSystem;
using System.Drawing.Printing;
using Util;
using Util.Annotations;
using blCnhSystemConfigs;

namespace blCnhSystem
{
    /// <summary>
    /// Staff member record. Its scalar properties map to columns. The contact, working-hour and
    /// vehicle lists are loaded on demand and are not part of GetValues; only the working hours are
    /// persisted here, by ColaboradoresControl.write.
    /// </summary>
    public class Colaboradores : busMaster
    {
        public int IDColaboradores { get; set; }
        public int IDUsuarios { get; set; }
        public int IDOperadores { get; set; }
        public string Nome { get; set; }
        public string Apelido { get; set; }
        public string Inscricao { get; set; }
        public string Registro { get; set; }
        public string Ctps { get; set; }
        public string CtpsSerie { get; set; }
        public string Pis { get; set; }
        public string Cnh { get; set; }
        [IsComparable(false)]
        public string CnhCategoria { get; set; }
        public DateTime CnhVencimento { get; set; }
        public string RegistroInstrutor { get; set; }
        public DateTime? RegistroInstrutorVencimento { get; set; }
        public DateTime DataAdmissao { get; set; }
        /// <summary>
        /// DateTime.MinValue is the "no termination" value in PopulaValidacoes. A null here is
        /// reported as an invalid date instead.
        /// </summary>
        public DateTime? DataRescisao { get; set; }
        /// <summary>
        /// Has no constructor default, so it starts as '\0', which PopulaValidacoes reports as a
        /// required field until it is set.
        /// </summary>
        public char Situacao { get; set; }
        public int IDFuncoes { get; set; }
        public string Telefone { get; set; }
        public string Celular { get; set; }
        [IsComparable(false)]
        public DateTime DataHoraInclusao { get; set; }
        [IsComparable(false)]
        public int IDOperadoresInclusao { get; set; }
        [IsComparable(false)]
        public Image Foto { get; set; }
        [IsComparable(false)]
        public char Biometria { get; set; }
        [IsComparable(false)]
        public string TemplateBiometria { get; set; }
        [IsComparable(false)]
        public EnderecoCompleto EndCompleto { get; set; }

        private List<ColaboradoresContatos> _contatos;
        [IsComparable(false)]
        public List<ColaboradoresContatos> Contatos
        {
            // Loaded lazily by primary key on first read.
            get
            {
                // Once filled, this list is kept even if IDColaboradores changes later. Only the
                // working-hour and vehicle lists below re-check the id.
                if (_contatos == null)
                {
                    _contatos = new ColaboradoresContatosControl().GetByIdColaborador(GetPK());
                }
                return _contatos;
            }
            set
            {
                IDColaboradores = GetPK();
                _contatos = value;
            }
        }
        public string Observacoes { get; set; }

        private List<ColaboradoresHorarios> _HorariosColaboradores;
        /// <summary>
        /// Holds the IDColaboradores value the cached working-hour list was loaded for.
        /// </summary>
        private int _IdColaboradoresHorarios;
        [IsComparable(false)]
        public List<ColaboradoresHorarios> HorariosColaboradores
        {
             get
            {
                 // Reloads when nothing is cached, or when the list came from a nonzero id that
                 // differs from the current one. For example, a list read at id 7 is reloaded
                 // after the id becomes 9. A list read at id 0 is kept after the id becomes 5, so
                 // rows added in memory before the first save are still there when write reads
                 // them.
                 if (_HorariosColaboradores == null || (_IdColaboradoresHorarios != 0 && _IdColaboradoresHorarios != IDColaboradores))
                 {
                     _IdColaboradoresHorarios = IDColaboradores;
                     _HorariosColaboradores = new ColaboradoresHorariosControl().GetColaboradoresHorariosByIdColaboradores(IDColaboradores);
                 }
                 return _HorariosColaboradores;
             }
        }

        private List<ColaboradoresVeiculos> _VeiculosColaboradores;
        private int _IdColaboradoresVeiculos;
        [IsComparable(false)]
        public List<ColaboradoresVeiculos> VeiculosColaboradores
        {
            get
            {
                // Same caching rule as HorariosColaboradores, tracked by _IdColaboradoresVeiculos.
                if (_VeiculosColaboradores == null || (_IdColaboradoresVeiculos != 0 && _IdColaboradoresVeiculos != IDColaboradores))
                {
                    _IdColaboradoresVeiculos = IDColaboradores;
                    _VeiculosColaboradores = new ColaboradoresVeiculosControl().GetColaboradoresVeiculosByIdColaboradores(IDColaboradores);
                }
                return _VeiculosColaboradores;
            }
        } 

        /// <summary>
        /// Strings default to "" and both nullable dates to DateTime.MinValue rather than null, so
        /// a fresh object passes the null-date checks in PopulaValidacoes. Biometria starts at '0'.
        /// </summary>
        public Colaboradores()
        {
            IDColaboradores = 0;
            IDUsuarios = 0;
            IDOperadores = 0;
            Nome = "";
            Apelido = "";
            Inscricao = "";
            Registro = "";
            Ctps = "";
            CtpsSerie= "";
            Pis = "";
            Cnh = "";
            CnhCategoria = "";
            // Created here so the EndCompleto reads in GetValues and PopulaValidacoes always find
            // an object on a new instance.
            EndCompleto = new EnderecoCompleto();
            RegistroInstrutor = "";
            IDFuncoes = 0;
            Telefone= "";
            Celular = "";
            TemplateBiometria = "";
            Biometria = '0';
            Observacoes = "";
            RegistroInstrutorVencimento = DateTime.MinValue;
            DataRescisao = DateTime.MinValue;
            // Left unset here so the Contatos getter loads the stored contacts on first read.
            _contatos = null;
            _HorariosColaboradores = null;
        }

        /// <summary>
        /// Both GetDescription and ToString return Nome, so any display of the object shows the
        /// name.
        /// </summary>
        public override string GetDescription()
        {
            return Nome;
        }

        /// <summary>
        /// An id of 0 is how PopulaValidacoes and isValidDelete recognise an object with no stored
        /// row. GetByCpf also returns such an object when nothing matches.
        /// </summary>
        public override int GetPK()
        {
            return IDColaboradores;
        }

        public override void SetPK(int Valor)
        {
            IDColaboradores = Valor;
        }

        /// <summary>
        /// The array is positional: each value is identified only by its index, so reordering or
        /// inserting entries shifts every later value. The address is flattened between IDFuncoes
        /// and Telefone in the order Logradouro, Numero, Complemento, Bairro, IDMunicipios, Uf,
        /// Cep. Foto is not stored as an Image; it goes through CsLibImag.ImgMngr.ParseByteArrayJpg
        /// with the argument 75.
        /// </summary>
        public override object[] GetValues()
        {
            object[] oa = { IDColaboradores,
                            IDUsuarios,
                            IDOperadores,
                            Nome,
                            Apelido,
                            Inscricao,
                            Registro,
                            Ctps,
                            CtpsSerie,
                            Pis,
                            Cnh,
                            CnhCategoria,
                            CnhVencimento,
                            RegistroInstrutor,
                            RegistroInstrutorVencimento,
                            DataAdmissao,
                            DataRescisao,
                            Situacao,
                            IDFuncoes,
                            EndCompleto.Logradouro,
                            EndCompleto.Numero,
                            EndCompleto.Complemento,
                            EndCompleto.Bairro,
                            EndCompleto.IDMunicipios,
                            EndCompleto.Uf,
                            EndCompleto.Cep,
                            Telefone,
                            Celular,
                            DataHoraInclusao,
                            IDOperadoresInclusao,
                            CsLibImag.ImgMngr.ParseByteArrayJpg(Foto, 75),
                            Biometria,
                            TemplateBiometria,
                            Observacoes};
            return oa;
        }

        public override string ToString()
        {
            return Nome;
        }
    }

    /// <summary>
    /// Controller for Colaboradores. The two constructor options change how rows are parsed, and
    /// the query methods turn DataTables from dbColaboradores into lists.
    /// </summary>
    public class ColaboradoresControl : ControlMaster
    {
        /// <summary>
        /// Appended to every column name in ParseSingleRowDataTable. With "" the plain columns are
        /// read; with a suffix such as "_t", "nome" becomes "nome_t".
        /// </summary>
        private string SulfixoTerceirizado;
        /// <summary>
        /// When false, ParseSingleRowDataTable leaves Foto null instead of converting the "foto"
        /// column.
        /// </summary>
        private bool CarregaFoto;
        /// <summary>
        /// Evaluated each time a controller is constructed, with one parameter lookup per instance.
        /// It is true only when the FILTRARINSTRUTOR value for the current user is exactly "S".
        /// </summary>
        private bool FiltrarIntrutor = new ParametrosControl().GetByChave("FILTRARINSTRUTOR", MenuBase.VariaveisSistema.IdUsuarios).Valor.Equals("S");
        /// <summary>
        /// Set only by GetColaboradoesPraticos and never cleared there, so a match found by one
        /// call stays on this instance for later calls.
        /// </summary>
        private int idColaboradorLogado = 0;

        /// <summary>
        /// With no arguments, rows are read from unsuffixed columns with photos loaded.
        /// </summary>
        public ColaboradoresControl(string SulfixoTerceirizado = "", bool CarregaFoto = true)
        {
            this.SulfixoTerceirizado = SulfixoTerceirizado;
            this.CarregaFoto = CarregaFoto;
        }
        /// <summary>
        /// Uses the static dbColaboradores call, not the objDB instance, and parses every returned
        /// row.
        /// </summary>
        public List<Colaboradores> GetColaboradoes()
        {
            var itens = new List<Colaboradores>();
            DataTable dt = dbColaboradores.dbGetColaboradoes();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var itm = new Colaboradores();
                itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                itens.Add(itm);
            }
            return itens;
        }

        public List<Colaboradores> GetColaboradoesAtivosComCargaHoraria()
        {
             var itens = new List<Colaboradores>();
            // objDB is the dbColaboradores created in SetTipoObjDB; the cast throws if objDB holds
            // any other type.
            DataTable dt = ((dbColaboradores)objDB).dbGetColaboradoesAtivoComCargaHoraria();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var itm = new Colaboradores();
                itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                itens.Add(itm);
            }
            return itens; 
        }

        public List<Colaboradores> GetColaboradoesRegistroAVencer(int Dias)
        {
            var itens = new List<Colaboradores>();
            // Dias goes to the database call unchanged, so the window it selects is decided there.
            DataTable dt = ((dbColaboradores)objDB).dbGetColaboradoesRegistroAVencer(Dias);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var itm = new Colaboradores();
                itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                itens.Add(itm);
            }
            return itens;
        }

        public List<Colaboradores> GetColaboradoesTeoricos()
        {
            var itens = new List<Colaboradores>();
            string stFuncoes = "";
            int idFuncao = 0;
            // The four keys are fetched in one call and then picked out by Chave below.
            var parametrosFuncoes = new ParametrosControl().GetByChaves(new[] {"ID_FUNCAO_INSTRUTOR_TEORICO", "ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO", "ID_FUNCAO_DIRETOR_GERAL", "ID_FUNCAO_DIRETOR_ENSINO" }, MenuBase.VariaveisSistema.IdUsuarios);

            // A key absent from the result falls back to a new Parametros, whose Valor is parsed
            // the same way. A missing or non-numeric value leaves idFuncao at 0, which the next
            // line skips.
            int.TryParse((parametrosFuncoes.FirstOrDefault(p => p.Chave == "ID_FUNCAO_INSTRUTOR_TEORICO") ?? new Parametros()).Valor, out idFuncao);
            // Only the first id is written without a leading comma. For example, values "3",
            // missing, "7", "x" produce "3,7", kept in the fixed key order.
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            int.TryParse((parametrosFuncoes.FirstOrDefault(p => p.Chave == "ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO") ?? new Parametros()).Valor, out idFuncao);
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            int.TryParse((parametrosFuncoes.FirstOrDefault(p => p.Chave == "ID_FUNCAO_DIRETOR_GERAL") ?? new Parametros()).Valor, out idFuncao);
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            int.TryParse((parametrosFuncoes.FirstOrDefault(p => p.Chave == "ID_FUNCAO_DIRETOR_ENSINO") ?? new Parametros()).Valor, out idFuncao);
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            // If none of the four parameters yields a nonzero id, stFuncoes is passed as "".
            DataTable dt = dbColaboradores.dbGetColaboradorTeorico(stFuncoes, MenuBase.VariaveisSistema.IdUsuarios);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var itm = new Colaboradores();
                itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                itens.Add(itm);
            }
            return itens;
        }

        public List<Colaboradores> GetColaboradoesPraticos()
        {
            var itens = new List<Colaboradores>();

            string stFuncoes = "";
            int idFuncao = 0;
            // Same list building as GetColaboradoesTeoricos, but with the practical-instructor key
            // in place of the theoretical one. It uses four separate lookups and no fallback for a
            // missing key.
            int.TryParse(new ParametrosControl().GetByChave("ID_FUNCAO_INSTRUTOR_PRATICO", MenuBase.VariaveisSistema.IdUsuarios).Valor, out idFuncao);
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            int.TryParse(new ParametrosControl().GetByChave("ID_FUNCAO_INSTRUTOR_TEORICO_PRATICO", MenuBase.VariaveisSistema.IdUsuarios).Valor, out idFuncao);
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            int.TryParse(new ParametrosControl().GetByChave("ID_FUNCAO_DIRETOR_GERAL", MenuBase.VariaveisSistema.IdUsuarios).Valor, out idFuncao);
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            int.TryParse(new ParametrosControl().GetByChave("ID_FUNCAO_DIRETOR_ENSINO", MenuBase.VariaveisSistema.IdUsuarios).Valor, out idFuncao);
            if (idFuncao != 0) stFuncoes += stFuncoes.Length > 0 ? "," + idFuncao : idFuncao + "";

            DataTable dt = dbColaboradores.dbGetColaboradorPratico(stFuncoes, MenuBase.VariaveisSistema.IdUsuarios);
            MenuBase.Operadores usuario = new MenuBase.Operadores();
            MenuBase.OperadoresControl OperadorescControl = new MenuBase.OperadoresControl();
            // The logged-in operator is loaded even when FiltrarIntrutor is false; it is only used
            // inside the filter branch.
            usuario = (MenuBase.Operadores)OperadorescControl.getById(MenuBase.VariaveisSistema.idOperador);
           

            // Finds the staff row whose Inscricao equals the operator's INSCRICAO. If several rows
            // match, the last one wins.
            if (FiltrarIntrutor)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var itm = new Colaboradores();
                    itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                    if (usuario.INSCRICAO == itm.Inscricao)
                    {
                        idColaboradorLogado = itm.IDColaboradores;
                    }
                  }
            }

            // With the filter on and a match found, the result holds only that one staff member.
            // Otherwise, including when the filter is on but nothing matched, every row is
            // returned.
            if (FiltrarIntrutor && idColaboradorLogado != 0)
            {        
                    Colaboradores Instrutor = new Colaboradores();
                    // Reloaded through getById rather than reusing the parsed row, so the entry
                    // comes from the by-id query, not from dbGetColaboradorPratico.
                    Instrutor = (Colaboradores)getById(idColaboradorLogado);
                    itens.Add(Instrutor);
            }
            else
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var itm = new Colaboradores();
                    itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                    itens.Add(itm);
                }
            }
           
            return itens;
        }

        public Image GetBiometria(int id_colaborador, int id_usuario)
        {
            var db = new dbColaboradoresArtefatos();
            // The artefact type id comes from a parameter through int.Parse, which throws
            // FormatException when the value is not an integer.
            var idImgBio = int.Parse(new ParametrosControl().GetByChave("ID_ARTEFATO_BIOMETRIA_INSTRUTOR", MenuBase.VariaveisSistema.IdUsuarios).Valor);
            var dt = db.dbGetByIDTiposDocumentosColaboradores(idImgBio, id_colaborador, id_usuario);

            // Returns null when the staff member has no artefact of that type; otherwise only the
            // first row's "conteudo" column is converted.
            if (dt.Rows.Count == 0) return null;

            return CsLibImag.ImgMngr.ParseImage(dt.Rows[0]["conteudo"]);
        }

        public List<busMaster> GetByCpfInativo(Object cpf)
        {
            var itens = new List<busMaster>();
            // cpf is cast to string, so passing any other non-null type throws
            // InvalidCastException.
            DataTable dt = new dbColaboradores().dbGetByCpfInativo((string)cpf);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Items are returned as busMaster so the method group fits the
                // VerificacacaoReativacao constructor in GetVerificacoesReativacao.
                busMaster itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                itens.Add(itm);
            }

            return itens;
        }

        public Colaboradores GetByCpf(Object cpf)
        {
            var itens = new List<busMaster>();
            DataTable dt = new dbColaboradores().dbGetByCpf((string)cpf);
            // Only the first matching row is used. With no match, a new Colaboradores with PK 0 is
            // returned, never null, which PopulaValidacoes relies on.
            if (dt.Rows.Count > 0)
            {
                return (Colaboradores)ParseSingleRowDataTable(dt.Rows[0]);
             }
            return new Colaboradores();
        }

        public DataTable GetColaboradoesDT(string Table, string FieldPK, string[] Fields, int qtdRegistros, string id)
        {
            // Pass-through to dbColaboradores with the same table, key, field list, row count and
            // id.
            return dbColaboradores.dbGetColaboradoesDT(Table, FieldPK, Fields, qtdRegistros, id);
        }

        public override busMaster ParseSingleRowDataTable(DataRow dr)
        {
            // A null row yields null. Every column name below carries SulfixoTerceirizado, and the
            // "endereco" column fills EndCompleto.Logradouro.
            if (dr != null)
            {
                return new Colaboradores()
                {
                    IDColaboradores = Util.Util.ParseInt(dr["id_colaboradores" + SulfixoTerceirizado]),
                    IDUsuarios = Util.Util.ParseInt(dr["id_usuarios" + SulfixoTerceirizado]),
                    IDOperadores = Util.Util.ParseInt(dr["id_operadores" + SulfixoTerceirizado]),
                    Nome = Util.Util.ParseString(dr["nome" + SulfixoTerceirizado]),
                    Apelido = Util.Util.ParseString(dr["apelido" + SulfixoTerceirizado]),
                    Inscricao = Util.Util.ParseString(dr["inscricao" + SulfixoTerceirizado]),
                    Registro = Util.Util.ParseString(dr["registro" + SulfixoTerceirizado]),
                    Ctps = Util.Util.ParseString(dr["ctps" + SulfixoTerceirizado]),
                    CtpsSerie = Util.Util.ParseString(dr["ctps_serie" + SulfixoTerceirizado]),
                    Pis = Util.Util.ParseString(dr["pis" + SulfixoTerceirizado]),
                    Cnh = Util.Util.ParseString(dr["cnh" + SulfixoTerceirizado]),
                    CnhCategoria = Util.Util.ParseString(dr["cnh_categoria" + SulfixoTerceirizado]),
                    CnhVencimento = Util.Util.ParseDateTime(dr["cnh_vencimento" + SulfixoTerceirizado]),
                    RegistroInstrutor = Util.Util.ParseString(dr["registro_instrutor" + SulfixoTerceirizado]),
                    RegistroInstrutorVencimento = Util.Util.ParseDateTime(dr["registro_instrutor_vencimento" + SulfixoTerceirizado]),
                    DataAdmissao = Util.Util.ParseDateTime(dr["data_admissao" + SulfixoTerceirizado]),
                    DataRescisao = Util.Util.ParseDateTime(dr["data_rescisao" + SulfixoTerceirizado]),
                    Situacao = Util.Util.ParseChar(dr["situacao" + SulfixoTerceirizado]),
                    IDFuncoes = Util.Util.ParseInt(dr["id_funcoes" + SulfixoTerceirizado]),
                    Telefone = Util.Util.ParseString(dr["telefone" + SulfixoTerceirizado]),
                    Celular = Util.Util.ParseString(dr["celular" + SulfixoTerceirizado]),
                    DataHoraInclusao = Util.Util.ParseDateTime(dr["data_hora_inclusao" + SulfixoTerceirizado]),
                    IDOperadoresInclusao = Util.Util.ParseInt(dr["id_operadores_inclusao" + SulfixoTerceirizado]),
                    Foto = CarregaFoto ? CsLibImag.ImgMngr.ParseImage(dr["foto" + SulfixoTerceirizado]) : null,
                    Biometria = Util.Util.ParseChar(dr["biometria" + SulfixoTerceirizado]),
                    Observacoes = Util.Util.ParseString(dr["observacoes" + SulfixoTerceirizado]),
                    EndCompleto = new EnderecoCompleto()
                    {
                        Logradouro = Util.Util.ParseString(dr["endereco" + SulfixoTerceirizado]),
                        Numero = Util.Util.ParseString(dr["numero" + SulfixoTerceirizado]),
                        Bairro = Util.Util.ParseString(dr["bairro" + SulfixoTerceirizado]),
                        Complemento = Util.Util.ParseString(dr["complemento" + SulfixoTerceirizado]),
                        Cep = Util.Util.ParseString(dr["cep" + SulfixoTerceirizado]),
                        IDMunicipios = Util.Util.ParseInt(dr["id_municipios" + SulfixoTerceirizado]),
                        Uf = Util.Util.ParseString(dr["uf" + SulfixoTerceirizado])
                    }
                };
            }
            return null;
        }

        public override void SetTipoBean()
        {
            // Declares Colaboradores as the entity type this controller handles.
            this.TipoBean = typeof(Colaboradores);
        }

        public override void SetTipoObjDB()
        {
            // Supplies the dbColaboradores instance that the objDB casts in this class depend on.
            this.objDB = new dbColaboradores();
        }

        #region Validações
        /// <summary>
        /// Replaces any earlier Validacoes with a fresh list on each call. The stored record with
        /// the same CPF is fetched first, even when Inscricao is empty.
        /// </summary>
        public override void PopulaValidacoes(busMaster obj)
        {
            obj.Validacoes = new List<Validacao>();
            var o = (Colaboradores)obj;
            var o_banco = GetByCpf(o.Inscricao);
            var ObrigatorioExcessao = "Campo obrigatório";

            if (string.IsNullOrEmpty(o.Nome)) obj.Validacoes.Add(new Validacao("nome", ObrigatorioExcessao));
            // The CPF checks are chained, so only one CPF message is added: missing, then
            // malformed, then duplicate. For example, editing record 12 when the CPF belongs to
            // record 12 adds nothing; when it belongs to record 30, or when a new record (PK 0)
            // matches record 30, "CPF duplicado" is added.
            if (string.IsNullOrEmpty(o.Inscricao)) obj.Validacoes.Add(new Validacao("cpf", ObrigatorioExcessao));
            else if (!Util.Util.ValidaCPF(o.Inscricao)) obj.Validacoes.Add(new Validacao("cpf", "CPF inválido"));
            else if (o_banco.GetPK() > 0 && o_banco.GetPK() != obj.GetPK()) obj.Validacoes.Add(new Validacao("cpf", "CPF duplicado"));

            // IDFuncoes == 0 is reported under two keys: "id_funcoes" here and "IdFuncoes" at the
            // end of the method.
            if (o.IDFuncoes == 0) obj.Validacoes.Add(new Validacao("id_funcoes", ObrigatorioExcessao));

            // The date-order check runs only when a termination date other than MinValue is
            // present. For example, admission on day 10 and termination on day 5 of the same month
            // adds the message. A null DataRescisao makes the lifted comparison false, so it adds
            // nothing here.
            if (o.DataAdmissao == DateTime.MinValue) obj.Validacoes.Add(new Validacao("data_adm", ObrigatorioExcessao));
            else if (o.DataRescisao != DateTime.MinValue && o.DataAdmissao > o.DataRescisao)
                                                     obj.Validacoes.Add(new Validacao("data_adm", "Data da admissão menor que a de demissão"));
            
            // '\0' is the unset value, which a new object keeps because the constructor never
            // assigns Situacao.
            if (o.Situacao == '\0') obj.Validacoes.Add(new Validacao("situacao", ObrigatorioExcessao));
            if (string.IsNullOrEmpty(o.EndCompleto.Cep)) obj.Validacoes.Add(new Validacao("CEP", ObrigatorioExcessao));
            if (string.IsNullOrEmpty(o.EndCompleto.Logradouro)) obj.Validacoes.Add(new Validacao("Logradouro", ObrigatorioExcessao));
            if (string.IsNullOrEmpty(o.EndCompleto.Numero)) obj.Validacoes.Add(new Validacao("Numero", ObrigatorioExcessao));
            if (string.IsNullOrEmpty(o.EndCompleto.Bairro)) obj.Validacoes.Add(new Validacao("Bairro", ObrigatorioExcessao));
            if (o.EndCompleto.IDMunicipios == 0) obj.Validacoes.Add(new Validacao("Municipio", ObrigatorioExcessao));
            if (string.IsNullOrEmpty(o.EndCompleto.Uf)) obj.Validacoes.Add(new Validacao("UF", ObrigatorioExcessao));
            // Only null is flagged here; the constructor's DateTime.MinValue passes.
            if (o.RegistroInstrutorVencimento == null) obj.Validacoes.Add(new Validacao("venc_registro", "Data inválida"));
            if (o.DataRescisao == null) obj.Validacoes.Add(new Validacao("data_recisao", "Data inválida"));
            if (o.IDFuncoes == 0) obj.Validacoes.Add(new Validacao("IdFuncoes", ObrigatorioExcessao));


        }

        /// <summary>
        /// Messages accumulate, so every blocking reason found is reported together. The method
        /// returns true only if none was found.
        /// </summary>
        public override bool isValidDelete(busMaster obj, out string Mensagem)
        {
            Mensagem = string.Empty;
            var o = (Colaboradores)obj;

            // With PK 0 the lesson check is skipped because of the else-if, but the map check
            // below still runs.
            if (obj.GetPK() == 0) Mensagem = "Problema de sistema, entre em contato com o suporte.";
            else if (new MapasAulasControl().GetHorasByIdInstrutores(obj.GetPK()).Rows.Count > 0)
            {
                // The "Impossível excluir." prefix is added only by the first blocking reason. For
                // example, PK 8 with lessons and maps yields the prefix followed by both lines.
                if (Mensagem == string.Empty) Mensagem = "Impossível excluir.";
                Mensagem += "\r\n Já existem aulas relacionadas ao instrutor";
            }

            var Mapasctrl = new MapasAulasControl();
            if(Mapasctrl.GetMapasAulasByIdcolaborador(o.IDColaboradores).Count > 0)
            {
                if (Mensagem == string.Empty) Mensagem = "Impossível excluir.";
                Mensagem += "\r\nEsse colaborador tem mapas de aulas relacionadas.";
            }

            return Mensagem == string.Empty;
        }

        /// <summary>
        /// Supplies the CPF (Inscricao) that GetByCpfInativo receives when the reactivation check
        /// runs.
        /// </summary>
        public object GetParamsGetByCpfInativo(busMaster obj)
        {
            return ((Colaboradores)obj).Inscricao;
        }

        /// <summary>
        /// Registers a single reactivation check: look up inactive staff by the CPF of the object
        /// being saved, configured by ConfigReativacaoColaborador.
        /// </summary>
        public override List<VerificacacaoReativacao> GetVerificacoesReativacao()
        {
            return new List<VerificacacaoReativacao>()
            {
                new VerificacacaoReativacao(GetByCpfInativo, GetParamsGetByCpfInativo, new ConfigReativacaoColaborador())
            };
        }
        /// <summary>
        /// Plain query by function id; it performs no validation despite sitting in this region.
        /// </summary>
        public List<Colaboradores> GetColaboradoresByIdFuncoes(int id_funcoes)
        {
            var itens = new List<Colaboradores>();
            DataTable dt = dbColaboradores.dbGetColaboradorBydId_funcoes(id_funcoes);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var itm = new Colaboradores();
                itm = (Colaboradores)ParseSingleRowDataTable(dt.Rows[i]);
                itens.Add(itm);
            }
            return itens;
        }
        #endregion

        public override int write(busMaster obj)
        {
            // A negative id from base.write skips the working-hour sync. Zero and above continue.
            var id = base.write(obj);

            if (id >= 0)
            {
                var Colaborador = (Colaboradores)obj;
                var colaboradoresHorariosControl = new ColaboradoresHorariosControl();
                // Taken before the inserts below, so the deletion pass only considers rows that
                // existed before this save.
                var colaboradoresHorariosBanco = colaboradoresHorariosControl.GetColaboradoresHorariosByIdColaboradores(id);

                // Reading HorariosColaboradores may load the list from the database if nothing is
                // cached yet. Every row gets the saved id, but only rows with
                // IDColaboradoresHorarios 0 are written; rows that already have an id are not
                // rewritten here.
                foreach (var itm in Colaborador.HorariosColaboradores)
                {
                    itm.IdColaboradores = id;
                    if (itm.IDColaboradoresHorarios == 0)
                    {
                        colaboradoresHorariosControl.write(itm);
                    }
                }

                string resposta;
                foreach (var item in colaboradoresHorariosBanco)
                {
                    // A stored row whose id is absent from the in-memory list is deleted. The
                    // delete message in resposta is not used.
                    if (!Colaborador.HorariosColaboradores.Any(p => p.IDColaboradoresHorarios == item.IDColaboradoresHorarios))
                    {
                       colaboradoresHorariosControl.delete(item, out resposta);
                    }
                }
            }

            return id;
        }
    }

    /// <summary>
    /// One working-hour entry for a staff member. Both times are strings checked by
    /// ColaboradoresHorariosControl.VerificaHoraValida whenever they are assigned.
    /// </summary>
    public class ColaboradoresHorarios : busMaster
    {
        private string _HoraInicio;
        private string _HoraFim;

        public int IDColaboradoresHorarios { get; set; }
        public int IdColaboradores { get; set; }
        public string HoraInicio 
        { 
            get
            {
                return _HoraInicio;
            }
            
            set
            {
                // The constructor assigns "" through this setter, so VerificaHoraValida must
                // accept "" for any ColaboradoresHorarios to be created.
                if (!ColaboradoresHorariosControl.VerificaHoraValida(value))
                {
                   throw new ArgumentException("Hora inicio inválido");
                }
                _HoraInicio = value;
            }
        }

        public string HoraFim 
        {
             get
            {
                return _HoraFim;
            }

            set
            {
                if (!ColaboradoresHorariosControl.VerificaHoraValida(value))
                {
                    throw new ArgumentException("Hora fim inválido");
                }
                _HoraFim = value;
            }
        }

        [IsComparable(false)]
        public TimeSpan HoraInicioTs 
        { get 
        {
            // Only a 5-character value is parsed: characters 0-1 as hours and 3-4 as minutes, with
            // the separator not checked. For example, "08:30" gives 8 hours 30 minutes. Any other
            // length, including "", gives zero.
            if (HoraInicio.Length == 5)
            {
                return new TimeSpan(Util.Util.ParseInt(HoraInicio.Substring(0, 2)), Util.Util.ParseInt(HoraInicio.Substring(3, 2)), 0);
            }
            else
            {
                return new TimeSpan(0, 0, 0);
            }
        }
        }

        [IsComparable(false)]
        public TimeSpan HoraFimTs 
        { 
            get 
            {
            // Same parsing rule as HoraInicioTs, applied to HoraFim.
            if (HoraFim.Length == 5)
            {
                return new TimeSpan(Util.Util.ParseInt(HoraFim.Substring(0, 2)), Util.Util.ParseInt(HoraFim.Substring(3, 2)), 0);
            }
            else
            {
                return new TimeSpan(0, 0, 0);
            }
        }
        }
        public DiasDaSemana Frequencia { get; set; }
        public string FrequenciaDesc 
        { 
            get
            {
                // Text comes from Util.EnumHelper.GetDescription for the current Frequencia.
                return Util.EnumHelper.GetDescription(Frequencia);
            }
        }

        public ColaboradoresHorarios()
        {
            IDColaboradoresHorarios = 0;
            HoraInicio = "";
            HoraFim = "";
            // New entries default to DiasDaSemana.S.
            Frequencia = DiasDaSemana.S;
        }

        public override int GetPK()
        {
            return IDColaboradoresHorarios;
        }

        public override void SetPK(int Valor)
        {
            IDColaboradoresHorarios = Valor;
        }

        public override object[] GetValues()
        {
            // The order is id, start, end, staff id, then frequency. The "g" format stores the
            // enum member name rather than its number, and falls back to the number for an
            // undefined value.
            object[] oa = { IDColaboradoresHorarios,
                            HoraInicio,
                            HoraFim,
                            IdColaboradores,
                            Frequencia.ToString("g")
                        };
            return oa;
        }
    }
}
