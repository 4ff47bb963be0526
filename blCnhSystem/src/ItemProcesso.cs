/*
 * Extends Item with an optional delivery date, which ItemControl.ParseTaxa leaves null when the
 * row has none.
 */
using System;

namespace blCnhSystem
{
    public class ItemProcesso : Item
    {
        public DateTime? DataEntrega { get; set; }
    }
}
