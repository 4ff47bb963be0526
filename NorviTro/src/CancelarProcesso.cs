/*
 * Declares two delegate types, each taking one Boolean and returning nothing.
 */
using System;

namespace NorviTro {
    public delegate void ProcessoCanceladoHandler(Boolean resp);

    public delegate void CancelarProcessoHandler(Boolean resp);
}
