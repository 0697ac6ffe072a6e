using System;
using System.Drawing;
using System.Windows.Forms;

namespace PelriLix
{
	/// <summary>
	/// DataGrid column edited through a drop-down list: GridComboBox takes the place of the
	/// column's text box while a cell is edited, and the chosen value (ValueMember) is written
	/// back to the row.
	/// </summary>
	public class DataGridComboBoxColumn : DataGridTextBoxColumn
	{
		private ComboBox m_cboGrid;
		private CurrencyManager m_cmSource;
		private int m_iRowNum;
		// True once the user picked a value that is not written to the row yet.
		private bool m_bEditing = false;

		public DataGridComboBoxColumn()
		{
			m_cboGrid = new ComboBox();
			m_cboGrid.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cboGrid.Visible = false;
			m_cboGrid.SelectionChangeCommitted += new EventHandler(cboGrid_SelectionChangeCommitted);
			m_cboGrid.Leave += new EventHandler(cboGrid_Leave);
		}

		/// <summary>
		/// The list of the column: the caller sets DataSource, DisplayMember and ValueMember.
		/// </summary>
		public ComboBox GridComboBox
		{
			get { return m_cboGrid; }
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly,
			string instantText, bool cellIsVisible)
		{
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
			if (readOnly || !cellIsVisible || DataGridTableStyle == null || DataGridTableStyle.DataGrid == null)
				return;

			m_cmSource = source;
			m_iRowNum = rowNum;
			DataGrid dgGrid = DataGridTableStyle.DataGrid;
			if (m_cboGrid.Parent != dgGrid)
			{
				dgGrid.Controls.Add(m_cboGrid);
				// The list binds to its DataSource through the grid's binding context.
				m_cboGrid.BindingContext = dgGrid.BindingContext;
			}

			m_cboGrid.Location = bounds.Location;
			m_cboGrid.Width = bounds.Width;
			object oValue = GetColumnValueAtRow(source, rowNum);
			if (oValue == null || oValue == DBNull.Value)
				m_cboGrid.SelectedIndex = -1;
			else
				m_cboGrid.SelectedValue = oValue;

			TextBox.Visible = false;
			m_cboGrid.Visible = true;
			m_cboGrid.BringToFront();
			m_cboGrid.Focus();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			WriteValue(dataSource, rowNum);
			m_cboGrid.Visible = false;
			return base.Commit(dataSource, rowNum);
		}

		protected override void ConcedeFocus()
		{
			m_cboGrid.Visible = false;
			base.ConcedeFocus();
		}

		private void cboGrid_SelectionChangeCommitted(object sender, EventArgs e)
		{
			m_bEditing = true;
			ColumnStartedEditing(m_cboGrid);
		}

		private void cboGrid_Leave(object sender, EventArgs e)
		{
			WriteValue(m_cmSource, m_iRowNum);
			m_cboGrid.Visible = false;
		}

		private void WriteValue(CurrencyManager in_cmSource, int in_iRowNum)
		{
			if (!m_bEditing || in_cmSource == null)
				return;
			m_bEditing = false;
			object oValue = m_cboGrid.SelectedValue != null ? m_cboGrid.SelectedValue : m_cboGrid.Text;
			SetColumnValueAtRow(in_cmSource, in_iRowNum, oValue);
			Invalidate();
		}
	}
}
