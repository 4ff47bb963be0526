/*
 * Declares two delegate types: one maps a value to a busMaster list, one maps a busMaster to a
 * value.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BLBase
{
    public delegate List<busMaster> del_GetInativo(object value);

    public delegate object del_GetValueGetInativacao(busMaster obj);
}
