/*
 * Holds one process-wide integer, idOperador, that any code can read or set; it stays 0 until
 * assigned.
 */
namespace dbBase
{
    public static class dbVariaveisSistema
    {
        static public int idOperador { get; set; }
    }
}
