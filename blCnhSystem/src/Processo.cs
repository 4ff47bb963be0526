/*
 * Represents a process that links a client, a service and a complement record, plus child
 * collections: grouped items, documents, fees, exams, contract and cancellation artefacts, and
 * lessons. The client and service are cached and refetched when their ids no longer match. Each
 * child collection is loaded by IDProcesso through its own control on first read and then cached.
 * Collection setters copy the given items into the cached list instead of replacing it, so a
 * BindingList already handed out keeps receiving changes. The status is kept as an enum and
 * exposed as a one-letter code through Situacao.
 */
using System;
using System.ComponentModel;

using Util.Annotations;
using BLBase;
using Serializacao;
using Serializacao.io;
using dbCnhSystem;
using ListaPesquisas;
using Util;

namespace blCnhSystem
{
    public class Processo : busMaster
    {

        #region Atributos

        public int IDProcesso { get; set; }

        [IsComparable(false)]
        public int IDUsuarios { get; set; }

        public int IdCliente { get; set; }

        /// <summary>
        /// Cache for Cliente; it is valid only while its IDClientes equals IdCliente.
        /// </summary>
        Clientes _Cli;

        [IsComparable(false)]
        public Clientes Cliente
        {
            // Fetches again when IdCliente is 0, the cache is empty, or the cached id differs; for
            // example, if IdCliente changes from 5 to 7 while client 5 is cached, getById(7) runs.
            // With IdCliente 0, getById(0) runs on every read.
            get
            {
                if (this.IdCliente == 0 || _Cli == null || _Cli.IDClientes != this.IdCliente)
                {
                    _Cli = (Clientes)new ClientesControl().getById(this.IdCliente);
                }

                return _Cli;
            }
            // IdCliente is taken from the new client's GetPK, so the id and the cache agree after
            // a set; a null value throws at GetPK.
            set
            {
                _Cli = value;
                this.IdCliente = (int)_Cli.GetPK();
            }
        }

        [IsComparable(false)]
        public string NomeCliente { get { return this.Cliente.Nome; } }

        public int IdServico { get; set; }
        Servicos _Serv;
        [IsComparable(false)]
        public Servicos Servico
        {
            // Uses the same cache rule as Cliente, based on IdServico and IDServicos.
            get
            {
                if (this.IdServico == 0 || _Serv == null || _Serv.IDServicos != this.IdServico)
                {
                    _Serv = (Servicos)new ServicosControl().getById(this.IdServico);
                }

                return _Serv;
            }
            set
            {
                _Serv = value;
                this.IdServico = (int)_Serv.GetPK();
            }
        }

        [IsComparable(false)]
        public string MostrarMsgItensNaoInclusos { get; set; }

        [IsComparable(false)]
        public string MostrarMsgTaxaVaiParaEtapa4 { get; set; }

        /// <summary>
        /// Unlike the other collections, the first read stores the list returned by the control
        /// itself instead of copying it into a new BindingList.
        /// </summary>
        BindingList<ProcessosItensAgrupamento> _ItensAgrupamentos;

        [IsComparable(false)]
        public BindingList<ProcessosItensAgrupamento> ItensAgrupamentos
        {
            get
            {
                if (_ItensAgrupamentos == null)
                {
                    _ItensAgrupamentos = new ProcessosItensAgrupamentoControl().GetProcessosItensAgrupamentoByIdProcesso(this.IDProcesso);
                }

                return _ItensAgrupamentos;
            }
            // Keeps the existing list instance and refills it. A set made before any read creates
            // an empty list without loading from the database. Passing the cached list itself
            // leaves it empty, because Clear runs before the copy.
            set
            {
                if (_ItensAgrupamentos == null)
                {
                    _ItensAgrupamentos = new BindingList<ProcessosItensAgrupamento>();
                }

                _ItensAgrupamentos.Clear();

                foreach (ProcessosItensAgrupamento processosItensAgrupamento in value)
                {
                    _ItensAgrupamentos.Add(processosItensAgrupamento);
                }
            }
        }

