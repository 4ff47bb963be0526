using System.ComponentModel;

namespace Util
{
    /// <summary>
    /// Enums shared by the menu and the registration screens. A class (not a namespace) so that
    /// files with "using Util;" can write Enums.TipoMenu.
    /// </summary>
    public static class Enums
    {
        /// <summary>
        /// Kind of menu entry. ItemPasta and Item are the names frmCadMenu uses for a folder and a
        /// screen; they are the same values as Pasta and Tela, so they are stored as "tab" and "btn".
        /// </summary>
        public enum TipoMenu
        {
            Pasta,
            Separador,
            Sistema,
            Tela,
            ItemPasta = Pasta,
            Item = Tela
        }

        /// <summary>
        /// Registration type, by the letter stored for operators and users.
        /// </summary>
        public enum TipoInscricao
        {
            [Description("Física")]
            F,
            [Description("Jurídica")]
            J,
            R,
            I
        }

        public enum Sexo
        {
            Masculino,
            Feminino
        }
    }
}
