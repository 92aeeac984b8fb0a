// Stand-in for the WiX cabinet library (Microsoft.Deployment.Compression.Cab): packs and unpacks
// .cab files by handing on to Debian's gcab program.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Deployment.Compression
{
	public enum CompressionLevel
	{
		None = 0,
		Min = 1,
		Normal = 6,
		Max = 10
	}
}

namespace Microsoft.Deployment.Compression.Cab
{
	public class CabInfo
	{
		public CabInfo(string path)
		{
			FullName = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
		}

		public string FullName { get; private set; }

		/// <summary>Extracts every file of the cabinet into destDirectory.</summary>
		public void Unpack(string destDirectory)
		{
			string target = destDirectory.Replace('\\', Path.DirectorySeparatorChar);
			Directory.CreateDirectory(target);
			Gcab("-x -C \"" + target + "\" \"" + FullName + "\"");
		}

		/// <summary>Packs the files of sourceDirectory (and below, when includeSubdirectories).</summary>
		public void Pack(string sourceDirectory, bool includeSubdirectories, CompressionLevel compLevel, EventHandler<EventArgs> progressHandler)
		{
			string source = Path.GetFullPath(sourceDirectory.Replace('\\', Path.DirectorySeparatorChar));
			SearchOption option = includeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			List<string> files = new List<string>();
			foreach (string file in Directory.GetFiles(source, "*", option))
			{
				files.Add(file.Substring(source.Length).TrimStart(Path.DirectorySeparatorChar));
			}
			Create(source, files, compLevel);
		}

		/// <summary>Packs the given files, each under its own name; relative names are taken against sourceDirectory.</summary>
		public void PackFiles(string sourceDirectory, IList<string> sourceFileNames, IList<string> fileNames)
		{
			string source = string.IsNullOrEmpty(sourceDirectory) ? Directory.GetCurrentDirectory() : sourceDirectory;
			List<string> files = new List<string>();
			foreach (string name in sourceFileNames)
			{
				files.Add(Path.GetFullPath(Path.Combine(source, name.Replace('\\', Path.DirectorySeparatorChar))));
			}
			Create(source, files, CompressionLevel.Normal);
		}

		private void Create(string workingDirectory, IList<string> files, CompressionLevel compLevel)
		{
			string args = "-c " + (compLevel == CompressionLevel.None ? string.Empty : "-z ") + "-n \"" + FullName + "\"";
			foreach (string file in files)
			{
				args += " \"" + file + "\"";
			}
			Gcab(args, workingDirectory);
		}

		private static void Gcab(string arguments, string workingDirectory = null)
		{
			ProcessStartInfo start = new ProcessStartInfo("gcab", arguments)
			{
				UseShellExecute = false,
				RedirectStandardError = true,
				WorkingDirectory = workingDirectory ?? Directory.GetCurrentDirectory()
			};
			using (Process gcab = Process.Start(start))
			{
				string error = gcab.StandardError.ReadToEnd();
				gcab.WaitForExit();
				if (gcab.ExitCode != 0)
				{
					throw new IOException("gcab " + arguments + " failed: " + error);
				}
			}
		}
	}
}
