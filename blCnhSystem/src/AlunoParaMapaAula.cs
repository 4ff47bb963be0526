/*
 * Wraps a client record as an AlunoParaMapaAula, a Clientes with an added Faltou flag, and
 * converts whole lists in both directions. The Clientes constructor copies the client's properties
 * one by one. The MapasAlunos and MapasAlunosPratico overloads build on that constructor from each
 * entry's Cliente, then overwrite Faltou with the entry's own value. ToListClientes goes the other
 * way by upcasting.
 */
using dbCnhSystem;
using System.Collections.Generic;

namespace blCnhSystem
{   
    public class AlunoParaMapaAula : Clientes
    {
        #region Construtores
        public AlunoParaMapaAula()
        {
            Faltou = false;
        }

        /// <summary>
        /// Copies each listed property from Cli by plain assignment; a Clientes property not listed
        /// here keeps this object's default, so it is lost in the conversion unless added. A null
        /// Cli throws NullReferenceException at the first read.
        /// </summary>
        public AlunoParaMapaAula(Clientes Cli)
        {
            Apelido = Cli.Apelido;
            Biometria = Cli.Biometria;
            Cnh = Cli.Cnh;
            CnhCategoria = Cli.CnhCategoria;
            CnhVencimento = Cli.CnhVencimento;
            Contatos = Cli.Contatos;
            CPFResponsavel = Cli.CPFResponsavel;
            DataHoraInclusao = Cli.DataHoraInclusao;
            DataNascimentoResponsavel = Cli.DataNascimentoResponsavel;
            DataPrimeiraHabilitacao = Cli.DataPrimeiraHabilitacao;
            EmailResponsavel = Cli.EmailResponsavel;
            EndCompleto = Cli.EndCompleto;
            EnderecoResponsavel = Cli.EnderecoResponsavel;
            Escolaridade = Cli.Escolaridade;
            EstadoCivil = Cli.EstadoCivil;
            // Faltou always starts false; the MapasAlunos overloads overwrite it after
            // construction.
            Faltou = false;
            Foto = Cli.Foto;
            IDClientes = Cli.IDClientes;
            IDformasDivulgacao = Cli.IDformasDivulgacao;
            IDMunicipiosNaturalidade = Cli.IDMunicipiosNaturalidade;
            IDNacionalidade = Cli.IDNacionalidade;
            IDOperadoresExclusao = Cli.IDOperadoresExclusao;
            IDOperadoresInclusao = Cli.IDOperadoresInclusao;
            IdProcesso = Cli.IdProcesso;
            IDUsuarios = Cli.IDUsuarios;
            Inscricao = Cli.Inscricao;
            Nascimento = Cli.Nascimento;
            Nome = Cli.Nome;
            NomeMae = Cli.NomeMae;
            NomePai = Cli.NomePai;
            NomeResponsavel = Cli.NomeResponsavel;
            Observacoes = Cli.Observacoes;
            Profissao = Cli.Profissao;
            ProfissaoResponsavel = Cli.ProfissaoResponsavel;
            Registro = Cli.Registro;
            RegistroData = Cli.RegistroData;
            RegistroOrgao = Cli.RegistroOrgao;
            RegistroResponsavel = Cli.RegistroResponsavel;
            RegistroUf = Cli.RegistroUf;
            Sexo = Cli.Sexo;            
            TemplateBiometria = Cli.TemplateBiometria;
            UfNaturalidade = Cli.UfNaturalidade;
        }

        #endregion Construtores
        #region Propriedades
        public bool Faltou { get; set; }
        #endregion Propriedades

        /// <summary>
        /// The new list holds the same instances upcast to Clientes, not copies, so changes through
        /// either list show in both. An empty input gives an empty list.
        /// </summary>
        public static List<Clientes> ToListClientes(List<AlunoParaMapaAula> lst)
        {
            List<Clientes> _temp = new List<Clientes>();

            foreach (AlunoParaMapaAula item in lst)
            {
                _temp.Add(item);
            }

            return _temp;
        }

        /// <summary>
        /// Each client gets a new wrapper, in input order, with Faltou false; a null element throws
        /// inside the constructor.
        /// </summary>
        public static List<AlunoParaMapaAula> ToListAlunoParaMapaAula(List<Clientes> lst)
        {
            List<AlunoParaMapaAula> _temp = new List<AlunoParaMapaAula>();

            foreach (Clientes item in lst)
            {
                _temp.Add(new AlunoParaMapaAula(item));

            }

            return _temp;
        }

        /// <summary>
        /// A null Cliente on any entry throws NullReferenceException in the constructor.
        /// </summary>
        public static List<AlunoParaMapaAula> ToListAlunoParaMapaAula(List<MapasAlunos> lst)
        {
            List<AlunoParaMapaAula> _temp = new List<AlunoParaMapaAula>();

            foreach (MapasAlunos item in lst)
            {
                AlunoParaMapaAula _tmp = new AlunoParaMapaAula(item.Cliente);
                _tmp.Faltou = item.Faltou;
                _temp.Add(_tmp);
            }

            return _temp;
        }

        /// <summary>
        /// Same steps as the MapasAlunos overload, for MapasAlunosPratico entries.
        /// </summary>
        public static List<AlunoParaMapaAula> ToListAlunoParaMapaAula(List<MapasAlunosPratico> lst)
        {
            List<AlunoParaMapaAula> _temp = new List<AlunoParaMapaAula>();

            foreach (MapasAlunosPratico item in lst)
            {
                AlunoParaMapaAula _tmp = new AlunoParaMapaAula(item.Cliente);
                _tmp.Faltou = item.Faltou;
                _temp.Add(_tmp);
            }

            return _temp;
        }

    }

   
}
