using System;

namespace Serializacao
{
    /// <summary>
    /// A bean that writes itself to bytes and reads itself back. deserializar fills the instance
    /// it is called on and returns it.
    /// </summary>
    public interface Serializavel
    {
        String getNomeClasse();

        byte[] serializar();

        Serializavel deserializar(byte[] _dados);
    }
}
