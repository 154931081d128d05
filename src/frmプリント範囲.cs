/*
 * Dialog for the print range: register numbers From and To, three checkboxes choosing which totals
 * to list, a button that opens the store selection, and OK. Callers read its public controls once
 * it returns OK.
 */
using System;
using System.Windows.Forms;

namespace MV2162
{
	public class frmプリント範囲 : Form
	{
		/// <summary>
		/// One store dialog per range dialog, so store picks survive reopening.
		/// </summary>
		public frm店舗選択 gFrm店舗選択 = new frm店舗選択();
		public TextBox txtレジFrom = new TextBox();
		public TextBox txtレジTo = new TextBox();
		public CheckBox chkItemRegno = new CheckBox { Text = "レジ別" };
		public CheckBox chkItemTenpo = new CheckBox { Text = "店舗計" };
		public CheckBox chkAllTenpo = new CheckBox { Text = "全店計" };
		private Button btn店舗選択 = new Button { Text = "店舗選択" };
		/// <summary>
		/// Its DialogResult closes the modal dialog with OK.
		/// </summary>
		private Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };

		public frmプリント範囲()
		{
			Text = "プリント範囲";
			AcceptButton = btnOK;
			btn店舗選択.Click += btn店舗選択_Click;
			FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
			pnl.Controls.AddRange(new Control[] { new Label { Text = "レジ From" }, txtレジFrom, new Label { Text = "レジ To" }, txtレジTo, chkItemRegno, chkItemTenpo, chkAllTenpo, btn店舗選択, btnOK });
			Controls.Add(pnl);
		}

		private void btn店舗選択_Click(object sender, EventArgs e)
		{
			gFrm店舗選択.ShowDialog(this);
		}
	}
}