        BindingList<ProcessosDocumentos> _DocumentosProcessos;
        [IsComparable(false)]
        public BindingList<ProcessosDocumentos> DocumentosProcesso
        {
            // The first read copies the documents for IDProcesso into a new BindingList; later
            // reads return that same list.
            get
            {
                if (_DocumentosProcessos == null)
                {
                    _DocumentosProcessos = new BindingList<ProcessosDocumentos>();

                    foreach (ProcessosDocumentos processosDocumentos in new ProcessosDocumentosControl().GetProcessosDocumentosByIdProcesso(this.IDProcesso))
                    {
                        _DocumentosProcessos.Add(processosDocumentos);
                    }

                }

                return _DocumentosProcessos;
            }
            // The refill works the same way as the ItensAgrupamentos setter.
            set
            {
                if (_DocumentosProcessos == null)
                {
                    _DocumentosProcessos = new BindingList<ProcessosDocumentos>();
                }

                _DocumentosProcessos.Clear();

                foreach (ProcessosDocumentos proc in value)
                {
                    _DocumentosProcessos.Add(proc);
                }

            }
        }

        BindingList<ProcessosTaxas> _TaxasProcessos;

        [IsComparable(false)]
        public BindingList<ProcessosTaxas> TaxasProcessos
        {
            // Fees are loaded once by IDProcesso and cached.
            get
            {
                if (_TaxasProcessos == null)
                {
                    _TaxasProcessos = new BindingList<ProcessosTaxas>();

                    foreach (ProcessosTaxas processosTaxas in new ProcessosTaxasControl().GetProcessosTaxasByIdProcessos(this.IDProcesso))
                    {
                        _TaxasProcessos.Add(processosTaxas);
                    }
                }

                return _TaxasProcessos;
            }
            set
            {

                if (_TaxasProcessos == null)
                {
                    _TaxasProcessos = new BindingList<ProcessosTaxas>();
                }

                _TaxasProcessos.Clear();
                foreach (ProcessosTaxas forn in value)
                {
                    _TaxasProcessos.Add(forn);
                }

            }
        }

        BindingList<ProcessosExames> _ExamesProcesso;
        [IsComparable(false)]
        public BindingList<ProcessosExames> ExamesProcessos
        {
            // Exams are loaded once by IDProcesso and cached; the setter refills the same list.
            get
            {
                if (_ExamesProcesso == null)
                {
                    _ExamesProcesso = new BindingList<ProcessosExames>();

                    foreach (ProcessosExames processosExames in new ProcessosExamesControl().GetProcessosExamesByIdProcesso(this.IDProcesso))
                    {
                        _ExamesProcesso.Add(processosExames);
                    }
                }

                return _ExamesProcesso;
            }
            set
            {
                if (_ExamesProcesso == null)
                {
                    _ExamesProcesso = new BindingList<ProcessosExames>();
                }

                _ExamesProcesso.Clear();

                foreach (ProcessosExames processosExames in value)
                {
                    _ExamesProcesso.Add(processosExames);
                }
            }
        }

        BindingList<ProcessosArtefatos> _ContratosProcesso;
        [IsComparable(false)]
        public BindingList<ProcessosArtefatos> ContratosProcesso
        {
            // Loads through GetProcessosArtefatosByIdItensTipoItensProcesso, passing IDProcesso.
            get
            {
                if (_ContratosProcesso == null)
                {
                    _ContratosProcesso = new BindingList<ProcessosArtefatos>();
                    foreach (ProcessosArtefatos a in new ProcessosArtefatosControl().GetProcessosArtefatosByIdItensTipoItensProcesso(this.IDProcesso))
                        _ContratosProcesso.Add(a);
                }
                return _ContratosProcesso;
            }
            set
            {
                if (_ContratosProcesso == null)
                {
                    _ContratosProcesso = new BindingList<ProcessosArtefatos>();
                }
                _ContratosProcesso.Clear();

                foreach (ProcessosArtefatos processosExames in value)
                {
                    _ContratosProcesso.Add(processosExames);
                }
            }
        }

        BindingList<ProcessosArtefatos> _DistratoProcesso;
        [IsComparable(false)]
        public BindingList<ProcessosArtefatos> DistratosProcesso
        {
            // Uses the same element type as ContratosProcesso but has its own cache and its own
            // loader, so the two lists stay separate.
            get
            {
                if (_DistratoProcesso == null)
                {
                    _DistratoProcesso = new BindingList<ProcessosArtefatos>();
                    foreach (ProcessosArtefatos a in new ProcessosArtefatosControl().GetProcessosArtefatosDistratoByIdItensTipoItensProcesso(this.IDProcesso))
                        _DistratoProcesso.Add(a);
                }
                return _DistratoProcesso;
            }
            set
            {
                if (_DistratoProcesso == null)
                {
                    _DistratoProcesso = new BindingList<ProcessosArtefatos>();
                }
                _DistratoProcesso.Clear();

                foreach (ProcessosArtefatos processosExames in value)
                {
                    _DistratoProcesso.Add(processosExames);
                }
            }
        }

