namespace CommonLib.Enums
{
	/// <summary>
	/// Where a video's parts are read from; the value is the LocalIO.GetDir id of its folder.
	/// </summary>
	public enum VideoSrcType
	{
		File = 1
	}
}
