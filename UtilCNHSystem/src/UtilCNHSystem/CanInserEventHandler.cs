/*
 * Two handler shapes for drag events that pass CanInsertEventArgs together with the DragEventArgs.
 */
using System.Windows.Forms;


namespace UtilCNHSystem
{
    public delegate void CanInserEventHandler(object sender, CanInsertEventArgs e, DragEventArgs drgevent);
    
    /// <summary>
    /// Because drgevent_retorno is an out parameter, every handler must assign it before returning.
    /// </summary>
    public delegate void CanInserEventHandlerReturn(object sender, CanInsertEventArgs e, DragEventArgs drgevent, out DragEventArgs drgevent_retorno);
}
