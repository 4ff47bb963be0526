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
        Default,Usuario,Programa,UsuarioPrograma,Custom
    }
}
