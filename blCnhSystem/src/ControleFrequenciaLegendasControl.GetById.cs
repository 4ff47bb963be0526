using BLBase;
using dbCnhSystem;
using System;
using System.Collections.Generic;
using Util;

namespace blCnhSystem
{
    /// <summary>
    /// Business control for the topic legends of an attendance control. It maps each database row
    /// to a ControleFrequenciaLegendas.
    /// </summary>
    /// <remarks>The members this file repeated are in ControleFrequenciaLegendasControl.cs; this
    /// part adds getById.</remarks>
    public partial class ControleFrequenciaLegendasControl : BLBase.ControlMaster
    {
        public override busMaster getById(object[] args)
        {
            throw new NotImplementedException();
        }
    }
}
