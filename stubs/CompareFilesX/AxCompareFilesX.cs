// Stand-in for the CompareFilesX ActiveX control (AxCOMPAREFILESXLib, the aximp wrapper of 004's
// COMPAREFILESXLib), which these machines cannot host: it is a plain Control, as Mono's AxHost
// throws. It serves only what frmDBDiff calls: a line diff of FileMaster against FileSource
// (DiffPlex), with the FileIgnoreEmptyLines/WhiteSpace/Case options, read back through
// FileCompareResultsCount and FileCompareResultsGet in diff's normal form: change type 'a', 'c'
// or 'd' and 1-based inclusive line ranges; for 'a' the master range is the line after which the
// source lines come (0 = before the first), for 'd' the source range likewise. Results are indexed
// 0 .. Count-1; an index outside that returns false with every value 0. The compare runs
// synchronously in FileCompareBegin, so FileCompareActive is false again when it returns, and the
// completion is raised through 004's event interface as the FileCompareCompleted event.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DiffPlex;
using DiffPlex.Model;

namespace AxCOMPAREFILESXLib
{
	public class AxCompareFilesX : Control, ISupportInitialize
	{
		private struct Change
		{
			public int Type, MasterStart, MasterEnd, SourceStart, SourceEnd;
		}

		private readonly List<Change> m_Results = new List<Change>();
		private readonly COMPAREFILESXLib._DCompareFilesXEvents m_EventMulticaster;

		public AxCompareFilesX()
		{
			m_EventMulticaster = new AxCompareFilesXEventMulticaster(this);
		}

		public event _DCompareFilesXEvents_FileCompareCompletedEventHandler FileCompareCompleted;

		/// <summary>The persisted ActiveX state from the form's resources; the stand-in has none.</summary>
		public AxHost.State OcxState { get; set; }

		public ContainerControl ContainingControl { get; set; }

		public string FileMaster { get; set; }
		public string FileSource { get; set; }
		public bool FileIgnoreEmptyLines { get; set; }
		public bool FileIgnoreWhiteSpace { get; set; }
		public bool FileIgnoreCase { get; set; }
		/// <summary>The control's quick (same/different only) mode; the stand-in always diffs fully.</summary>
		public bool FileQuickCompare { get; set; }
		public bool FileCompareActive { get; private set; }

		public void BeginInit() { }
		public void EndInit() { }

		public bool FileCompareBegin()
		{
			FileCompareActive = true;
			m_Results.Clear();
			try
			{
				List<int> masterLines, sourceLines;
				string master = PrepareLines(File.ReadAllText(FileMaster), out masterLines);
				string source = PrepareLines(File.ReadAllText(FileSource), out sourceLines);
				DiffResult diff = new Differ().CreateDiffs(master, source, false, false, new LineChunker());
				foreach (DiffBlock block in diff.DiffBlocks)
				{
					Change change = new Change();
					if (block.DeleteCountA > 0)
					{
						change.MasterStart = masterLines[block.DeleteStartA];
						change.MasterEnd = masterLines[block.DeleteStartA + block.DeleteCountA - 1];
					}
					else
					{
						change.MasterStart = change.MasterEnd = block.DeleteStartA > 0 ? masterLines[block.DeleteStartA - 1] : 0;
					}
					if (block.InsertCountB > 0)
					{
						change.SourceStart = sourceLines[block.InsertStartB];
						change.SourceEnd = sourceLines[block.InsertStartB + block.InsertCountB - 1];
					}
					else
					{
						change.SourceStart = change.SourceEnd = block.InsertStartB > 0 ? sourceLines[block.InsertStartB - 1] : 0;
					}
					change.Type = block.DeleteCountA == 0 ? 'a' : block.InsertCountB == 0 ? 'd' : 'c';
					m_Results.Add(change);
				}
			}
			finally
			{
				FileCompareActive = false;
			}
			m_EventMulticaster.FileCompareCompleted(m_Results.Count);
			return true;
		}

		public int FileCompareResultsCount()
		{
			return m_Results.Count;
		}

		public bool FileCompareResultsGet(int ResultIndex, ref int ChangeType, ref int MasterStart, ref int MasterEnd, ref int SourceStart, ref int SourceEnd)
		{
			Change change = ResultIndex >= 0 && ResultIndex < m_Results.Count ? m_Results[ResultIndex] : new Change();
			ChangeType = change.Type;
			MasterStart = change.MasterStart;
			MasterEnd = change.MasterEnd;
			SourceStart = change.SourceStart;
			SourceEnd = change.SourceEnd;
			return change.Type != 0;
		}

		internal void RaiseOnFileCompareCompleted(object sender, _DCompareFilesXEvents_FileCompareCompletedEvent e)
		{
			if (FileCompareCompleted != null)
				FileCompareCompleted(sender, e);
		}

		/// <summary>
		/// The lines of a file as the caller splits them (on '\n'), each made into the key it is
		/// compared by and joined again with '\n'; lineNumbers gets the 1-based line number of each
		/// key. Every key starts with a marker, so an empty line still makes a piece.
		/// </summary>
		private string PrepareLines(string text, out List<int> lineNumbers)
		{
			lineNumbers = new List<int>();
			List<string> keys = new List<string>();
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].TrimEnd('\r');
				if (FileIgnoreEmptyLines && line.Trim().Length == 0)
					continue;
				if (FileIgnoreWhiteSpace)
					line = string.Join(string.Empty, line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
				if (FileIgnoreCase)
					line = line.ToLowerInvariant();
				keys.Add("\u0001" + line);
				lineNumbers.Add(i + 1);
			}
			return string.Join("\n", keys.ToArray());
		}

		private class LineChunker : IChunker
		{
			public IReadOnlyList<string> Chunk(string text)
			{
				return text.Split('\n');
			}
		}
	}

	public delegate void _DCompareFilesXEvents_FileCompareCompletedEventHandler(object sender, _DCompareFilesXEvents_FileCompareCompletedEvent e);

	public class _DCompareFilesXEvents_FileCompareCompletedEvent
	{
		public int compareResult;

		public _DCompareFilesXEvents_FileCompareCompletedEvent(int compareResult)
		{
			this.compareResult = compareResult;
		}
	}

	/// <summary>
	/// The control's event sink (004's _DCompareFilesXEvents): it turns the completion into the
	/// wrapper's FileCompareCompleted event. The other events of the interface are never raised here.
	/// </summary>
	public class AxCompareFilesXEventMulticaster : COMPAREFILESXLib._DCompareFilesXEvents
	{
		private readonly AxCompareFilesX m_Parent;

		public AxCompareFilesXEventMulticaster(AxCompareFilesX parent)
		{
			m_Parent = parent;
		}

		public virtual void FileCompareCompleted(int CompareResult)
		{
			m_Parent.RaiseOnFileCompareCompleted(m_Parent, new _DCompareFilesXEvents_FileCompareCompletedEvent(CompareResult));
		}

		public virtual void DirCompareCompleted() { }
		public virtual void OnError(int ErrorCode, ref string ErrorString) { }
		public virtual void DirCompareStarted() { }
		public virtual void FileCompareStarted() { }
	}
}
