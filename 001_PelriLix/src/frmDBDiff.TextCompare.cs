/*
 * Fills the form's list views with side-by-side comparisons of one database object taken from a
 * base and a compared database. Index and primary key details go into lvCheckData one row per
 * property or column, coloured for base-only, compare-only and differing values. Object text is
 * joined from its Text rows, optionally stripped of comments and blank lines, written to two temp
 * files and diffed by CompareFilesTxt. The resulting hunks are merged into two aligned line lists
 * and drawn into lvSource in a two-side or one-side layout. buildTV reconnects the base database
 * and rebuilds the object tree; the helpers share lvSource, lvCheckData, m_eCompareStatus and the
 * colour constants.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Diagnostics;
using System.IO;
using System.Drawing.Drawing2D;
using PelriLix.Storage;

using SQLDMO;

namespace PelriLix
{
	public partial class frmDBDiff : System.Windows.Forms.Form, IActionExecutioner
	{
		#region fillData...()
		/// <summary>
		/// Lists one index as header rows (table name, fill factor, auto statistics, clustered)
		/// followed by one row per indexed column, pairing base and compare columns by name. Rows
		/// are added through the string overload of fillConstraintRow.
		/// </summary>
		private void fillIndexData(DBDSTableDetail.IndexConstraintDetailDataTable in_dtBaseIndexDetail,
			DBDSTableDetail.IndexConstraintDetailDataTable in_dtCompareIndexDetail, CompareStatus in_eCompareStatus)
		{
			// First clear ALL
			lvCheckData.Items.Clear();

			string sBaseTableName = string.Empty;
			string sCompareTableName = string.Empty;
			string sBaseFillFactor = string.Empty;
			string sCompareFillFactor = string.Empty;
			string sBaseAutoStat = string.Empty;
			string sCompareAutoStat = string.Empty;
			string sBaseClustered = string.Empty;
			string sCompareClustered = string.Empty;
			int iColCounter = 0;

			// An empty table is turned into null, so every later check only needs to test for
			// null.
			if((null == in_dtBaseIndexDetail)
					|| (0 == in_dtBaseIndexDetail.Count))
				in_dtBaseIndexDetail = null;

			if((null == in_dtCompareIndexDetail)
					|| (0 == in_dtCompareIndexDetail.Count))
				in_dtCompareIndexDetail = null;

			if((null == in_dtBaseIndexDetail)
					&& (null == in_dtCompareIndexDetail))
			{
				// BUG 697782: To prevent errors during Compare All, we need to allow 
				// both table to be null. It only writes to the log.
				ApplicationLog.WriteInfo("The fillIndexData() gets two empty rows");
				return;
			}

			// Header values come only from the first row of each side. A null field becomes "", so
			// a value missing on one side shows as a blank cell.
			if(null != in_dtBaseIndexDetail)
			{
				sBaseTableName = in_dtBaseIndexDetail[0].TableName;
				sBaseFillFactor = (in_dtBaseIndexDetail[0].IsOrigFillFactorNull()?"":in_dtBaseIndexDetail[0].OrigFillFactor.ToString());
				sBaseClustered = (in_dtBaseIndexDetail[0].IsIsClusteredNull()?"":in_dtBaseIndexDetail[0].IsClustered.ToString());
				// Convert.ToInt32 makes the flag display as a number rather than as a boolean
				// word.
				sBaseAutoStat = (in_dtBaseIndexDetail[0].IsIsAutostatisticsNull()?"":Convert.ToInt32(in_dtBaseIndexDetail[0].IsAutostatistics).ToString());
			}

			if(null != in_dtCompareIndexDetail)
			{
				sCompareTableName = in_dtCompareIndexDetail[0].TableName;
				sCompareFillFactor = (in_dtCompareIndexDetail[0].IsOrigFillFactorNull()?"":in_dtCompareIndexDetail[0].OrigFillFactor.ToString());
				sCompareClustered = (in_dtCompareIndexDetail[0].IsIsClusteredNull()?"":in_dtCompareIndexDetail[0].IsClustered.ToString());
				sCompareAutoStat = (in_dtCompareIndexDetail[0].IsIsAutostatisticsNull()?"":Convert.ToInt32(in_dtCompareIndexDetail[0].IsAutostatistics).ToString());
			}

			fillConstraintRow("Table Name", sBaseTableName, sCompareTableName, in_eCompareStatus);
			fillConstraintRow("Fill Factor %", sBaseFillFactor, sCompareFillFactor, in_eCompareStatus);
			fillConstraintRow("Auto Statistics", sBaseAutoStat, sCompareAutoStat, in_eCompareStatus);
			fillConstraintRow("Clustered", sBaseClustered, sCompareClustered, in_eCompareStatus);

			// Now loop through the rows of columns foreach side and insert if any
			if(null != in_dtBaseIndexDetail)
			{
				// After each pass RemoveAt drops the current row and i and iCount are both
				// decremented, so i is always 0 and the loop reads the first remaining row until
				// none are left. For base columns A, B and compare columns B, C: row 0 is A/"",
				// row 1 is B/B, and C is left over for the loop below.
				int iCount = in_dtBaseIndexDetail.Count;
				for(int i = 0; i < iCount; i++)
				{
					string sBaseColumnName = string.Empty;
					string sCompareColumnName = string.Empty;
					DBDSTableDetail.IndexConstraintDetailRow drBaseIndexDetail = null;
					DBDSTableDetail.IndexConstraintDetailRow drCompareIndexDetail = null;
					drBaseIndexDetail = in_dtBaseIndexDetail[i];
					sBaseColumnName = drBaseIndexDetail.ColumnName;

					if(null != in_dtCompareIndexDetail)
					{
						// Compare in memory
						DataRow[] drs = in_dtCompareIndexDetail.Select(in_dtCompareIndexDetail.ColumnNameColumn.ColumnName
							+ "='" + (sBaseColumnName == null ? null : sBaseColumnName.Replace("'", "''")) + "'");
						if((null != drs) && (0 < drs.Length))
							drCompareIndexDetail = (DBDSTableDetail.IndexConstraintDetailRow)drs[0];
					}

					if(null != drCompareIndexDetail)
						sCompareColumnName = drCompareIndexDetail.ColumnName;

					fillConstraintRow("Column Name " + iColCounter.ToString(), sBaseColumnName, sCompareColumnName, in_eCompareStatus);

					// remove to faciliate below loops
					in_dtBaseIndexDetail.Rows.RemoveAt(i);

					if((null != in_dtCompareIndexDetail)
							&& (null != drCompareIndexDetail))
						in_dtCompareIndexDetail.Rows.Remove(drCompareIndexDetail);

					i--; iCount--; iColCounter++;
				} // for()
			}
			// Compare-only columns are listed with a blank base cell, and iColCounter carries on
			// from the base loop; in the A, B / B, C example, C becomes "Column Name 2".
			if((null != in_dtCompareIndexDetail)
					&& (0 < in_dtCompareIndexDetail.Count))
			{
				foreach(DBDSTableDetail.IndexConstraintDetailRow dr in in_dtCompareIndexDetail.Rows)
				{
					string sBaseColumnName = string.Empty;
					string sCompareColumnName = string.Empty;

					sCompareColumnName = dr.ColumnName;

					fillConstraintRow("Column Name " + iColCounter.ToString(), sBaseColumnName, sCompareColumnName, in_eCompareStatus);
					iColCounter++;
				}
			}
		}

		/// <summary>
		/// Lists primary key columns by position rather than by name: row n of in_Source is paired
		/// with row n of in_Diff, and the table name is read from the first row.
		/// </summary>
		private void fillPrimaryKeyData(DataTable in_Source,DataTable in_Diff,CompareResultType in_CompareResultType)
		{
			lvCheckData.Items.Clear();

			// With no source rows the list stays cleared, and nothing from in_Diff is shown
			// either.
			if(in_Source.Rows.Count == 0)
				return;


				fillConstraintRow("Table Name","Table_Name",
					in_Source.Rows[0],
					(in_CompareResultType == CompareResultType.Different?in_Diff.Rows[0]:null),
					in_CompareResultType);

			for(int colCount = 0;colCount < in_Source.Rows.Count;colCount++)
			{
				if(in_CompareResultType == CompareResultType.Different)
				{
					// When in_Diff is shorter, the extra source rows get a null diff row and so
					// are coloured as base-only by fillConstraintRow.
					if(in_Diff.Rows.Count < colCount + 1)
						fillConstraintRow("Column Name " + colCount.ToString(),"Column_Name",
							in_Source.Rows[colCount],
							null,
							in_CompareResultType);
					else{
						fillConstraintRow("Column Name " + colCount.ToString(),"Column_Name",
							in_Source.Rows[colCount],
							(in_CompareResultType == CompareResultType.Different?in_Diff.Rows[colCount]:null),
							in_CompareResultType);
					}

				}else{
					fillConstraintRow("Column Name " + colCount.ToString(),"Column_Name",
						in_Source.Rows[colCount],
						null,
						in_CompareResultType);
				}
			}// for()

			if(in_CompareResultType != CompareResultType.Different)
				return;

			// Only a longer in_Diff needs more rows; its extra rows are added with a null source
			// row so that they are coloured as compare-only.
			if(in_Source.Rows.Count >= in_Diff.Rows.Count)
				return;

			for(int colCount = in_Source.Rows.Count;colCount < in_Diff.Rows.Count;colCount++)
			{
				fillConstraintRow("Column Name " + colCount.ToString(),"Column_Name",
					null,
					in_Diff.Rows[colCount],
					in_CompareResultType);
			}// for()
		}

		/// <summary>
		/// Builds one three-cell item (description, base value, compare value) from the named field
		/// of each row, with both values trimmed.
		/// </summary>
		private void fillConstraintRow(string in_Description, string in_Field,
			DataRow in_DR,DataRow in_DRDiff,CompareResultType in_CompareResultType)
		{
			string[] strRow=new string[3];

			strRow[0] = in_Description;
			strRow[1] = "";
			strRow[2] = "";

			if(in_DR != null)
			{
				// For a Compared result the single row is the compare side's, so its value goes in
				// the third cell and the base cell stays blank.
				if(in_CompareResultType == CompareResultType.Compared)
					strRow[2] = in_DR[in_Field].ToString().Trim();
				else
					strRow[1] = in_DR[in_Field].ToString().Trim();
			}
			if(in_CompareResultType == CompareResultType.Different)
			{
				if(in_DRDiff != null)
					strRow[2] = in_DRDiff[in_Field].ToString().Trim();
			}

			ListViewItem lvItem = new ListViewItem(strRow);
			// Colours apply only to Different results: a missing base row gives COMPARE_COLOR, a
			// missing diff row gives BASE_COLOR, and unequal trimmed text gives DIFF_COLOR; equal
			// values keep the default colour.
			if(in_CompareResultType == CompareResultType.Different)
			{
				if(in_DR == null)
					lvItem.ForeColor = COMPARE_COLOR;
				else if(in_DRDiff == null)
					lvItem.ForeColor = BASE_COLOR;
				else if(strRow[1] != strRow[2])
					lvItem.ForeColor = DIFF_COLOR;
			}
			lvCheckData.Items.Add(lvItem);
		}

		// Store Procedure or triggers or views
		private void fillSPData(DataTable in_Source, DataTable in_Diff, CompareResultType in_CompareResultType)
		{
			// A Different result is text-diffed through compareText; any other result only lists
			// the source text. m_eCompareStatus records which of the two views is showing.
			if(in_CompareResultType == CompareResultType.Different)
			{
				m_eCompareStatus = CompareStatus.Different;

				StringBuilder sb1 = new StringBuilder();
				// Text rows are appended without separators, so a line split across two rows is
				// joined back into one line before the diff.
				for(int sb1Z = 0; sb1Z < in_Source.Rows.Count; sb1Z++)
				{
					sb1.Append(in_Source.Rows[sb1Z]["Text"].ToString());
				}

				StringBuilder sb2 = new StringBuilder();
				for(int sb2Z = 0; sb2Z < in_Diff.Rows.Count; sb2Z++)
				{
					sb2.Append(in_Diff.Rows[sb2Z]["Text"].ToString());
				}

				this.Cursor = Cursors.WaitCursor;
				compareText(sb1.ToString(), sb2.ToString());
				this.Cursor = Cursors.Default;
			}
			else
			{
				m_eCompareStatus = CompareStatus.BaseORCompare;
				fillSource(in_Source);
			}
		}

		/// <summary>
		/// Lists every line of the object text with a running line number starting at 0, leaving
		/// the third cell blank.
		/// </summary>
		private void fillSource(DataTable dt)
		{
			lvSource.Items.Clear();
			// DoEvents lets the cleared list repaint before a possibly long fill.
			System.Windows.Forms.Application.DoEvents();

			int iRow;
			int iLine = 0;
			// Each row is split on '\n' on its own, so a row boundary always starts a new item;
			// rows "A\nB" and "C" give items 0:A, 1:B, 2:C. Tabs become single spaces, and any
			// '\r' stays at the end of its line.
			for (iRow = 0; iRow < dt.Rows.Count; iRow++)
			{
				string[] strLines = (Regex.Replace(dt.Rows[iRow]["Text"].ToString(),@"\t"," ")).Split('\n');

				for (int jCol = 0;jCol < strLines.Length; jCol++)
				{
					string[] strRow = new string[3];
					strRow[0] = iLine.ToString();
					strRow[1] = strLines[jCol];
					strRow[2] = "";

					ListViewItem lvRow = new ListViewItem(strRow);
					lvSource.Items.Add(lvRow);
					iLine++;
				}
			}
		}
		#endregion

		#region compareView()
		/// <summary>
		/// Fetches the view text from both databases with the "VT" detail type and diffs the joined
		/// text. Nothing is compared unless both sides return rows.
		/// </summary>
		private void compareViewText(string in_ViewName)
		{
			// For Base(Master);
			DataView dvBase = new DataView(m_DBDiff.GetObjectDetail(
				m_DBDiff.Base.ServerName, m_DBDiff.Base.DBName, in_ViewName, "VT"));

			// For Compared;
			DataView dvCompare = new DataView(m_DBDiff.GetObjectDetail(
				m_DBDiff.Compared.ServerName, m_DBDiff.Compared.DBName, in_ViewName, "VT"));

			if((0 == dvBase.Count) || (0 == dvCompare.Count))
			{
				MessageBox.Show("Unable to compare Views", Util.APPLICANION_NAME + " Error");
				return;
			}
			m_eCompareStatus = CompareStatus.Different;

			StringBuilder sb1 = new StringBuilder();
			for(int sb1Z = 0; sb1Z < dvBase.Count; sb1Z++)
			{
				sb1.Append(dvBase[sb1Z]["Text"].ToString());
			}

			StringBuilder sb2 = new StringBuilder();
			for(int sb2Z = 0; sb2Z < dvCompare.Count; sb2Z++)
			{
				sb2.Append(dvCompare[sb2Z]["Text"].ToString());
			}

			this.Cursor = Cursors.WaitCursor;
			compareText(sb1.ToString(), sb2.ToString());
			this.Cursor = Cursors.Default;
		}

		#endregion

		#region compareText()
		/// <summary>
		/// Uncomment the text /* */ or -- */
		/// </summary>
		/// <param name="inStrText">Text that must be uncommented its /* */ or --</param>
		/// <returns>Uncomment text</returns>
		private string UnCommentText(string inStrText)
		{
			// Block comments are removed first. The lazy match ends at the first closing marker
			// and Singleline lets it span lines. Doing this first also removes any "--" that sits
			// inside a block comment, which otherwise could swallow that comment's closing marker.
			string sRegularExpression = @"(/\*.*?\*/)";

			inStrText = Regex.Replace(inStrText, sRegularExpression, "", RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);

			// In Multiline mode $ matches before each line break, so every "--" cuts the rest of
			// its own line only, including a "--" inside a quoted literal.
			sRegularExpression = @"\--.*?$";

			inStrText = Regex.Replace(inStrText, sRegularExpression, "", RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace);

			return inStrText;
		}

		/// <summary>
		/// Remove Empty Lines from text
		/// </summary>
		/// <param name="inStrText"></param>
		/// <returns></returns>
		private string RemoveEmptyLineText(string inStrText)
		{
			// In Multiline mode this removes every line holding only whitespace, with its line
			// break; the other lines are kept as they are.
			string rep = @"^\s*$\n?";
			// Because \s also matches '\n', one match can take in a run of consecutive blank
			// lines.
			inStrText = Regex.Replace(inStrText, rep, "", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			return inStrText;
		}

		/// <summary>
		/// Diffs two texts and draws the result into lvSource. It returns true when any added,
		/// deleted or changed hunk was found, and false when there are none or when an exception
		/// was logged.
		/// </summary>
		public  bool compareText(string in_Source, string in_Targate)
		{
			bool isStoreObject=false;
			lvSource.Items.Clear();
			System.Windows.Forms.Application.DoEvents();

			// The AfterSelect handler is detached because the wait loop below pumps window
			// messages, and a tree click would otherwise start another compare mid-run; the
			// finally block always reattaches it.
			tvDb.AfterSelect -= new System.Windows.Forms.TreeViewEventHandler(tvDb_AfterSelect);

			try
			{
				// Stripping is done before the temp files are written, so the line numbers that
				// CompareFilesTxt reports match the same stripped strings that are later split for
				// display.
				if(chkComment.Checked)
				{
					in_Source = UnCommentText(in_Source);
					in_Targate = UnCommentText(in_Targate);
				}

				if(chkNl.Checked)
				{
					in_Source = RemoveEmptyLineText(in_Source);
					in_Targate = RemoveEmptyLineText(in_Targate);
				}

				// TrimEnd(null) trims trailing whitespace, so a final line break on only one side
				// does not show up as an extra line.
				in_Source = in_Source.TrimEnd(null);
				in_Targate = in_Targate.TrimEnd(null);

				Debug.Write(in_Source.Length);
				Debug.Write(in_Targate.Length);

				// Create the temp files to be compared
				string sMaster = createDataFile(in_Source);
				// sMaster holds the base text and sSource holds the compare text; that is the
				// order in which they are given to FileMaster and FileSource.
				string sSource = createDataFile(in_Targate);

				CompareFilesTxt.FileMaster = sMaster;
				CompareFilesTxt.FileSource = sSource;
				CompareFilesTxt.FileIgnoreEmptyLines = chkNl.Checked;
				CompareFilesTxt.FileIgnoreWhiteSpace = chkWs.Checked;
				CompareFilesTxt.FileIgnoreCase = chIc.Checked;
				CompareFilesTxt.FileQuickCompare = false;
				CompareFilesTxt.FileCompareBegin();

				// wait until the ocx is done
				// a no spin version that processes windows events
				while(CompareFilesTxt.FileCompareActive)
				{
					Thread.Sleep(new System.TimeSpan(5));
					System.Windows.Forms.Application.DoEvents();
				}

				// Compute the the result
				if(chkOneSide.Checked)
					isStoreObject = compareTextResultOneSide(in_Source,in_Targate);
				else
					isStoreObject = compareTextResult(in_Source,in_Targate);
			} // try
			catch(Exception e)
			{
				// isStoreObject is assigned only as the last step of the try, so any failure
				// returns false with the list possibly only partly filled.
				ApplicationLog.WriteInfo(e);
			} // catch()
			finally
			{
				tvDb.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tvDb_AfterSelect);
			} // finally

			return isStoreObject;
		}

		

		/// <summary>
		/// Filled by user selection
		/// </summary>
		/// <param name="in_Source">Source</param>
		/// <param name="in_Targate">Target</param>
		private bool compareTextResult(string in_Source, string in_Targate)
		{
			// Each line becomes a three-string entry: [0] left line number, [1] text, [2] either a
			// right line number or the "*" change marker. Hunks insert filler entries into
			// arrSource and arrTarget until both lists line up index by index.
			ArrayList arrSource;
			ArrayList arrTarget;
			string[] strLinesSrc = in_Source.Split('\n');
			arrSource = new ArrayList(strLinesSrc.Length);
			string[] strLinesFile;
			for(int I=0;I<strLinesSrc.Length;I++)
			{
				strLinesFile = new string[3];
				strLinesFile[0] = I.ToString();
				strLinesFile[1] = strLinesSrc[I];
				strLinesFile[2] = "";
				arrSource.Add(strLinesFile);
			}

			string[] strLinesTgt = in_Targate.Split('\n');
			arrTarget = new ArrayList(strLinesTgt.Length);

			for(int J=0;J<strLinesTgt.Length;J++)
			{
				strLinesFile = new string[3];
				strLinesFile[0] = J.ToString();
				strLinesFile[1] = strLinesTgt[J];
				strLinesFile[2] = "";
				arrTarget.Add(strLinesFile);
			}
			bool isStoreObject = false;
			int lSrc; //Left File
			int lTgt; //Rigth File
			int lT; // MaxRow

			int lSrc1st = 0, lTgt1st = 0, lSrc2nd = 0, lTgt2nd = 0, lStatus = 0;
			lvSource.Items.Clear();
			// The two-side layout needs the extra right-text column, and ResizeScriptListView is
			// then run to share the width.
			if(!lvSource.Columns.Contains(colRowDataRight))
				lvSource.Columns.Add(colRowDataRight);

			ResizeScriptListView();

			//Check if is Equal
			if(CompareFilesTxt.FileCompareResultsCount()==0)
			{
				// With no differences only the base text is listed, the right column is removed
				// again, and false tells the caller that nothing differs.
				for(int I=0;I<arrSource.Count;I++)
				{
					ListViewItem lvSourceRow = new ListViewItem((string[])arrSource[I]);
					lvSource.Items.Add(lvSourceRow);
				}
				if(lvSource.Columns.Contains(colRowDataRight))
					lvSource.Columns.Remove(colRowDataRight);

				ResizeScriptListView();

				return false;
			}


			//Count results of comparison from last to first
			for(int I=CompareFilesTxt.FileCompareResultsCount();I>=0;I--)
			{
				// Results are read from the highest index down to 0, so inserts made for a later
				// hunk do not shift the positions of earlier hunks. Those positions are the diff's
				// original, 1-based line numbers, hence the -1 when indexing.
				CompareFilesTxt.FileCompareResultsGet(I, ref lStatus, ref lSrc1st, ref lSrc2nd, ref lTgt1st, ref lTgt2nd);

				string[] srtFilePart = new string[3];
				switch(Convert.ToChar(lStatus))
				{
					case 'a':
					{
							// Lines added on the compare side get a filler in arrSource with an
							// empty [0] and the target index in [2]. For 2a3,4, fillers for target
							// indexes 2 and 3 go to arrSource[2] and [3], opposite arrTarget[2]
							// and [3].
							for(int J=0;J<=lTgt2nd-lTgt1st;J++)
							{
								strLinesFile = new string[3];
								strLinesFile[0] = "";
								strLinesFile[1] = strLinesTgt[lTgt1st+J-1];
								strLinesFile[2] = (lTgt1st+J-1).ToString();
								arrSource.Insert(lSrc1st+J,strLinesFile);
							}
							isStoreObject = true;
							break;
					}

					case 'd':
						{
							// Lines deleted from the base get a filler in arrTarget with an empty
							// [0] and the source index in [2]. The display loop detects that shape
							// and shows the base line in BASE_COLOR.
							for(int J=0;J<=lSrc2nd-lSrc1st;J++)
							{
								strLinesFile = new string[3];
								strLinesFile[0] = "";
								strLinesFile[1] = strLinesSrc[lSrc1st+J-1];
								strLinesFile[2] = (lSrc1st+J-1).ToString();
								arrTarget.Insert(lTgt1st+J,strLinesFile);
							}
							isStoreObject = true;
						break;
						}

					case 'c':
					{
						// The shorter side of a changed block is padded with
						// "[DBCompareEmptyLine]" placeholders, and then lT + 1 entries on both
						// sides are marked "*". For 3,4c3,6: lSrc = 1, lTgt = 3, two placeholders
						// go into arrSource at 3 and 4, and entries 2 to 5 of both lists are
						// marked.
						lSrc = lSrc2nd-lSrc1st;
						lTgt= lTgt2nd-lTgt1st;

						lT=lSrc;
						//Determine the number of lines changed
						if (lTgt > lSrc) 
						{
							lT = lTgt;
							for(int J=0;J<(lTgt-lSrc);J++)
							{
								srtFilePart = new string[3];
								srtFilePart[0] = (lTgt1st+J-1).ToString();
								srtFilePart[1] = "[DBCompareEmptyLine]";
								srtFilePart[2] = "*";
								arrSource.Insert(lSrc2nd+J-1,srtFilePart);
							}
						}
						if (lSrc > lTgt) 
						{
							lT = lSrc;
							for(int J=0;J<(lSrc-lTgt);J++)
							{
								srtFilePart = new string[3];
								srtFilePart[0] = (lSrc1st+J-1).ToString();
								srtFilePart[1] = "[DBCompareEmptyLine]";
								srtFilePart[2] = "*";
								arrTarget.Insert(lTgt2nd+J-1,srtFilePart);
							}
						}
						
						//Full lines filled with '*' (expand by one remarked lines)
						for(int J=0; J<=lT;J++)
						{
							((string[])arrSource[lSrc1st+J-1])[2] = "*";
						}
						for(int J=0; J<=lT;J++)
						{
							((string[])arrTarget[lTgt1st+J-1])[2] = "*";
						}
						isStoreObject=true;
						break;
					}
				}
			}


			// Each index pairs arrSource[I] with arrTarget[I]; this relies on the inserts above
			// having made arrTarget at least as long as arrSource.
			for(int I=0;I<arrSource.Count;I++)
			{
				string[] srtRow = new string[4];
				// Changed rows come first. A placeholder facing an empty line is dropped, a real
				// pair is shown bold in DIFF_COLOR, and a placeholder on one side leaves that
				// side's cells blank.
				if ((((string[])arrSource[I])[2] == "*")||(((string[])arrTarget[I])[2] == "*"))
				{
					if(((((string[])arrSource[I])[1] == "[DBCompareEmptyLine]") && (((string[])arrTarget[I])[1] == ""))	|| 
						((((string[])arrSource[I])[1] == "") && (((string[])arrTarget[I])[1] == "[DBCompareEmptyLine]"))) 
					{
						//don't display empty line
					}
					else if((((string[])arrSource[I])[1] != "[DBCompareEmptyLine]") && (((string[])arrTarget[I])[1] != "[DBCompareEmptyLine]"))
					{
						srtRow[0] = ((string[])arrSource[I])[0].Trim();
						srtRow[1] = ((string[])arrSource[I])[1];
						srtRow[2] = ((string[])arrTarget[I])[0].Trim();
						srtRow[3] = ((string[])arrTarget[I])[1];
						ListViewItem lvRow = new ListViewItem(srtRow);
						lvRow.ForeColor = DIFF_COLOR;
						lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
						lvSource.Items.Add(lvRow);
					}
					else if(((((string[])arrTarget[I])[1] != "[DBCompareEmptyLine]")))
					{
						srtRow[0] = "";
						srtRow[1] = "";
						srtRow[2] = ((string[])arrTarget[I])[0].Trim();
						srtRow[3] = ((string[])arrTarget[I])[1];
						ListViewItem lvRow = new ListViewItem(srtRow);
						lvRow.ForeColor = DIFF_COLOR;
						lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
						lvSource.Items.Add(lvRow);
					}
					else
					{
						srtRow[0] = ((string[])arrSource[I])[0].Trim();
						srtRow[1] = ((string[])arrSource[I])[1];
						srtRow[2] = "";
						srtRow[3] = "";
						ListViewItem lvRow = new ListViewItem(srtRow);
						lvRow.ForeColor = DIFF_COLOR;
						lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
						lvSource.Items.Add(lvRow);
					}
				}
				else if (((string[])arrSource[I])[0] == "" && ((string[])arrSource[I])[2]!="")
				{
					srtRow[0] = "";
					srtRow[1] = "";
					srtRow[2] = ((string[])arrTarget[I])[0].Trim();
					srtRow[3] = ((string[])arrTarget[I])[1];
					ListViewItem lvRow = new ListViewItem(srtRow);
					lvRow.ForeColor = COMPARE_COLOR;
					lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
					lvSource.Items.Add(lvRow);
				}
				else if (((string[])arrTarget[I])[0] == "" && ((string[])arrTarget[I])[2]!="")
				{
					// A filler from a 'd' hunk in arrTarget shows only the base line, in
					// BASE_COLOR.
					srtRow[0] = ((string[])arrSource[I])[0].Trim();
					srtRow[1] = ((string[])arrSource[I])[1];
					srtRow[2] = "";
					srtRow[3] = "";
					ListViewItem lvRow = new ListViewItem(srtRow);
					lvRow.ForeColor = BASE_COLOR;
					lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
					lvSource.Items.Add(lvRow);
				}
				else
				{
					// Unchanged lines are shown on both sides in the default colour.
					srtRow[0] = ((string[])arrSource[I])[0].Trim();
					srtRow[1] = ((string[])arrSource[I])[1];
					srtRow[2] = ((string[])arrTarget[I])[0].Trim();
					srtRow[3] = ((string[])arrTarget[I])[1].Trim();
					ListViewItem lvRow = new ListViewItem(srtRow);
					lvSource.Items.Add(lvRow);
				}
			}
			return isStoreObject;
		}

		/// <summary>
		/// Filled by user selection - Right SIde
		/// </summary>
		/// <param name="in_Source"></param>
		/// <param name="in_Targate"></param>
		/// <returns></returns>
		private bool compareTextResultOneSide(string in_Source, string in_Targate)
		{
			// Same hunk handling as compareTextResult, but shown in three columns: base number,
			// text, compare number. Target entries keep their number in [2] and their marker in
			// [0], so a changed pair becomes two rows, base above compare.
			ArrayList arrSource;
			ArrayList arrTarget;
			string[] strLinesSrc = in_Source.Split('\n');
			arrSource = new ArrayList(strLinesSrc.Length);
			string[] strLinesFile;
			for(int I=0;I<strLinesSrc.Length;I++)
			{
				strLinesFile = new string[3];
				strLinesFile[0] = I.ToString();
				strLinesFile[1] = strLinesSrc[I];
				strLinesFile[2] = "";
				arrSource.Add(strLinesFile);
			}

			string[] strLinesTgt = in_Targate.Split('\n');
			arrTarget = new ArrayList(strLinesTgt.Length);

			// Unlike the two-side layout, the target number goes in [2] with [0] empty, matching
			// the right-hand number column.
			for(int J=0;J<strLinesTgt.Length;J++)
			{
				strLinesFile = new string[3];
				strLinesFile[0] = "";
				strLinesFile[1] = strLinesTgt[J];
				strLinesFile[2] = J.ToString();
				arrTarget.Add(strLinesFile);
			}
			bool isStoreObject = false;

			int lSrc; //Left File
			int lTgt; //Rigth File
			int lT;

			int lSrc1st = 0, lTgt1st = 0, lSrc2nd = 0, lTgt2nd = 0, lStatus = 0;
			lvSource.Items.Clear();
			if(lvSource.Columns.Contains(colRowDataRight))
				lvSource.Columns.Remove(colRowDataRight);

			ResizeScriptListView();

			//Equal
			if(CompareFilesTxt.FileCompareResultsCount()==0)
			{
				for(int I=0;I<arrSource.Count;I++)
				{
					ListViewItem lvSourceRow = new ListViewItem((string[])arrSource[I]);
					lvSource.Items.Add(lvSourceRow);
				}
				if(lvSource.Columns.Contains(colRowDataRight))
					lvSource.Columns.Remove(colRowDataRight);
				ResizeScriptListView();
			}

			for(int I=CompareFilesTxt.FileCompareResultsCount();I>=0;I--)
			{
				CompareFilesTxt.FileCompareResultsGet(I, ref lStatus, ref lSrc1st, ref lSrc2nd, ref lTgt1st, ref lTgt2nd);

				string[] srtFilePart = new string[3];
				switch(Convert.ToChar(lStatus))
				{
					case 'a':
					{
							for(int J=0;J<=lTgt2nd-lTgt1st;J++)
							{
								strLinesFile = new string[3];
								strLinesFile[0] = "";
								strLinesFile[1] = strLinesTgt[lTgt1st+J-1];
								strLinesFile[2] = (lTgt1st+J-1).ToString();
								arrSource.Insert(lSrc1st+J,strLinesFile);
							}
							isStoreObject = true;
							break;
					}

					case 'd':
					{
							// Deletion fillers in arrTarget carry the source number in [0] and an
							// empty [2]; the display loop uses that shape to show the base line in
							// BASE_COLOR.
							for(int J=0; J<=lSrc2nd-lSrc1st; J++)
							{
								strLinesFile = new string[3];
								strLinesFile[0] = (lSrc1st+J-1).ToString();
								strLinesFile[1] = strLinesSrc[lSrc1st+J-1];
								strLinesFile[2] = "";
								arrTarget.Insert(lTgt1st+J,strLinesFile);
							}
							isStoreObject = true;
							break;
					}

					case 'c':
					{
						lSrc = lSrc2nd-lSrc1st;
						lTgt= lTgt2nd-lTgt1st;

						lT=lSrc;
						if (lTgt > lSrc) 
						{
							lT = lTgt;

							for(int J=0;J<(lTgt-lSrc);J++)
							{
								srtFilePart = new string[3];
								srtFilePart[0] = (lTgt1st+J-1).ToString();
								srtFilePart[1] = "[DBCompareEmptyLine]";
								srtFilePart[2] = "*";
								arrSource.Insert(lSrc2nd+J-1,srtFilePart);
							}
						}
						if (lSrc > lTgt) 
						{
							lT = lSrc;
							for(int J=0;J<(lSrc-lTgt);J++)
							{
								srtFilePart = new string[3];
								// A placeholder in arrTarget holds its marker in [0], because in
								// this layout [0] is the target's marker slot.
								srtFilePart[0] = "*";
								srtFilePart[1] = "[DBCompareEmptyLine]";
								srtFilePart[2] = (lSrc1st+J-1).ToString();
								arrTarget.Insert(lTgt2nd+J-1,srtFilePart);
							}
						}
						
						for(int J=0; J<=lT;J++)
						{
							((string[])arrSource[lSrc1st+J-1])[2] = "*";
						}
						for(int J=0; J<=lT;J++)
						{
							((string[])arrTarget[lTgt1st+J-1])[0] = "*";
						}
						isStoreObject=true;
						break;
					}
				}
			}

			foreach(ListViewItem lvItem in lvSource.Items)
			{
				lvSource.Items.Remove(lvItem);
			}

			// A "*" on either side marks a changed row; each real line of the pair is emitted as
			// its own bold DIFF_COLOR row, and placeholders are skipped.
			for(int I=0;I<arrSource.Count;I++)
			{
				string[] srtRow = new string[3];
				if ((((string[])arrSource[I])[2] == "*")||(((string[])arrTarget[I])[0] == "*"))
				{
					if(((((string[])arrSource[I])[1] == "[DBCompareEmptyLine]") && (((string[])arrTarget[I])[1] == ""))	|| 
						((((string[])arrSource[I])[1] == "") && (((string[])arrTarget[I])[1] == "[DBCompareEmptyLine]"))) 
					{
						//don't display empty line
					}else
					{
						// The base line takes the left number; the compare line, added just below,
						// takes the right number.
						if(((string[])arrSource[I])[1] != "[DBCompareEmptyLine]")
						{
							srtRow[0] = ((string[])arrSource[I])[0].Trim();
							srtRow[1] = ((string[])arrSource[I])[1];
							srtRow[2] = "";
							ListViewItem lvRow = new ListViewItem(srtRow);
							lvRow.ForeColor = DIFF_COLOR;
							lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
							lvSource.Items.Add(lvRow);
						}
						if(((string[])arrTarget[I])[1] != "[DBCompareEmptyLine]")
						{
							srtRow = new string[3];
							srtRow[0]= "";
							srtRow[1] = ((string[])arrTarget[I])[1];
							srtRow[2] = ((string[])arrTarget[I])[2].Trim();
							ListViewItem lvRow = new ListViewItem(srtRow);
							lvRow.ForeColor = DIFF_COLOR;
							lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
							lvSource.Items.Add(lvRow);
						}
					}
				}
				else if (((string[])arrSource[I])[0] == "" && ((string[])arrSource[I])[2]!="")
				{
					srtRow[0] = "";
					srtRow[1] = ((string[])arrTarget[I])[1];
					srtRow[2] = ((string[])arrTarget[I])[2].Trim();
					ListViewItem lvRow = new ListViewItem(srtRow);
					lvRow.ForeColor = COMPARE_COLOR;
					lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
					lvSource.Items.Add(lvRow);
				}
				else if (((string[])arrTarget[I])[2] == "" && ((string[])arrTarget[I])[0]!="")
				{
					// Target entries normally have a number in [2], so an empty [2] with a set [0]
					// is a 'd' filler and shows only the base line.
					srtRow[0] = ((string[])arrSource[I])[0].Trim();
					srtRow[1] = ((string[])arrSource[I])[1];
					srtRow[2] = "";
					ListViewItem lvRow = new ListViewItem(srtRow);
					lvRow.ForeColor = BASE_COLOR;
					lvRow.Font = new Font(this.lvSource.Font,System.Drawing.FontStyle.Bold);
					lvSource.Items.Add(lvRow);
				}
				else
				{
					// Unchanged lines show one text with both line numbers.
					srtRow[0] = ((string[])arrSource[I])[0].Trim();
					srtRow[1] = ((string[])arrSource[I])[1];
					srtRow[2] = ((string[])arrTarget[I])[2].Trim();
					ListViewItem lvRow = new ListViewItem(srtRow);					
					lvSource.Items.Add(lvRow);
				}
			}
			return isStoreObject;
		}
		#endregion

		#region Helper Functions for comparing ....

		/// <summary>
		/// Create a temp file from the buffer
		/// </summary>
		/// <param name="in_Data">Input data</param>
		/// <returns>Tempory file name</returns>
		private string createDataFile(string in_Data)
		{
			// GetTempFileName creates an empty file and returns its path, so OpenWrite starts with
			// nothing to overwrite. The string is written as is, with no line break added.
			string sFileName = Path.GetTempFileName();

			FileStream fs = File.OpenWrite(sFileName);
			StreamWriter sw = new StreamWriter(fs);
			sw.Write(in_Data);
			// Closing the writer flushes it and also closes fs, so the later fs.Close does no more
			// work.
			sw.Close();
			fs.Close();
			return sFileName;
		}

		/// <summary>
		/// Rebuilds the object tree from the base database: reconnects, clears the tree and
		/// lvAllObjects, then adds tables, stored procedures and views under one expanded root.
		/// </summary>
		private void buildTV()
		{
			// Bug 656989 - replace the method used in compare and compare all to
			// always use a fresh connection.

			// connect/reconnect
			m_DBDiff.Base.ReConnect();

			tvDb.Nodes.Clear();

			// Clear modeless info when repopulate
			lvAllObjects.Items.Clear();

			// This should not happen, but just in case
			if(false == m_DBDiff.Base.DBList.Contains(m_DBDiff.Base.DBName))
				return;

			TreeNode tnRoot;
			// DBName was checked against DBList just above, so this lookup finds the database.
			Database db = (Database)m_DBDiff.Base.DBList[m_DBDiff.Base.DBName];

			tnRoot = this.tvDb.Nodes.Add("Compare Result");	
			tnRoot.ImageIndex = 1;

			buildTables(db.Tables,tnRoot.Nodes);
			buildSP(db.StoredProcedures,tnRoot.Nodes);
			buildView(db.Views,tnRoot.Nodes);
			tnRoot.Expand();
		}

		/// <summary>
		/// Adds a "Tables" group node tagged All_Tables and one child for each user table in the
		/// DMO collection.
		/// </summary>
		private void buildTables(Tables in_Tables,TreeNodeCollection in_Nodes)
		{
			TreeNode StoreObjects = in_Nodes.Add(Util.GetDescription(TreeNodesTitles.Tables));
			StoreObjects.Tag = CompareType.All_Tables;
			StoreObjects.ImageIndex = 11;

			// Bug 656989 - Must sync DMO object for this to work in the next version.
			in_Tables.Refresh(true);

			foreach(Table t in in_Tables)
			{
				// System tables are skipped, so only user tables appear in the tree.
				if(t.SystemObject == false)
					addNewTable(StoreObjects.Nodes,t);
			}

			StoreObjects.Expand();

		}

		#endregion
	}
}
