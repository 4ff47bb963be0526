using System.Configuration;

namespace dbBase
{
    /// <summary>
    /// The connection settings: which engine (DbUtilizado: "MySql" or "FireBird") and its
    /// connection string. Saved per user; the defaults reach the local MariaDB.
    /// </summary>
    public sealed class dbSet : ApplicationSettingsBase
    {
        private static dbSet defaultInstance = (dbSet)Synchronized(new dbSet());

        public static dbSet Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Sets every setting before saving: Mono writes a setting left unchanged on this instance
        /// as blank.
        /// </summary>
        public override void Save()
        {
            DbUtilizado = DbUtilizado;
            ConnectionString = ConnectionString;
            base.Save();
        }

        [UserScopedSetting]
        [DefaultSettingValue("MySql")]
        public string DbUtilizado
        {
            get { return (string)this["DbUtilizado"]; }
            set { this["DbUtilizado"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Server=localhost;Database=criar_cnhsystem_db;Uid=sistema;Pwd=sistema")]
        public string ConnectionString
        {
            get { return (string)this["ConnectionString"]; }
            set { this["ConnectionString"] = value; }
        }
    }
}
