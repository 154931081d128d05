using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace MV2162
{
	public partial class mFrmMT2162
	{
		private OracleCommand mcmdMate = new OracleCommand();

		private Button btnプリント範囲 = new Button { Text = "プリント範囲", Dock = DockStyle.Top };

		private DataGridView dgv明細 = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };

		public mFrmMT2162()
		{
			Text = ModMT2162_Main.gstrPGMID;
			btnプリント範囲.Click += btnプリント範囲_Click;
			Controls.Add(dgv明細);
			Controls.Add(btnプリント範囲);
		}

		private void btnプリント範囲_Click(object sender, EventArgs e)
		{
			frmプリント範囲 frm = ModMT2162_Main.gFrmプリント範囲;
			if (frm.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			ModMT2162_Main.gblnItemRegno = frm.chkItemRegno.Checked;
			ModMT2162_Main.gblnItemTenpo = frm.chkItemTenpo.Checked;
			ModMT2162_Main.gblnAllTenpo = frm.chkAllTenpo.Checked;
			ModMT2162_Main.gstr店舗範囲SQL = fc店舗自由範囲選択();
			ModMT2162_Main.gdtbMain = new DataTable();
			sbレジ基本取込();
			dgv明細.DataSource = ModMT2162_Main.gdtbMain;
		}
	}
}
