/*
 * Contract for anything that can be asked to refresh its data.
 */
using System.Windows.Forms;

namespace blCnhSystem
{
    public interface IContent
    {
        void UpdateData();
    }
}
