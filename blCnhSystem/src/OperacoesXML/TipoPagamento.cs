/*
 * Payment types; S is the placeholder at 0, followed by DAE and self-service.
 */
using System.ComponentModel;

namespace blCnhSystem.OperacoesXML
{
    public enum TipoPagamento
    {
        [Description("Selecione...")]
        S,
        [Description("DAE")]
        Um,
        [Description("Auto Atendimento")]
        Dois
    };
}
