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

        /// <summary>
        /// The command interpreter Integracao.ConectarSite.GetStringCertificado runs the certificate
        /// tool through (cmd.exe on Windows).
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("/bin/sh")]
        public string Interpretador
        {
            get { return (string)this["Interpretador"]; }
        }

        /// <summary>
        /// The line the interpreter is given to run the certificate tool, which signs with the
        /// school's digital certificate and writes certprodesp.ret in the program's folder: {0}
        /// receives that folder and {1} the portal's address (UrlPortal). On Windows e.g.
        /// cd /d "{0}" &amp; certificado_prodesp.exe CODIGO USUARIO SENHA {1}/cnhsystem/cnhsystem.html;
        /// here the stand-in stubs/CertificadoDigital, copied beside the program.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("cd \"{0}\" && python3 certificado_prodesp.py 0001 AUTOESCOLA autoescola {1}/cnhsystem/cnhsystem.html")]
        public string ComandoCertificado
        {
            get { return (string)this["ComandoCertificado"]; }
        }
    }
}
