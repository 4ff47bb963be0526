/*
 * Declares the handler signature for events that carry ExecutedEventArgs.
 */
namespace OExutor
{
    public delegate void ExecutedEventHandler(object sender, ExecutedEventArgs e);
}
