/*
 * Holds a software path as one public field.
 */
using Belrolix.Win32.UserInterface.Window;

namespace WindowSnap
{
	public class TopMostFormInformation
	{
		public string SoftwarePath;
	}
}
