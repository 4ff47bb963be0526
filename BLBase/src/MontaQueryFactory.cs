/*
 * Maps each TiposCompQuery value to its IMontaQuery strategy.
 */
using dbBase;

namespace BLBase
{
    /// <summary>
    /// Cria um objeto com o comportamento desejado para a banco.
    /// </summary>
    public static class MontaQueryFactory
    {
        public static IMontaQuery Create(TiposCompQuery tp)
        {
            switch (tp)
            {
                case TiposCompQuery.Default:
                    return new MontaQueryDefault();
                case TiposCompQuery.Usuario:
                    return new MontaQueryIdUsuario();
                case TiposCompQuery.Programa:
                    return new MontaQueryIdPrograma();
                case TiposCompQuery.UsuarioPrograma:
                    return new MontaQueryUsuarioPrograma();
                // Any value without a case yields null; ListaBuscaPesq then falls back to another
                // builder, while Navigator stores the result as it is.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Always a new Default builder, used as the fallback when Create returns null.
        /// </summary>
        public static IMontaQuery GetMQueryDefaul()
        {
            return new MontaQueryDefault();
        }
    }

}
