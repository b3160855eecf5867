// Stand-in for the program's hidden-strings class. It decodes nothing: every id gives string.Empty.
namespace A
{
	internal static class cee154428c32a03aaf8d5ec4ebca0fc5c
	{
		public static string c00417074476f5c82ed32ddc27091d6a3(int id)
		{
			return string.Empty;
		}
	}
}
