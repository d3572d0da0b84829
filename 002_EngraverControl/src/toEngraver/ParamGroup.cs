using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace toEngraver
{
	public partial class ParamGroup : Form
	{
		public ParamGroup()
		{
			InitializeComponent();
		}

		private void ParamGroup_Load(object sender, EventArgs e)
		{
		}

		Chart GetChart()
		{
			Chart chart = null;

			return chart;
		}
	}
}
