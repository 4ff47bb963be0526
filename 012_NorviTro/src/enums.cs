namespace NorviTro {
    /// <summary>
    /// Kinds of loading message a screen can show while work runs.
    /// </summary>
    public enum LoadingType { Carregando, Aguarde, Salvando, Gerando, Processando, Cancelando, Enviando }

    /// <summary>
    /// The Custom kinds let the caller supply its own notification content.
    /// </summary>
    public enum TipoNotificacao { Erro, Sucesso, CustomErro, CustomSucesso, Custom }
}
