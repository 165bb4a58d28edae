/*
 * Records a list check result; zero means not checked, which is distinct from NoOnLists.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration EntryList
    /// </summary>
    public enum EntryList
    {
        ListNotChecked = 0,
        Blacklisted = 1,
        Whitelisted = 2,
        NoOnLists = 3,
    }
}
