namespace GARVAREN.VM.SysConf
{
    /// <summary>
    /// Condition Logic for trigger a camera alert with multiple alert-infocodes.
    /// </summary>
    public enum AlertConditionLogic
    {
        /// <summary>
        /// NO is the zero default and applies no combination of infocodes.
        /// </summary>
        NO = 0,

        AND = 1,

        OR = 2
    }
}
