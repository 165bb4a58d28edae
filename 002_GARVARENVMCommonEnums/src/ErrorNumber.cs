/*
 * Numbers management and plugin error codes in blocks: general 1 and 2, database and quit queue
 * 101 to 110, email 201 and 202, file access 301, and FTP upload 901 to 904.
 * PluginSystemErrorFirst and PluginSystemErrorLast bound a range. A plugin code such as 100042 is
 * found by comparing it against both bounds; it casts to ErrorNumber but has no name. There is no
 * zero member.
 */
namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration ErrorNumber
    /// </summary>
    public enum ErrorNumber
    {
        ManagementCannotCreateLogFile = 1,
        ManagementGeneralException = 2,

        ManagementDataBaseNotFound = 101,
        ManagementDataBaseDefaultNotFound = 102,
        ManagementDataBaseCannotInit = 103,
        ManagementDataBaseException = 104,
        ManagementDataBaseCannotAttach = 105,
        ManagementDataBaseCannotBackup = 106,
        ManagementDataBaseCannotRestore = 107,
        ManagementDataBaseWrongVersion = 108,
        ManagementQuitQueueOverrun = 109,
        ManagementQuitQueueReady = 110,

        ManagementEmailSendServiceFailed = 201,
        ManagementEmailSendAlertFailed = 202,

        ManagementFileIOErrorOpenIvisDesc = 301,

        ManagementFtpUploadConnectFailure = 901,
        ManagementFtpUploadProtocolError = 902,
        ManagementFtpUploadUnknownError = 903,
        ManagementFtpUploadThreadException = 904,

        PluginSystemErrorFirst = 100000,  // PluginSystemErrorFirst number!
        PluginSystemErrorLast = 199999,   // PluginSystemErrorLast number!
    }
}
