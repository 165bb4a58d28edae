namespace GARVAREN.VM.SysConf
{
    //Wird nicht mehr verwendet! Nutzen Sie die verschiedenen Alarm-Events
    /// <summary>
    /// ActiveAlarmList in Managementserver Configuration.
    /// </summary>
    public enum AlarmOperationMode
    {
        /// <summary>
        /// AppendOperation keeps every alarm displayed, while ShiftOperation shows only one alarm
        /// at a time.
        /// </summary>
        AppendOperation = 0,	// Anzeige aller Alarme

        ShiftOperation = 1		// Nur ein Alarm am Bildschirm

    }
}
