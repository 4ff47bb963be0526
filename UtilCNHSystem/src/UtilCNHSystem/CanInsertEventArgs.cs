using System;

//Evento para validar antes de fazer alguma coisa. Ex: antes de inserir o registro no banco
namespace UtilCNHSystem
{
    public class CanInsertEventArgs : EventArgs
    {
        public CanInsertEventArgs(bool CanInsert)
        {
            this.CanInsert = CanInsert;
        }

        /// <summary>
        /// A handler can set this to false to stop the pending insert.
        /// </summary>
        public bool CanInsert { get; set; }
    }
}
