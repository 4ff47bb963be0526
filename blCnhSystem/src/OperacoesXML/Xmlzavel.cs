/*
 * Contract for objects that write themselves as XML, read from a string, and validate with a
 * message.
 */
using System;
using System.Xml;

namespace blCnhSystem.OperacoesXML
{
    public interface Xmlzavel
    {
        String GetOperacao { get; }

        String BlockTag { get; }

        void write (XmlTextWriter XTW);

        void Read (String XTR);

        bool isValid (out String Mensagem);
    }
}
