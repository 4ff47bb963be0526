/*
 * Maps a type name to a new business object for five names: Operadores, PerfisOperadores,
 * Municipios, Sistemas and Usuarios. Create is virtual, so a subclass can add names, and any other
 * name throws an Exception.
 */
using System;
using BLBase;
using dbBase;

namespace MenuBase
{
    public class BeanFactory
    {
        public virtual busMaster Create(String tipo)
        {
            switch (tipo)
            {
                case "Operadores":
                    return new Operadores();
                case "PerfisOperadores":
                    return new PerfisOperadores();
                case "Municipios":
                    return new Municipios();
                case "Sistemas":
                    return new Sistemas();
                case "Usuarios":
                    return new Usuarios();
                default:
                    throw new Exception("Bean nao implementada");
            }
        }
    }

}
