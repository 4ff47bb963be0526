/*
 * Four IMontaQuery strategies, each returning the extra query fragment from a matching dbBaseClass
 * helper: the default fragment, one by user id, one by program id, or one by both. Each implements
 * the interface explicitly, so the method is reachable only through an IMontaQuery reference.
 */
using dbBase;

namespace BLBase
{
    public class MontaQueryDefault : IMontaQuery
    {
        string IMontaQuery.MontaQuery(int id_programa, int id_usuario)
        {
            return dbBaseClass.MontaQueryAdicionalDefault();
        }
    }

    public class MontaQueryIdUsuario : IMontaQuery
    {
        string IMontaQuery.MontaQuery(int id_programa, int id_usuario)
        {
            return dbBaseClass.MontaQueryAdicionalUsuario(id_usuario);
        }
    }

    public class MontaQueryIdPrograma : IMontaQuery
    {
        string IMontaQuery.MontaQuery(int id_programa, int id_usuario)
        {
            return dbBaseClass.MontaQueryAdicionalPrograma(id_programa);
        }
    }

    public class MontaQueryUsuarioPrograma : IMontaQuery
    {
        string IMontaQuery.MontaQuery(int id_programa, int id_usuario)
        {
            return dbBaseClass.MontaQueryAdicionalUsuarioProgrma(id_programa, id_usuario);
        }
    }
}
