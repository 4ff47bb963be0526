using System;

namespace UtilCNHSystem
{
    /// <summary>
    /// Classe que define algumas constantes usadas no sistema
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Tamanho máximo para gravação de imagens no banco, algumas são obrigatórias ter menos de 1 mb.
        /// </summary>
        public const Int32 TamanhoMaximoImagens = 1000000;
        /// <summary>
        /// tamanho de cada linha do datagri
        /// </summary>
        public const Single TamanhoLinha = 30.0F;
    }
}
