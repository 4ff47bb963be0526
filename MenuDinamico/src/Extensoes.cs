using System;

namespace MenuDinamico
{
    public static class Extensoes
    {
        /// <summary>
        /// True when tp derives, at any depth, from tpPai (frmCadMenu: a module's frmX from frmBase).
        /// </summary>
        public static bool IsChild(this Type tp, Type tpPai)
        {
            return tp.IsSubclassOf(tpPai);
        }
    }
}
