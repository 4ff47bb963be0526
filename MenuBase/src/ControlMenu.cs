/*
 * Declares the handler signature for events that carry TryLoginEventArgs.
 */
namespace MenuBase
{
	public delegate void TryLoginHandler(object sender, TryLoginEventArgs e);
}
