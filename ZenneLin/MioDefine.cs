/*
 * Declares the two result codes returned by link calls such as NtdCommunicateIRNOP.Open.
 */
namespace ZenneLin
{
	public class MioDefine
	{
		public enum ReturnValue
		{
			NTD_OK,
			NTD_NG
		}
	}
}
