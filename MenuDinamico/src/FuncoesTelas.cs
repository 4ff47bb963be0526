namespace MenuDinamico
{
    /// <summary>
    /// Which rights a module's screen uses (from its ExtendedProperties) and its special
    /// permissions; frmPermissoesNew shows only those. A screen that declares nothing uses all four.
    /// </summary>
    public class FuncoesTelas
    {
        public FuncoesTelas() : this(true, true, true, true, new string[0])
        {
        }

        public FuncoesTelas(bool incluir, bool alterar, bool excluir, bool imprimir, string[] permissoesEspeciais)
        {
            Incluir = incluir;
            Alterar = alterar;
            Excluir = excluir;
            Imprimir = imprimir;
            PermissoesEspeciais = permissoesEspeciais;
        }

        public bool Incluir { get; private set; }
        public bool Alterar { get; private set; }
        public bool Excluir { get; private set; }
        public bool Imprimir { get; private set; }
        public string[] PermissoesEspeciais { get; private set; }
    }
}
