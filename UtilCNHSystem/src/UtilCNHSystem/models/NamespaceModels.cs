namespace UtilCNHSystem.models
{
    /// <summary>
    /// MapaAulasNovo's frmMapaAulasNovo imports the namespace UtilCNHSystem.models and uses nothing of it;
    /// this empty type only makes the namespace exist.
    /// </summary>
    internal static class NamespaceModels
    {
    }
}
