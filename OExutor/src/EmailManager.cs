/*
 * Declares an empty class with no fields, methods or behaviour.
 */
namespace OExutor
{
    class EmailManager
    {
    }
}
