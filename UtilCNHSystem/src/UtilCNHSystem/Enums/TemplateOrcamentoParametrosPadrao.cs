/*
 * Names twenty-one keys with implicit values from atendente = 0 to observacao_orcamento = 20.
 * Default is atendente, and each Description is the member name with its first letter capitalized.
 */
using ListaPesquisas.Lib;
using System.ComponentModel;

namespace UtilCNHSystem.Enums
{
    public enum TemplateOrcamentoParametrosPadrao
    {
        [Description("Atendente")]
        atendente,
        [Description("Data")]
        data,
        [Description("Servico_categoria")]
        servico_categoria,
        [Description("Itens")]
        itens,
        [Description("Total_itens")]
        total_itens,
        /// <summary>
        /// condicao_pagamento (5) and condicoes_pagamento (16, below) are separate members with
        /// separate Description texts, so a value or text for one never matches the other.
        /// </summary>
        [Description("Condicao_pagamento")]
        condicao_pagamento,
        [Description("Forma_pagamento")]
        forma_pagamento,
        [Description("Valor_parcela")]
        valor_parcela,
        [Description("Total_aulas_teoricas")]
        total_aulas_teoricas,
        [Description("Total_aulas_praticas")]
        total_aulas_praticas,
        [Description("Total_demais_aulas")]
        total_demais_aulas,
        [Description("Total_despesas_exames")]
        total_despesas_exames,
        [Description("Taxas")]
        taxas,
        [Description("Total_taxas")]
        total_taxas,
        [Description("Auto_escola")]
        auto_escola,
        [Description("Nome")]
        nome,
        [Description("Condicoes_pagamento")]
        condicoes_pagamento,
        [Description("Endereco_cfc")]
        endereco_cfc,
        [Description("Telefone_cfc")]
        telefone_cfc,
        [Description("Qtd_aulas")]
        qtd_aulas,
        [Description("Observacao_orcamento")]
        observacao_orcamento,
    }
}
