/*
 * Declares an empty public class whose constructor does nothing.
 */
namespace MenuDinamico
{
    public class ApplicationCommands
    {
         public ApplicationCommands()
        {
        }
    }
}
