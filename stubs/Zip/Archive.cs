// Stand-in for Dart PowerTCP Zip's Archive component (commercial, not to be had here), holding what
// frmLicenseRegistration calls, with System.IO.Compression doing the work: Add lists a file (one
// entry per file name: adding the same name again replaces it), Zip writes the listed files into a
// new zip at that path, QuickUnzip extracts every entry of a zip into a folder, overwriting files
// of the same name. The designer's settings (comment, exclude pattern, self-extract and spanning
// configuration, temp folder, volume label) are kept and not used.
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;

namespace Dart.PowerTCP.Zip
{
	public class Archive : Component
	{
		private readonly List<string> m_Files = new List<string>();

		public string Comment { get; set; }
		public string ExcludePattern { get; set; }
		public object SelfExtractConfiguration { get; set; }
		public object SpanConfiguration { get; set; }
		public string TempFileDirectory { get; set; }
		public string VolumeLabel { get; set; }

		public void Add(string path)
		{
			m_Files.RemoveAll(f => string.Equals(Path.GetFileName(f), Path.GetFileName(path), System.StringComparison.OrdinalIgnoreCase));
			m_Files.Add(path);
		}

		public void Zip(string zipFile)
		{
			if (File.Exists(zipFile))
				File.Delete(zipFile);
			using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
			{
				foreach (string file in m_Files)
					zip.CreateEntryFromFile(file, Path.GetFileName(file));
			}
		}

		public void QuickUnzip(string zipFile, string destination)
		{
			Directory.CreateDirectory(destination);
			using (ZipArchive zip = ZipFile.OpenRead(zipFile))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					string target = Path.Combine(destination, entry.FullName);
					if (entry.Name.Length == 0)
					{
						Directory.CreateDirectory(target);
						continue;
					}
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, true);
				}
			}
		}
	}
}
