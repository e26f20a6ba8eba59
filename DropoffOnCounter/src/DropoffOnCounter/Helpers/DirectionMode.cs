/*
 * Two-valued enum selecting front or back, with Front as the default value 0.
 */
using System.Windows.Forms;

namespace DropoffOnCounter.Helpers
{
    public enum DirectionMode
    {
        Front,
        Back,
    }
}
