namespace DropoffOnCounter.EnumCommon.Base.AlertEnum
{
    /// <summary>
    /// The "massage_level" of a reply's alert; no member is read by name.
    /// </summary>
    public enum AlertType
    {
    }
}
