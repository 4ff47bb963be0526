/*
 * Entries are numbered 1 to 6, with S = 0 as the prompt and default. Nenhum is a second name for
 * S's value, not a new value.
 */
using System.ComponentModel;
using ListaPesquisas.Lib;

namespace UtilCNHSystem.Enums
{
    public enum TipoDAE
    {
        //linha abaixo sempre no topo
        [Description("Selecione...")]
        S = 0,
        [Description("Exame de direção ou repetência")]
        exame_direcao_repetencia = 1,
        [Description("Adição de categoria / Mudança de Categoria")]
        adicao_categoria = 2,
        [Description("Exame LEGISL/REPET.-Primeira habilitação")]
        exame_primeira = 3,
        [Description("Expedição de licença de aprendizagem")]
        expedicao_licenca = 4,
        [Description("Alteração de dados da habilitação")]
        alteracao_dados = 5,
        [Description("Inscrição para exame de habilitação")]
        inscricao_exame_habilitacao = 6,
        /// <summary>
        /// Nenhum and S share value 0, so Enum.GetNames lists both. ToString of 0 may return either
        /// name, so compare values, not names.
        /// </summary>
        [Description("Selecione...")]
        Nenhum = S // the name Processos uses for the prompt
    }
}
