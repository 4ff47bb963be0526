/*
 * Maps the same five type names that BeanFactory accepts to their controller objects. Create is
 * virtual, so a subclass can extend it, and any other name throws. A name added to one factory is
 * not known to the other.
 */
using System;
using dbBase;
using BLBase;

namespace MenuBase
{
    public class ControlFactory
    {
        public virtual ControlMaster Create(String tipo)
        {
            switch (tipo)
            {
                case "Operadores":
                    return new OperadoresControl();
                case "PerfisOperadores":
                    return new PerfisOperadoresControl();
                case "Municipios":
                    return new MunicipiosControl();
                case "Sistemas":
                    return new SistemasControl();
                case "Usuarios":
                    return new UsuariosControl();
                default:
                    throw new Exception("Tipo de controle não implementado");
            }
        }
    }

}
