/*
 * Declares a generic callback that takes an object and XML in a memory stream.
 */
using System.IO;
using System.Web;


namespace blCnhSystem.OperacoesXML
{
    public delegate void ComplementaLeitura<T>(T obj,MemoryStream xml);
}
