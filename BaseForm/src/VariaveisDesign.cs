namespace BaseForm
{
    /// <summary>
    /// Facts about the signed-in operator that change what the screens allow.
    /// </summary>
    public static class VariaveisDesign
    {
        /// <summary>An administrator may alter regulated records.</summary>
        public static bool UsuarioAdministrador { get; set; }
    }
}
