using System;
using System.Windows.Forms;

namespace Package.BrareRo
{
	internal class PackageUtils
	{
		/// <summary>The name the package's windows and messages carry.</summary>
		public static string GetPackageName()
		{
			return "SydeVel Repository Deployment";
		}

		public static void ShowMsg(Exception exc)
		{
			MessageBox.Show(exc.Message, GetPackageName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
