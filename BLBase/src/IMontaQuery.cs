namespace BLBase
{
    /// <summary>
    /// Interface que deve ser implementada pelas BL que utilizam a montagem padrão
    /// da query de seleção de registros
    /// </summary>
    public interface IMontaQuery
    {
        /// <summary>
        /// Mmonta a query para seleção/consulta de registros
        /// </summary>
        /// <returns></returns>
        string MontaQuery(int id_programa, int id_usuario);

    }

    /// <summary>
    /// Tipos de querys que vão ser adicionadas após o where
    /// </summary>
    public enum TiposCompQuery
    {
        /// <summary>
        /// Selects which extra condition is appended after the WHERE clause of the inactive-record
        /// search.
        /// </summary>
        Default,Usuario,Programa,UsuarioPrograma,Custom,
        // Other names the callers give the same kinds. No extra condition: the search and
        // register screens, the report grids' designer default, the reactivation configs.
        Nenhum = Default, Nenhuma = Default, NENHUM = Default, NaoInformado = Default, NaoDef = Default,
        Padrao = Default, QueryDefault = Default, SemQuery = Default, Todos = Default, Where = Default,
        sqlWHERE = Default, SqlQuery = Default, Igual = Default, IGUAL = Default, equals = Default,
        Equal_FN = Default, CAMPO_IGUAL = Default, COINCIDENTE = Default, Like = Default, CONTEM = Default,
        Name = Default, Desc = Default, OU = Default, PESQ_STRING = Default, IS_NULL = Default,
        LISTAR = Default, LeftJoin = Default, OutrosFiltros = Default, NaoInativadosLogicamente = Default,
        Inativados = Default, QueryInativos = Default,
        // The caller's own IMontaQuery builds the condition (report configs, IConfigPesqCustom
        // searches, the COUNT run over a report's query).
        Filtro = Custom, BINARIO = Custom, StartsWithName = Custom, PESQ_NONEAND = Custom, COUNT = Custom
    }
}
