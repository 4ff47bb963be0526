namespace UtilCNHSystem
{
    /// <summary>
    /// Situação do certificado do proprietário que quer alguma emissão de certificado (Crv).
    /// </summary>
    public enum SituacaoCertificado
    {
        ///<summary> Certificado de transferência de veiculo/proprietário já emitido. </summary>
        Emitido,
        ///<summary> Certificado de transferência de veiculo/proprietário não emitido. </summary>
        NaoEmitido,
        ///<summary> Verifica se existe algum Certificado no sistema. Caso contrário a solicitação esta errada e uma exceção deve ser exibida. </summary>
        NaoExistente,
        ///<summary> Os nomes que Processos usa: impresso = emitido, pendente = não emitido, sem certificado = não existente. </summary>
        Impresso = Emitido, Pendente = NaoEmitido, SemCertificado = NaoExistente
    }

    /// <summary>
    /// Interaction states, with Normal at rest, Pressed while held, and Over under the pointer.
    /// Order sets the values 0 to 2.
    /// </summary>
    public enum States
    {
        Normal,
        Pressed,
        Over
    }
}
