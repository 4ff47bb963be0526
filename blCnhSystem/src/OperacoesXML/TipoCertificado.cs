/*
 * Lists course certificate types, with S as the placeholder and default value 0.
 */
using System.ComponentModel;
using System.Web;

namespace blCnhSystem.OperacoesXML {
    public enum TipoCertificado {
        [Description("Selecione...")]
        S,
        /// <summary>
        /// Values follow declaration order, so C20 is 1; the course number appears only in the name
        /// and the description.
        /// </summary>
        [Description("20 - Curso de Reciclagem para Condutor Infrator")]
        C20,
        [Description("30 - Curso de Atualização para Renovação de CNH")]
        C30,
        [Description("31 - Curso Teórico Técnico (Legislação)")]
        C31,
        [Description("32 - Aulas práticas 04 rodas")]
        C32,
        [Description("33 - Aulas práticas 02 rodas")]
        C33,
        [Description("34 - Simulador de Direção - Categoria B")]
        C34
    }
}
