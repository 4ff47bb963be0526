/*
 * Carries a login attempt's user, password and cancel flag.
 */
namespace MenuBase
{
    public class TryLoginEventArgs
    {
        public string Usuario { get; set; }

        public string Senha { get; set; }

        public bool Cancelar { get; set; }
    }
}
