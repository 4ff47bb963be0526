/*
 * Enumerates result codes, each paired with a Description text that names the outcome; SUCESSO
 * aliases P000 rather than adding a new value.
 */
using System.ComponentModel;

namespace blCnhSystem.OperacoesXML
{
    /// <summary>
    /// Values are implicit and follow declaration order, not the digits in the names: P000 is 0,
    /// E999 is 1, E001 is 2 and E025 is 25.
    /// </summary>
    public enum Retorno
    {
        [Description("SUCESSO")] P000,
        [Description("ERRO_GENERICO")] E999,
        [Description("TAMANHO_STRING_INVALIDO")] E001,
        [Description("OPERACAO_INVALIDA")] E002,
        [Description("FALHA_COOKIE_INICIAL")] E003,
        [Description("FALHA_CONEXAO_LOGIN")] E004,
        [Description("USUARIO_SENHA_INVALIDO")] E005,
        [Description("FALHA_CHALLENGER_CERTIFICADO")] E006,
        [Description("FALHA_ENVIO_CERTIFICADO")] E007,
        [Description("FALHA_INICIO_CONEXAO")] E008,
        [Description("FALHA_PROCESSAMENTO_REQUISICAO")] E009,
        [Description("FALHA_SEPARACAO_DADOS")] E010,
        [Description("REQUISICAO_MENOR_QUE_LIMITE")] E011,
        [Description("FALHA_PESQUISA")] E012,
        [Description("FALHA_SPLIT_PESQUISA")] E013,
        [Description("CERT_F_BUSCA_APPLET")] E014,
        [Description("CERT_F_APPLET_NAO_ENCONTRADO")] E015,
        [Description("CERT_F_APPLET_NAO_INICIADO")] E016,
        [Description("CERT_F_DONGLE_AUSENTE")] E017,
        [Description("CERT_F_APPLET_INVALIDO")] E018,
        [Description("CERT_F_NAO_ADQUIRIU_CERTIFICADO")] E019,
        [Description("CERT_F_FALHA_GERAL")] E020,
        [Description("EXECUTANDO_OPERACAO")] E021,
        [Description("FALHA_LEITURA_CERT")] E022,
        [Description("FALHA_ENCODED_NULO")] E023,
        [Description("FALHA_GERAL_HTML_ENC")] E025,
        [Description("FALHA_BUSCA_CAPTCHA")] E026,
        [Description("CODIGO_CAPTCHA_INVALIDO")] E027,
        [Description("SERVIDOR_INDISPONIVEL")] E028,
        [Description("CODIGO_CAPCTHA_NULO")] E029,
        [Description("SOMENTE_PLACA_CHASSI")] E030,
        /// <summary>
        /// Unlike the upper-case tokens around it, this description and the one on P999 are
        /// readable prose.
        /// </summary>
        [Description("Erro de autenticação")] E031,
        /// <summary>
        /// Shares its description with E030, so that text alone cannot tell the two members apart.
        /// </summary>
        [Description("SOMENTE_PLACA_CHASSI")] E032,
        [Description("Candidato inexistente")] P999,
        /// <summary>
        /// Has no Description and takes the value 34, one past P999.
        /// </summary>
        NAOACHOU,
        // The name XmlControl gives the success code.
        SUCESSO = P000
    }
}
