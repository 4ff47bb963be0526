/*
 * Keeps the proxy settings as user-scoped .NET application settings. Each property reads and
 * writes its value by name through the base indexer and falls back to its DefaultSettingValue when
 * nothing has been saved.
 */
using System.Configuration;

namespace BLBase
{
    /// <summary>
    /// The proxy settings ProxyConfig reads and saves (user name and password kept encrypted by
    /// ProxyConfig). Saved per user; by default no proxy is used.
    /// </summary>
    public sealed class ProxySet : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the single shared instance so it can be used from several threads;
        /// Default hands out this one instance.
        /// </summary>
        private static ProxySet defaultInstance = (ProxySet)Synchronized(new ProxySet());

        public static ProxySet Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Usuario
        {
            // The key string must equal the property name, because ApplicationSettingsBase looks
            // each setting up by its property name.
            get { return (string)this["Usuario"]; }
            set { this["Usuario"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Senha
        {
            get { return (string)this["Senha"]; }
            set { this["Senha"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Dominio
        {
            get { return (string)this["Dominio"]; }
            set { this["Dominio"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool UtilizaProxy
        {
            get { return (bool)this["UtilizaProxy"]; }
            set { this["UtilizaProxy"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Servidor
        {
            get { return (string)this["Servidor"]; }
            set { this["Servidor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int Porta
        {
            // The cast relies on the stored value having the property's type; Porta is an int and
            // is 0 when none was saved.
            get { return (int)this["Porta"]; }
            set { this["Porta"] = value; }
        }
    }
}
