/*
 * Holds a single string constant, Exchange, whose value equals its name.
 */
using System.Runtime.CompilerServices;

namespace DropoffOnCounter.Const
{
    public class CloundPrintConst
    {
        public const string Exchange = "Exchange";
    }
}
