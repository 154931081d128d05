/*
 * Lists the company's store codes, in code order, in a checked list and mirrors each item's
 * checked state in a parallel array. Load fills both from the shared connection only on the first
 * showing, and each check change updates the array entry at the same index.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace MV2162
{
	public class frm店舗選択 : Form
	{
		public struct TENPO_SET
		{
			public int intCd;
			public bool blnTSEL;
		}

		/// <summary>
		/// Entry i matches list item i; null until the first Load.
		/// </summary>
		public TENPO_SET[] mudtTENPO_SET;
		public int mintTenpo_Max;
		public CheckedListBox chk店舗 = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

		public frm店舗選択()
		{
			Text = "店舗選択";
			Controls.Add(chk店舗);
			chk店舗.ItemCheck += chk店舗_ItemCheck;
			Load += frm店舗選択_Load;
		}

		/// <summary>
		/// Loads the stores on the first opening; later ones keep the picks.
		/// </summary>
		private void frm店舗選択_Load(object sender, EventArgs e)
		{
			if (mudtTENPO_SET != null)
			{
				return;
			}
			OracleCommand oracleCommand = new OracleCommand { CommandText = "SELECT CD FROM TENPO WHERE KAISYA = :KAISYA ORDER BY CD", Connection = ModMT2162_Main.mcnnMate };
			oracleCommand.Parameters.AddWithValue("KAISYA", ModMT2162_Main.gintIni会社);
			DataTable dataTable = new DataTable();
			OracleDataReader oracleDataReader = oracleCommand.ExecuteReader();
			dataTable.Load(oracleDataReader);
			oracleDataReader.Close();
			mintTenpo_Max = dataTable.Rows.Count;
			mudtTENPO_SET = new TENPO_SET[mintTenpo_Max];
			for (int i = 0; i < mintTenpo_Max; i++)
			{
				mudtTENPO_SET[i].intCd = Convert.ToInt32(dataTable.Rows[i][0]);
				chk店舗.Items.Add(mudtTENPO_SET[i].intCd);
			}
		}

		private void chk店舗_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			// ItemCheck fires before the change takes effect, so NewValue is the state to record.
			mudtTENPO_SET[e.Index].blnTSEL = e.NewValue == CheckState.Checked;
		}
	}
}
