using System;
using System.Collections.Generic;

namespace NorviTro
{
    /// <summary>
    /// Contract shared by input fields so a form can fill, check, flag and focus them uniformly
    /// without knowing the concrete control type.
    /// </summary>
    public interface IControl
    {
        /// <summary>
        /// The value arrives untyped, so each implementing control must convert it itself.
        /// </summary>
        void SetaValor(object valor);

        Boolean VerificaAlteracao();

        /// <summary>
        /// Indica se o campo esta OK ou se esta com valor inválido
        /// </summary>
        /// <param name="valor">True - Erro; False - OK</param>
        void SetaErro(Boolean valor, String Mensagem);

        String GetProperty();

        bool Focus();

        List<int> Tabindex();
    }
}
