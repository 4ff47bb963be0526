/*
 * Names twenty keys with implicit values from nome = 0 to cidade = 19. Default is nome, and a
 * member added mid-list renumbers every member after it.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum TemplateGenericoParametrosPadrao
    {
        [Description("Nome")]
        nome,
        [Description("Rg")]
        rg,
        [Description("Renach")]
        renach,
        [Description("Orgao_expedidor")]
        orgao_expedidor,
        [Description("Cpf")]
        cpf,
        [Description("Pai_nome")]
        pai_nome,
        [Description("Mae_nome")]
        mae_nome,
        [Description("Data_nascimento")]
        data_nascimento,
        [Description("Estado_civil")]
        estado_civil,
        [Description("Naturalidade")]
        naturalidade,
        [Description("Endereco_aluno")]
        endereco_aluno,
        [Description("Categoria")]
        categoria,
        [Description("Auto_escola")]
        auto_escola,
        [Description("Endereco_cfc")]
        endereco_cfc,
        [Description("Telefone_cfc")]
        telefone_cfc,
        [Description("Cidade_cfc")]
        cidade_cfc,
        [Description("Valor")]
        valor,
        [Description("Vlr_extenso")]
        vlr_extenso,
        /// <summary>
        /// This Description is not just the name with a capital first letter: end_estado reads
        /// End_Estado, so the text cannot be rebuilt from the name alone.
        /// </summary>
        [Description("End_Estado")]
        end_estado,
        [Description("Cidade")]
        cidade
    }
}
