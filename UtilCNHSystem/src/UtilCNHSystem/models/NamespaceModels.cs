namespace UtilCNHSystem.models
{
    /// <summary>
    /// 029's frmMapaAulasNovo imports the namespace UtilCNHSystem.models and uses nothing of it;
    /// this empty type only makes the namespace exist.
    /// </summary>
    internal static class NamespaceModels
    {
    }
}
