namespace Integracao.Properties
{
    /// <summary>
    /// The part's settings (Processos imports this namespace). It holds none of its own: the portal's
    /// address is blCnhSystem.ServicosSet.Default.UrlPortal.
    /// </summary>
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }
    }
}
