/*
 * Business object for a state attached to a menu exception: its own id, the owning exception's id
 * and the state text, which starts empty. The primary key is IDMenuExcessoesEstados. GetValues
 * returns the three fields in declaration order, and GetDescription throws NotSupportedException.
 */
using System;
using BLBase;

namespace MenuBase
{
    public class MenuExcessoesEstados : busMaster
    {
        public int IDMenuExcessoesEstados { get; set; }
        public int IDMenuExcessoes { get; set; }
        public string Estado { get; set; }

        public MenuExcessoesEstados()
        {
            IDMenuExcessoesEstados = 0;
            IDMenuExcessoes = 0;
            Estado = "";
        }


        public override string GetDescription()
        {
            throw new NotSupportedException();
        }

        public override int GetPK()
        {
            return IDMenuExcessoesEstados;
        }

        public override void SetPK(int Valor)
        {
            IDMenuExcessoesEstados = Valor;
        }

        public override object[] GetValues()
        {
            return new object[3] { IDMenuExcessoesEstados, IDMenuExcessoes, Estado };
        }
    }
}
