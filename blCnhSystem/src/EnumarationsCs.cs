/*
 * Enumerations shared by the business layer, several with Description attributes that hold
 * Portuguese display text for the raw member names.
 */
using dbCnhSystem;
using System.Windows.Forms;
using dbBase;
using System.Data.Common;
using BLBase;
using System.ComponentModel;

namespace blCnhSystem
{
    /// <summary>
    /// Pergunta and Warning share Escolha's value, and Aviso and Alert share Proibitivo's, so
    /// comparisons cannot tell the aliases apart and ToString may return any name for a value.
    /// </summary>
    public enum TipoErroAgrupamento { Escolha, Proibitivo, Pergunta = Escolha, Warning = Escolha, Aviso = Proibitivo, Alert = Proibitivo }
    public enum DiasDaSemana
    {
        /// <summary>
        /// S comes first, so it has the value 0 and default(DiasDaSemana) is this "Selecione..."
        /// placeholder, not a real day.
        /// </summary>
        [DescriptionAttribute("Selecione...")]
        S,
        [DescriptionAttribute("Segunda")]
        SE,
        [DescriptionAttribute("Terça")]
        TE,
        [DescriptionAttribute("Quarta")]
        QR,
        [DescriptionAttribute("Quinta")]
        QI,
        [DescriptionAttribute("Sexta")]
        SX,
        [DescriptionAttribute("Sábado")]
        SA,
        [DescriptionAttribute("Domingo")]
        DM,
        /// <summary>
        /// TD, SS, SD and FE name groups of days rather than single days, so code that reads a
        /// value as one weekday must handle them separately.
        /// </summary>
        [DescriptionAttribute("Todos")]
        TD,
        [DescriptionAttribute("Segunda à sexta")]
        SS,
        [DescriptionAttribute("Sábado e domingo")]
        SD,
        [DescriptionAttribute("Feriados")]
        FE
    }

    /// <summary>
    /// Answers of Aulas.PodeAbrirAula: liberado lets the lesson open; the others say why it is
    /// blocked (origin or destination lesson open, late or closed).
    /// </summary>
    public static class EnumeradoresCnh
    {
        public enum RetornoPodeAbirAula
        {
            /// <summary>
            /// liberado is first, so it has the value 0 and an unset result reads as liberado.
            /// </summary>
            liberado,
            bloqueado_origem_aberta,
            bloqueado_origem_aberta_atrasado,
            bloqueado_origem_encerrado,
            bloqueado_origem_encerrado_todos_presentes_ainda_abertura,
            bloqueado_destino_aberta,
            bloqueado_destino_aberta_todos_presentes_ainda_fecharam,
            bloqueado_destino_encerrado,
            bloqueado_destino_encerrado_aba
        }
    }

    public enum Situacao_Exame
    {
        Aprovado,
        Reprovado
    }

    public enum TipoMovimentacoes
    {
        Receber,
        Pagar,
        Recebido,
        Pago,
        /// <summary>
        /// AReceber has the same value as Receber, 0, so both names stand for the same movement.
        /// </summary>
        AReceber = Receber
    }

    public enum SituacaoProcesso
    {
        /// <summary>
        /// Pendente is first, so a new or unset SituacaoProcesso starts as Pendente.
        /// </summary>
        [DescriptionAttribute("Pendente")]
        Pendente,
        [DescriptionAttribute("Não iniciado")]
        NaoIniciado,
        [DescriptionAttribute("Iniciado")]
        Iniciado,
        [DescriptionAttribute("Concluído")]
        Concluido,
        [DescriptionAttribute("Cancelado")]
        Cancelado,
        [DescriptionAttribute("Inativo")]
        Inativo
    }
}