        public int IdOrcamentos { get; set; }

        public String NumeroProcesso { get; set; }

        /// <summary>
        /// Holds the status; Situacao and DescSitProcEnum both read it.
        /// </summary>
        SituacaoProcesso _SitProcEnum;
        [IsComparable(false)]
        public SituacaoProcesso SitProcEnum
        {
            get { return _SitProcEnum; }
            set { _SitProcEnum = value; }
        }

        [IsComparable(false)]
        public string DescSitProcEnum
        {
            get
            {
                return SitProcEnum.GetDescription();
            }
        }

        /// <summary>
        /// Converts between the enum and one letter. For example, the setter maps "D" to Cancelado
        /// and the getter maps it back to "D". An unknown string becomes NaoIniciado, so it reads
        /// back as "N".
        /// </summary>
        public string Situacao
        {
            get
            {
                return ParseEnumString(this._SitProcEnum);
            }
            set
            {
                _SitProcEnum = ParseStringEnum(value);
            }
        }

        ProcessosComplementares _ComplementoProc;
        [IsComparable(false)]
        public ProcessosComplementares ComplementoProc
        {
            get
            {
                return _ComplementoProc;
            }
            // Null is rejected with ArgumentException. The constructor assigns a value, so
            // CategoriaPretendida, Observacoes and Renach can read through this object.
            set
            {
                if (value == null)
                {
                    throw new ArgumentException("O complemento não pode ser nulo");
                }
                else
                {
                    _ComplementoProc = value;
                }
            }
        }

        /// <summary>
        /// Stored in the complement record, not on Processo itself.
        /// </summary>
        public String CategoriaPretendida
        {
            get
            {
                return ComplementoProc.CategoriaPretendida;
            }
            set
            {
                ComplementoProc.CategoriaPretendida = value;
            }
        }

        public String Observacoes
        {
            get
            {
                return this.ComplementoProc.Observacoes;
            }
            set
            {
                this.ComplementoProc.Observacoes = value;
            }
        }

        /// <summary>
        /// Read-only here; the value is held by the complement record.
        /// </summary>
        public string Renach
        {
            get
            {
                return this.ComplementoProc.Renach;
            }
        }

        public TipoProcesso TpProc { get; set; }

        [IsComparable(false)]
        public string DescTpProc
        {
            get
            {
                return TpProc.GetDescription();
            }
        }

        /// <summary>
        /// The field is public, so code can assign it directly and skip both the loader and the
        /// refill in the setter.
        /// </summary>
        public BindingList<AulasAlunos> _AulasProcesso;
        [IsComparable(false)]
        public BindingList<AulasAlunos> AulasProcesso
        {
            get
            {
                if (_AulasProcesso == null)
                {
                    _AulasProcesso = new BindingList<AulasAlunos>();
                    foreach (AulasAlunos a in new AulasAlunosControl().GetAulasAlunosByIdProcesso(this.IDProcesso))
                    {
                        _AulasProcesso.Add(a);
                    }
                }
                return _AulasProcesso;
            }
            set
            {
                if (_AulasProcesso == null)
                {
                    _AulasProcesso = new BindingList<AulasAlunos>();
                }

                _AulasProcesso.Clear();

                foreach (AulasAlunos refe in value)
                {
                    _AulasProcesso.Add(refe);
                }
            }
        }

        [IsComparable(false)]
        public int IdOperadores { get; set; }

        public int CargaHorariaAdicionalTeorica { get; set; }

        public int CargaHorariaAdicionalPratica { get; set; }

        [IsComparable(false)]
        public int IdAgentesIndicacao { get; set; }

        [IsComparable(false)]
        public int IdMotivosCancelamento { get; set; }

        [IsComparable(false)]
        public int IdOperadoresVendedor { get; set; }

        ProcessosAulasAdicionais _ProcAulasAdicionais;

        [IsComparable(false)]
        public ProcessosAulasAdicionais ProcAulasAdicionais
        {
            // The control's result is cached. If the control returns null, the field stays null
            // and the next read queries again.
            get
            {
                if (_ProcAulasAdicionais == null)
                {
                    ProcessosAulasAdicionais p = new ProcessosAulasAdicionaisControl().GetAulasAdicionaisByIdProcessos(this.IDProcesso);
                    _ProcAulasAdicionais = p;
                }

                return _ProcAulasAdicionais;
            }
            // Whatever value is passed, null included, ends up stored.
            set
            {
                if (_ProcAulasAdicionais == null)
                {
                    _ProcAulasAdicionais = new ProcessosAulasAdicionais();
                }

                this._ProcAulasAdicionais = value;
            }
        }

