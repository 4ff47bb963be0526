/*
 * Master and child shapes for lesson map data: the master holds a date, start and end times as
 * strings, and its children.
 */
using System;
using System.Collections.Generic;
using BLBase;

namespace blCnhSystem
{
    /// <summary>
    /// T must be both a busMaster and a MapaAulaDataChildMaster, so every child exposes IdMapaPai
    /// to link it to its master.
    /// </summary>
    public interface MapaAulaDataMaster<T> where T : busMaster, MapaAulaDataChildMaster
    {
        DateTime Data { get; set; }
        string HoraInicio { get; set; }
        string HoraFim { get; set; }
        List<T> lstChild { get; set; }
        int IdColaboradores { get; }
    }

    public interface MapaAulaDataChildMaster
    {
        int IdMapaPai { get; set; }
    }
}
