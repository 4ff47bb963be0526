/*
 * Keeps one process-wide Color in a static property that any code can read or replace.
 */
using System.Drawing;

namespace BlModuloFinanceiro
{
    public static class AspectRepository
    {
        public static Color Cor { get; set; }
    }
}
