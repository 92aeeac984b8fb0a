using System;
using System.Windows.Forms;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("SydeVel.Tests")]

namespace Package.BrareRo
{
	internal class Program
	{
		/// <summary>
		/// Asks for the server and database (FormSelectDatabase), then runs the package behind the
		/// progress dialog. Takes no arguments.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			PackageExecutor packageExecutor = new PackageExecutor();
			using (FormSelectDatabase qDialog = new FormSelectDatabase(packageExecutor))
			{
				if (qDialog.ShowDialog() != DialogResult.OK)
					return;
			}

			try
			{
				using (ProgressDialog qProgress = new ProgressDialog(true))
				{
					qProgress.ImageText = PackageUtils.GetPackageName();
					qProgress.Run(packageExecutor);
				}
				if (!packageExecutor.Quiet)
				{
					MessageBox.Show(string.Format("Database '{0}' on server '{1}' is ready.", packageExecutor.DatabaseName, packageExecutor.ServerName),
						PackageUtils.GetPackageName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception exc)
			{
				PackageUtils.ShowMsg(exc);
			}
		}
	}
}
