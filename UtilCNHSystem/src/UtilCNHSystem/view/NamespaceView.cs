namespace UtilCNHSystem.view
{
    /// <summary>
    /// MapaAulasNovo's frmMapaAulasNovo imports the namespace UtilCNHSystem.view and uses nothing of it; this
    /// empty type only makes the namespace exist.
    /// </summary>
    internal static class NamespaceView
    {
    }
}
