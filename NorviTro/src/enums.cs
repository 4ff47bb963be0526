namespace NorviTro {
    /// <summary>
    /// Kinds of loading message a screen can show while work runs.
    /// </summary>
    public enum LoadingType { Carregando, Aguarde, Salvando, Gerando, Processando, Cancelando, Enviando,
        // Other names the callers give the same kinds (each named after the work it covers).
        Spinner16x16 = Carregando, BRA = Carregando, Rotation = Carregando, DoubleCircle = Carregando,
        Espera = Aguarde, Waffle = Aguarde, DoubleRing = Aguarde, Doughnut = Aguarde,
        AlterandoAluno = Salvando, Bar = Salvando, Spinner = Salvando,
        GerandoMapaGrade = Gerando,
        Processamento = Processando, Progress = Processando, TripleCube = Processando, Line = Processando, BigPointsRound = Processando }

    /// <summary>
    /// The Custom kinds let the caller supply its own notification content.
    /// </summary>
    public enum TipoNotificacao { Erro, Sucesso, CustomErro, CustomSucesso, Custom,
        // Other names the callers give the same kinds: fields marked in error, a plain save, and the
        // caller's own Texto with the error or success image.
        CamposErro = Erro, Invalid = Erro, InvalidData = Erro, Warning = Erro,
        AddOk = Sucesso, Sucess = Sucesso,
        Error = CustomErro, ExcErro = CustomErro, Atencao = CustomErro,
        ExcOk = CustomSucesso, Info = CustomSucesso }
}
