namespace GARVAREN.VM.CommonEnums
{
	public enum RedundancyState
	{
		/// <summary>
		/// Invalid is 0, the value of an unset state.
		/// </summary>
		Invalid = 0,
		RedundancyReady,	//Redundancy server ready to take over
		RedundancyFailed,	//Redundancy server reported error
		RedundancyStopped	//Redundancy server stopped
	}
}
