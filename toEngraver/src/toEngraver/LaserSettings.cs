/*
 * Shows one laser parameter group as name and value rows and writes the edits back. On load it
 * takes the default group name from the LaserParameters singleton and fills the grid from that
 * group, Save gathers the rows under the same name and closes with OK, and Cancel closes without
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace toEngraver
{
	public partial class LaserSettings : Form
	{
		/// <summary>
		/// The group being edited: the one picked in the Operation page's combo.
		/// </summary>
		private string _GroupName = "";

		public LaserSettings()
		{
			InitializeComponent();
		}

		private void LaserSettings_Load(object sender, EventArgs e)
		{
			// This name is also the one buttonSave_Click saves under, so an edit always goes back
			// to the group it was read from.
			_GroupName = LaserParameters.getInstance().GetDefaultGroupName();

			foreach (KeyValuePair<string, string> param in LaserParameters.getInstance().GetGroupByName(_GroupName))
			{
				dataGridView.Rows.Add(param.Key, param.Value);
			}
		}

		private void buttonSave_Click(object sender, EventArgs e)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			foreach (DataGridViewRow row in dataGridView.Rows)
			{
				// Convert.ToString turns an empty cell into an empty string, and if a name appears
				// twice the later row's value wins.
				values[Convert.ToString(row.Cells[0].Value)] = Convert.ToString(row.Cells[1].Value);
			}

			LaserParameters.getInstance().Save(_GroupName, values);

			// Setting DialogResult closes the modal form and reports OK to the caller.
			DialogResult = DialogResult.OK;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		Chart GetChart()
		{
			Chart chart = null;

			return chart;
		}
	}
}
