using System.Configuration;

namespace blCnhSystem
{
    /// <summary>
    /// Addresses of the outside services the integration calls (the SOAP servers 1 to 3, the time
    /// service, the biometrics page, the traffic portal). By default they point at the local
    /// replacement, stubs/ServicosLocais, on 127.0.0.1.
    /// </summary>
    public sealed class ServicosSet : ApplicationSettingsBase
    {
        private static ServicosSet defaultInstance = (ServicosSet)Synchronized(new ServicosSet());

        public static ServicosSet Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18089/servlet1/Integracao")]
        public string UrlServidor1
        {
            get { return (string)this["UrlServidor1"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18089/servlet2/Integracao")]
        public string UrlServidor2
        {
            get { return (string)this["UrlServidor2"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18089/servlet3/Integracao")]
        public string UrlServidor3
        {
            get { return (string)this["UrlServidor3"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18089/HoraCorreta/Operacoes")]
        public string UrlHoraCorreta
        {
            get { return (string)this["UrlHoraCorreta"]; }
        }

        /// <summary>
        /// Format string of the biometrics page: {0} to {5} receive tipo, inscricao, registro, nome,
        /// area and tentativas.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18089/biometria/cadastro.html?tipo={0}&inscricao={1}&registro={2}&nome={3}&area={4}&tentativas={5}")]
        public string UrlBiometria
        {
            get { return (string)this["UrlBiometria"]; }
        }

        /// <summary>
        /// Root of the traffic department's company portal (Integracao's pages).
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:18089")]
        public string UrlPortal
        {
            get { return (string)this["UrlPortal"]; }
        }
    }
}
