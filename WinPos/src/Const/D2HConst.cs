/*
 * Constants for door-to-home slips: header states, fail-case codes, cost codes and status numbers
 * 1 to 5.
 */
using System.Collections.Generic;

namespace WinPos.Const.D2H
{
    public class D2HHeadState
    {
        /// <summary>
        /// Default numbering gives empty 0, created 1, found 2.
        /// </summary>
        public enum State { empty, created, found }
    }

    /// <summary>The FailCase codes that D2HExtention records on a scan.</summary>
    public static class D2HFailCase
    {
        public const int AlreadyScanQR = 1;
        public const int InvalidSenderAddress = 4;
        public const int InvalidCOD = 6;
    }

    public static class D2HConstant
    {
        public static readonly List<string> D2HCosts = new List<string> { "TRANS", "RAS", "FUEL" };
        public const int StatusCreated = 1, StatusPending = 2, StatusCompleted = 3, StatusPaid = 4, StatusDeleted = 5;
    }
}
