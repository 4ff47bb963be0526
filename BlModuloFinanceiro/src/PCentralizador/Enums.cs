/*
 * Movement status and type values. Pago is 1 as a status but 3 as a type.
 */
namespace PCentralizador
{
    public enum SituacaoMovimentos : int
    {
        Aberto = 0,
        Pago = 1,
    }

    public enum TipoMovimentacoes : int
    {
        Receber = 0,
        Pagar = 1,
        Recebido = 2,
        Pago = 3,
    }
}
