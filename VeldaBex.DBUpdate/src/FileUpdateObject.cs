using System;
using System.IO;
using VeldaBex.LocationManagement;

namespace VeldaBex.DBUpdate
{
	/// <summary>
	/// Swaps a database for a fresh copy of the update source and keeps the old file in the backup
	/// folder.
	/// </summary>
	public class FileUpdateObject
	{
		public string FullNameOriginal { get; protected set; }
		public string FullNameUpdateSource { get; protected set; }
		public string FullNameBackup { get; protected set; }

		public string PathBackup { get; protected set; }

		public FileUpdateObject(string fullNameOriginal, string fullNameUpdateSource,string pathBackup)
		{
			this.FullNameOriginal = fullNameOriginal;
			this.FullNameUpdateSource = fullNameUpdateSource;
			this.PathBackup = pathBackup;
		}

		public bool Update()
		{
			// Refuses when the two names are equal, when either file is missing, when the original
			// already lies where its backup would go, or when the source full path equals the backup path.
			if (FullNameOriginal.Equals(FullNameUpdateSource, StringComparison.CurrentCultureIgnoreCase)
				|| !File.Exists(FullNameOriginal)
				|| !File.Exists(FullNameUpdateSource)
				|| Path.GetFullPath(FullNameOriginal).Equals(Path.GetFullPath(Path.Combine(PathBackup, Path.GetFileName(FullNameOriginal))), StringComparison.CurrentCultureIgnoreCase)
				|| Path.GetFullPath(FullNameUpdateSource).Equals(PathBackup, StringComparison.CurrentCultureIgnoreCase)
				)
			{
				return false;
			}

			LocationUtils.EnsureDirectory(PathBackup);

			FullNameBackup = Path.Combine(PathBackup, Path.GetFileName(FullNameOriginal));

			// File.Move throws if the target exists, so an earlier backup with the same name is
			// removed first.
			if (File.Exists(FullNameBackup))
			{
				File.Delete(FullNameBackup);
			}
			
			// Moving before copying keeps the old data in the backup, where the export script
			// reads it.
			File.Move(FullNameOriginal, FullNameBackup);
			File.Copy(FullNameUpdateSource, FullNameOriginal);

			return true;
		}
	}
}
