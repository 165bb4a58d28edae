namespace GARVAREN.VM.CommonEnums
{
	/// <summary>
	/// Describes the content stream of a multiplexed stream
	/// </summary>
	public enum StreamContentType
	{
		/// <summary>
		/// None is 0, the value when no stream content is set.
		/// </summary>
		None = 0,
		FullFrame,
		MetaData
	}
}