        [IsComparable(false)]
        public DateTime DataProcesso { get; set; }

        #endregion

        #region Construtores

        /// <summary>
        /// Cliente and Servico are set through their setters, so IdCliente and IdServico take the
        /// new objects' GetPK values. ComplementoProc is set here before anything can read the
        /// properties that use it. TpProc keeps the enum's default value.
        /// </summary>
        public Processo()
        {
            this.IDProcesso = 0;
            this.IDUsuarios = 0;
            this.Cliente = new Clientes();
            this.Servico = new Servicos();
            this.ComplementoProc = new ProcessosComplementares();
            this._SitProcEnum = SituacaoProcesso.NaoIniciado;
            this.NumeroProcesso = String.Empty;
            this.IdOperadores = 0;
            this.IdAgentesIndicacao = 0;
            this.MostrarMsgItensNaoInclusos = String.Empty;
            this.IdMotivosCancelamento = 0;
            this.IdOperadoresVendedor = 0;
            this.DataProcesso = DateTime.MinValue;

        }
        #endregion


        #region Metodos

        public string getNomeClasse()
        {
            return "Processo";
        }
        #endregion

        #region Overridee

        /// <summary>
        /// Combines the number and the client name, for example "0042 - X" for number "0042" and
        /// client name "X". Reading Cliente can trigger a lookup.
        /// </summary>
        public override string GetDescription()
        {
            return this.NumeroProcesso + " - " + this.Cliente.Nome;
        }

        public override int GetPK()
        {
            return this.IDProcesso;
        }

        public override void SetPK(int Valor)
        {
            this.IDProcesso = Valor;
        }

        /// <summary>
        /// Cliente and Servico add their own value arrays as nested elements. The status is given
        /// as its letter code and TpProc as its enum name. Child collections, the complement record
        /// and DataProcesso are not included.
        /// </summary>
        public override object[] GetValues()
        {
            return new object[] { 
                this.IDProcesso,
                this.IDUsuarios,
                this.Cliente.GetValues(),
                this.Servico.GetValues(),
                this.IdOrcamentos,
                this.NumeroProcesso,
                this.Situacao,
                this.TpProc.ToString(),
                this.IdOperadores,
                this.CargaHorariaAdicionalTeorica,
                this.CargaHorariaAdicionalPratica,
                this.IdAgentesIndicacao,
                this.MostrarMsgItensNaoInclusos,
                this.IdMotivosCancelamento,
                this.IdOperadoresVendedor
            };
        }

        /// <summary>
        /// Returns the same text as GetDescription, so list displays and descriptions match.
        /// </summary>
        public override string ToString()
        {
            return GetDescription();
        }
        #endregion

        #region Enums

        /// <summary>
        /// Each of the six statuses maps to one letter, and ParseStringEnum reverses it; any other
        /// enum value gives an empty string.
        /// </summary>
        private String ParseEnumString(SituacaoProcesso Value)
        {
            switch (Value)
            {
                case SituacaoProcesso.Pendente:
                    return "P";
                case SituacaoProcesso.NaoIniciado:
                    return "N";
                case SituacaoProcesso.Iniciado:
                    return "I";
                case SituacaoProcesso.Concluido:
                    return "C";
                case SituacaoProcesso.Cancelado:
                    return "D";
                case SituacaoProcesso.Inativo:
                    return "X";

                default:
                    return String.Empty;
            }

        }

        /// <summary>
        /// Null and unknown codes, including the empty string returned above, fall back to
        /// NaoIniciado.
        /// </summary>
        private SituacaoProcesso ParseStringEnum(String Value)
        {
            switch (Value)
            {
                case "P":
                    return SituacaoProcesso.Pendente;
                case "N":
                    return SituacaoProcesso.NaoIniciado;
                case "I":
                    return SituacaoProcesso.Iniciado;
                case "C":
                    return SituacaoProcesso.Concluido;
                case "D":
                    return SituacaoProcesso.Cancelado;
                case "X":
                    return SituacaoProcesso.Inativo;

                default:
                    return SituacaoProcesso.NaoIniciado;
            }
        }
        #endregion

    }
}
