/*
 * Maps a type name to a new control instance for this module. It answers null for null or empty
 * names and passes any other unlisted name to the base factory. Names must match exactly; for
 * example, "TituloProtesto" yields TitulosProtestoControl.
 */
namespace BlModuloFinanceiro
{
    public class ControlFactory : MenuBase.ControlFactory
    {
        public override BLBase.ControlMaster Create(string tipo)
        {
            switch (tipo)
            {
                // Null and empty names are caught here, so they never reach base.Create.
                case null:
                case "":
                    return null;
                case "CentrosCusto":
                    return new CentrosCustoControl();
                case "Agentes":
                    return new AgentesControl();
                case "Bancos":
                    return new BancosControl();
                case "Contas":
                    return new ContasControl();
                case "Titulos":
                    return new TitulosControl();

                case "TitulosBaixa":
                    return new TitulosBaixaControl();

                case "TituloProtesto":
                    return new TitulosProtestoControl();

                case "MovimentoBancario":
                    return new MovimentoBancarioControl();

                case "MovimentoBancarioTitulos":
                    return new MovimentoBancarioTitulosControl();

                case "LocaisBaixa":
                    return new LocaisBaixaControl();

            }




            // Any other name, including CondicoesPagamento and ContasCarteiras, is resolved by the
            // base factory.
            return base.Create(tipo);
        }
    }
}
