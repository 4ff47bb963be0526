/*
 * Business object for a menu exception record: its own id and the id of the menu it applies to.
 * GetPK and SetPK use IDMenuExcessoes, GetValues returns both ids in that order, and
 * GetDescription throws NotSupportedException.
 */
using System;
using BLBase;

namespace MenuBase
{
    public class MenuExcessoes : busMaster
    {
        public int IDMenuExcessoes { get; set; }
        public int IDMenu { get; set;}

        public MenuExcessoes()
        {
            IDMenuExcessoes = 0;
            IDMenu = 0;
        }

        public override string GetDescription()
        {
            throw new NotSupportedException();
        }

        public override int GetPK()
        {
            return IDMenuExcessoes;
        }

        public override void SetPK(int Valor)
        {
            IDMenuExcessoes = Valor;
        }

        public override object[] GetValues()
        {
            return new object[2] { IDMenuExcessoes, IDMenu };
        }
    }
}
