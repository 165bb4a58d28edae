/*
 * Marks which tables changed as combinable bits; TblLog | TblAlert gives 0x0003, and zero means
 * none.
 */
namespace GARVAREN.VM.CommonEnums
{
    using System;

    /// <summary>
    /// Enumeration DatabaseUpdatedTables
    /// </summary>
    [Flags]
    public enum DatabaseUpdatedTables
    {
        TblLog = 0x0001,

        TblAlert = 0x0002,

        TblInfo = 0x0004,

        TblRecord = 0x0008,

        TblPlate = 0x0010,
    }
}
