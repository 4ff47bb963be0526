/*
 * Names a fixed set of keys, each with a Description text that is the member name with its first
 * letter capitalized. Values are implicit, from bairro = 0 up to termo = 17, so inserting a member
 * shifts every later number. No member is a zero prompt, so
 * default(TemplateContratoParametrosPadrao) is bairro.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum TemplateContratoParametrosPadrao
    {
        [Description("Bairro")]
        bairro,
        [Description("Categoria")]
        categoria,
        [Description("Cep")]
        cep,
        [Description("Cidade")]
        cidade,
        [Description("Cpf")]
        cpf,
        [Description("Endereco")]
        endereco,
        [Description("Estado_civil")]
        estado_civil,
        [Description("Identidade")]
        identidade,
        [Description("Itens")]
        itens,
        [Description("Nacionalidade")]
        nacionalidade,
        [Description("Nome")]
        nome,
        [Description("Valor")]
        valor,
        [Description("Vlr_extenso")]
        vlr_extenso,
        [Description("Auto_escola")]
        auto_escola,
        [Description("Condicoes_pagamento")]
        condicoes_pagamento,
        [Description("Endereco_cfc")]
        endereco_cfc,
        [Description("Telefone_cfc")]
        telefone_cfc,
        [Description("Termo")]
        termo,
    }
}
