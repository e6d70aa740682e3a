// Stand-in de la bibliothèque COM Windows « Microsoft Scripting Runtime » (scrrun.dll) pour Linux :
// seul FileSystemObject.GetFile(...).DateLastModified, appelé par les lecteurs de fichiers, est là.
using System;
using System.IO;

namespace Scripting
{
	public class FileSystemObject
	{
		public File GetFile(string FilePath)
		{
			if (!System.IO.File.Exists(FilePath)) throw new FileNotFoundException("Fichier introuvable", FilePath);
			return new File(FilePath);
		}
	}

	public class FileSystemObjectClass : FileSystemObject { }

	public class File
	{
		private readonly string path;

		internal File(string path) { this.path = path; }

		public DateTime DateLastModified { get { return System.IO.File.GetLastWriteTime(path); } }
	}
}
