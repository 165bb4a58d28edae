namespace Diagnostic
{
    /// <summary>
    /// Logic Enum
    /// </summary>
    public enum Logic
    {
        /// <summary>
        /// No Value
        /// </summary>
        NotSet = -1,

        /// <summary>
        /// And
        /// </summary>
        And = 0x1,

        /// <summary>
        /// Or
        /// </summary>
        Or = 0X2
    }

    /// <summary>
    /// Operation Enum
    /// </summary>
    public enum Operation
    {
        /// <summary>
        /// No Value
        /// </summary>
        NotSet = -1,

        /// <summary>
        /// 0 - No action to take except data logging
        /// </summary>
        Log  = 0,

        /// <summary>
        /// 1 - Less then, Data Less Than Value specified will cause alert notification
        /// </summary>
        LessThan = 0x1,

        /// <summary>
        /// 2 - Greater then, Data Greater Than Value specified will cause alert notification
        /// </summary>
        GreaterThan = 0x2,

        /// <summary>
        /// 3 - The data must be equal to that specified for alert notification to occur
        /// </summary>
        Equal = 0x3,

        /// <summary>
        /// 4 - The data must not be equal to that specified for alert notification to occur
        /// </summary>
        NotEqual = 0x4
    }

    /// <summary>
    /// SNMP Type Enum
    /// </summary>
    public enum SNMPType
    {
        /// <summary>
        /// Requires an SNMP Manager running on each terminal node (Only available as a trap)
        /// </summary>
        SNMPv1 = 0,

        /// <summary>
        /// Supports GetRequest, GetNext, GetBulk and Inform request messages
        /// </summary>
        SNMPv2 = 1
    }
}
