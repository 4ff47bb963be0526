/*
 * Builds an empty financial-module entity from its type name, and passes any name it does not
 * recognise to the BeanFactory base.
 */
using MenuBase;
using BLBase;
namespace BlModuloFinanceiro
{
    public class BeansFactory : BeanFactory
    {
        public override busMaster Create(string tipo)
        {
            switch (tipo)
            {
                case "Titulos":
                    return new Titulos();

                case "Bancos":
                    return new Bancos();

                case "Contas":
                    return new Contas();

                case "MovimentoBancario":
                    return new MovimentoBancario();

                case "TitulosBaixa":
                    return new TitulosBaixa();

                case "MovimentoBancarioTitulos":
                    return new MovimentoBancarioTitulos();

                case "Agentes":
                    return new Agentes();

                // The key "TituloProtesto" creates a TitulosProtesto, so the string and the class
                // name differ.
                case "TituloProtesto":
                    return new TitulosProtesto();

                case "CentrosCusto":
                    return new CentrosCusto();

                case "LocaisBaixa":
                    return new LocaisBaixa();

                // Empty and null names return null here and never reach base.Create.
                case "":
                case null:
                    return null;
            }
            return base.Create(tipo);
        }
    }
}
