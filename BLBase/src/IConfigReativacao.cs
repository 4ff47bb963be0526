using dbBase;

namespace BLBase
{
    /// <summary>
    /// Interface que permite padronizar as business que implementarem reativação
    /// de registros
    /// </summary>
    public interface IConfigReativacao
    {
        /// <summary>
        /// Obtém a classe de persistência
        /// </summary>
        /// <returns></returns>
        IDBClass GetDbClass();

        /// <summary>
        /// Devolve qual a query que deve ser montada para a pesquisa de itens inativos
        /// </summary>
        /// <returns></returns>
        TiposCompQuery GetQueryAdicional();

        /// <summary>
        /// Processamento realizado antes de carregar a tela
        /// </summary>
        void PreProcesso();

        /// <summary>
        /// Processamento depois de realizar a ativação do registro
        /// </summary>
        void PosProcesso();


        /// <summary>
        /// Retorna o nome da entidade sendo selecionada
        /// Usado para montar campos do label
        /// </summary>
        /// <returns></returns>
        string GetNomeEntidade();

    }
}
