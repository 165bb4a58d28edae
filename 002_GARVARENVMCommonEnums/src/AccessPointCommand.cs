#region Using Directives

#endregion

namespace GARVAREN.VM.CommonEnums
{
    /// <summary>
    /// Enumeration AccessPointCommand
    /// </summary>
    public enum AccessPointCommand
    {
        /// <summary>
        /// Values are explicit so the numbers stay stable wherever a command is stored or sent;
        /// zero is the default of an unset field.
        /// </summary>
        Invalid = 0,         // user command is invalid
        EnableAccessPoint = 1,  // access point is enabled
        DisableAccessPoint = 2, // access point is disabled
        ExternalAuthorization = 3,  // access point is authorized by an external system
    }
}
