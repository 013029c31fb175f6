namespace ZenneLin
{
	/// <summary>
	/// The camera steps' name for DalmeTor: every member and nested type is DalmeTor's.
	/// </summary>
	public class MioOpenCVWrapper : DalmeTor
	{
	}
}
