/*
 * Base types for business objects. busMaster carries a list of Validacao entries, key accessors
 * and the values to save. Its Equals compares two beans of the same runtime type property by
 * property through reflection, and FromOther copies every writable property from another bean of
 * the same type. Validacao pairs a field name with a message, and CamposDataGrid describes a grid
 * column with optional filter delegates.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel.DataAnnotations;

namespace BLBase
{
    public class Validacao
    {
        public String Campo;
        public String Mensagem;

        public Validacao(String Campo, String Mensagem)
        {
            this.Campo = Campo;
            this.Mensagem = Mensagem;
        }
    }

    /// <summary>
    /// ControlMaster.GetVerificacoesReativacao returns a list of these; its default there is an
    /// empty list.
    /// </summary>
    public class VerificacacaoReativacao
    {
        public del_GetInativo GetInativoMethod;
        public del_GetValueGetInativacao Gettervalue;
        public IConfigReativacao cfgReativacao;

        public VerificacacaoReativacao(del_GetInativo GetInativoMethod, del_GetValueGetInativacao Gettervalue, IConfigReativacao cfgReativacao)
        {
            this.GetInativoMethod = GetInativoMethod;
            this.Gettervalue = Gettervalue;
            this.cfgReativacao = cfgReativacao;
        }
    }

    public abstract class busMaster   
    {
        /// <summary>
        /// ControlMaster.PopulaValidacoes replaces this list before a write or a Valida call, and
        /// an empty list is what counts as valid.
        /// </summary>
        public List<Validacao> Validacoes = new List<Validacao>();

        /// <summary>
        /// Método que retorna a chave primária
        /// </summary>
        public abstract Int32 GetPK();

        /// <summary>
        /// Método que seta o valor do objeto em questão.
        /// </summary>
        /// <param name="Valor">ID do registro que está sendo tratado no objeto.</param>
        public abstract void SetPK(Int32 Valor);

        /// <summary>
        /// Obtém apenas os campos que serão gravados pelo dbBaseClass.
        /// Qualquer Propriedade que não esteja no array deve ser tratada no dbBaseClass.
        /// </summary>
        /// <returns></returns>
        public abstract object[] GetValues();

        /// <summary>
        /// Método que retorna a descrição de um objeto, que será sempre o campo dsFantasia
        /// </summary>
        /// <returns></returns>
        /// <remarks>Not every bean overrides it; those describe as empty, as the beans without a
        /// description do.</remarks>
        public virtual String GetDescription()
        {
            return string.Empty;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (GetType() != obj.GetType()) 
            { 
                return false; 
            }

            // Only public properties are compared; public fields such as Validacoes take no part.
            PropertyInfo[] props = this.GetType().GetProperties();

            for (int i = 0; i < props.Length; i++)
            {
                bool pegaPropriedade = true;
                // A property marked IsComparable is compared only if its COMPARAVEL value is true,
                // while unmarked properties are always compared; only the first such attribute is
                // read.
                var attributes = props[i].GetCustomAttributes(typeof(Util.Annotations.IsComparable), false);
                if (attributes.Length > 0)
                {
                    pegaPropriedade = ((Util.Annotations.IsComparable)attributes[0]).COMPARAVEL;
                }

                if (pegaPropriedade)
                {
                    // Null on this side matches only null on the other side; otherwise the value's
                    // own Equals decides, so two string properties both holding "A" match, while
                    // reference types without value equality compare by reference.
                    if (props[i].GetValue(this, null) == null)
                    {
                        if (props[i].GetValue(obj, null) != null)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!props[i].GetValue(this, null).Equals(props[i].GetValue(obj, null)))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;        
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public event EventHandler PK_Setted;

        public void FromOther(busMaster obj)
        {
            // An object of a different runtime type is ignored, with no copy and no error.
            if (this.GetType() == obj.GetType())
            {
                PropertyInfo[] pis = this.GetType().GetProperties();
                foreach (PropertyInfo pi in pis)
                {
                    _FromOther(pi, obj);
                }
            }
        }
        private void _FromOther(PropertyInfo pi, busMaster obj)
        {
            // Read-only properties are skipped, and values are assigned as they are, so
            // reference-type properties end up shared by both objects.
            if (pi.CanWrite)
            {
                pi.SetValue(this, pi.GetValue(obj, null), null);
            }
        }
    }

    [Serializable]
    public class CamposDataGrid
    {
        public CamposDataGrid(string TextoCabecalho, string NomeDaColunaNoBanco, string Tipo)
        {
            this.TextoCabecalho = TextoCabecalho;
            this.NomeDaColunaNoBanco = NomeDaColunaNoBanco;
            this.Tipo = Tipo;
            this.FFormataFiltro = null;
        }

        /// <summary>
        /// This overload leaves FFiltroCampo null, and the FiltroCampoEspecifico overload leaves
        /// FFormataFiltro null, so each constructor sets at most one of the two.
        /// </summary>
        public CamposDataGrid(string TextoCabecalho, string NomeDaColunaNoBanco, string Tipo, FormataTextoFiltro FuncaoFormata)
            : this(TextoCabecalho, NomeDaColunaNoBanco, Tipo)
        {
            this.FFormataFiltro = FuncaoFormata;
        }

        public CamposDataGrid(string TextoCabecalho, string NomeDaColunaNoBanco, string Tipo, FiltroCampoEspecifico FiltroCampo)
            : this(TextoCabecalho, NomeDaColunaNoBanco, Tipo)
        {
            this.FFiltroCampo = FiltroCampo;
        }

        public FormataTextoFiltro FFormataFiltro { get; set; }
        public FiltroCampoEspecifico FFiltroCampo { get; set; }
        public string TextoCabecalho { get; set; }
        public string NomeDaColunaNoBanco { get; set; }
        public string Tipo { get; set; }

    }

}
