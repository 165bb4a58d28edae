namespace GARVAREN.VM.CommonEnums
{
	public enum RamType
	{
		/// <summary>
		/// Invalid is implicitly 0, the value of an unset type.
		/// </summary>
		Invalid,
		LastAlertJpeg,		//letztes alarmbild pro alarm
		LastAlertHistory	//immer alarmm kaskade
	}
}
