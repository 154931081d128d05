/*
 * Builds Oracle SQL for this form's print run and loads the result rows into the shared
 * ModMT2162_Main.gdtbMain table. A helper turns the store-selection form's flagged entries into an
 * IN list, falling back to a wide BETWEEN range. The loader joins up to three SELECTs, each giving
 * a TENPO and REGNO column. Which SELECTs it uses depends on global item flags. A struct of string
 * fields completes the file.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;

namespace MV2162
{
	public partial class mFrmMT2162 : Form
	{
		/// <summary>
		/// Scans the first mintTenpo_Max entries and joins the codes of flagged ones with ", ". For
		/// example, codes 3 and 12 give " IN(3, 12)", and no selection gives " BETWEEN 0 AND
		/// 99999". The leading space lets the result follow a column name directly.
		/// </summary>
		private string fc店舗自由範囲選択()
		{
			string text = "";
			checked
			{
				int mintTenpo_Max = ModMT2162_Main.gFrmプリント範囲.gFrm店舗選択.mintTenpo_Max;
				for (int i = 0; i < mintTenpo_Max; i++)
				{
					if (ModMT2162_Main.gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[i].blnTSEL)
					{
						if (Operators.CompareString(text, "", false) != 0)
						{
							text += ", ";
						}
						text += ModMT2162_Main.gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[i].intCd.ToString();
					}
				}
				if (Operators.CompareString(text, "", false) != 0)
				{
					return " IN(" + text + ")";
				}
				else
				{
					return " BETWEEN 0 AND 99999";
				}
			}
		}

		/// <summary>
		/// Each part returns the same two columns so UNION ALL can combine them: register rows per
		/// store, one row per store with REGNO 9999, and a single 99999/9999 row for all stores.
		/// </summary>
		private void sbレジ基本取込()
		{
			OracleDataReader oracleDataReader = null;
			string strSQL = "";
			string strAllSQL = "";
			string strRegSQL = "";
			string strTenpoSQL = "";
			if (ModMT2162_Main.gblnItemRegno)
			{
				strRegSQL += "SELECT     tm.CD          AS TENPO       \r\n";
				strRegSQL += "         , rm.CD          AS REGNO       \r\n";
				strRegSQL += "  FROM     TENPO tm                      \r\n";
				strRegSQL += "         , REGMF rm                      \r\n";
				strRegSQL = strRegSQL + "  WHERE    tm.KAISYA   = " + Conversions.ToString(ModMT2162_Main.gintIni会社) + "\r\n";
				strRegSQL = strRegSQL + "    AND    tm.CD       " + ModMT2162_Main.gstr店舗範囲SQL + "\r\n";
				strRegSQL += "    AND    rm.KAISYA   = tm.KAISYA       \r\n";
				strRegSQL += "    AND    rm.TENPO    = tm.CD           \r\n";
				// The register range goes in as bind parameters, which are added below only when
				// gblnItemRegno is set, because no other part has placeholders.
				strRegSQL = strRegSQL + "    AND    rm.CD       BETWEEN :REGFROM";
				strRegSQL = strRegSQL + "                           AND :REGTO\r\n";
			}
			if (ModMT2162_Main.gblnItemTenpo)
			{
				strTenpoSQL += "SELECT     tm.CD          AS TENPO       \r\n";
				strTenpoSQL += "         , 9999           AS REGNO       \r\n";
				strTenpoSQL += "  FROM     TENPO tm                      \r\n";
				strTenpoSQL = strTenpoSQL + "  WHERE    tm.KAISYA   = " + Conversions.ToString(ModMT2162_Main.gintIni会社) + "\r\n";
				strTenpoSQL = strTenpoSQL + "    AND    tm.CD       " + ModMT2162_Main.gstr店舗範囲SQL + "\r\n";
			}
			if (ModMT2162_Main.gblnAllTenpo)
			{
				strAllSQL += "SELECT     99999          AS TENPO       \r\n";
				strAllSQL += "         , 9999           AS REGNO       \r\n";
				strAllSQL += "  FROM     DUAL                          \r\n";
			}
			// The parts are appended in the order register, store, all, and " UNION ALL" is
			// inserted only when something already precedes the new part.
			if (Operators.CompareString(strRegSQL, "", false) != 0)
			{
				if (Operators.CompareString(strSQL, "", false) != 0)
				{
					strSQL += " UNION ALL\r\n";
				}
				strSQL += strRegSQL;
			}
			if (Operators.CompareString(strTenpoSQL, "", false) != 0)
			{
				if (Operators.CompareString(strSQL, "", false) != 0)
				{
					strSQL += " UNION ALL\r\n";
				}
				strSQL += strTenpoSQL;
			}
			if (Operators.CompareString(strAllSQL, "", false) != 0)
			{
				if (Operators.CompareString(strSQL, "", false) != 0)
				{
					strSQL += " UNION ALL\r\n";
				}
				strSQL += strAllSQL;
			}
			try
			{
				mcmdMate.CommandText = strSQL;
				mcmdMate.Connection = ModMT2162_Main.mcnnMate;
				mcmdMate.Parameters.Clear();
				if (ModMT2162_Main.gblnItemRegno)
				{
					mcmdMate.Parameters.AddWithValue("REGFROM", ModMT2162_Main.gFrmプリント範囲.txtレジFrom.Text);
					mcmdMate.Parameters.AddWithValue("REGTO", ModMT2162_Main.gFrmプリント範囲.txtレジTo.Text);
				}
				oracleDataReader = mcmdMate.ExecuteReader();
				// Rows are added to whatever gdtbMain already holds; with OverwriteChanges, a row
				// matching an existing primary key takes the loaded values.
				ModMT2162_Main.gdtbMain.Load(oracleDataReader, LoadOption.OverwriteChanges);
			}
			catch (Exception)
			{
				// Logs the SQL text with the program id and then rethrows, so the caller still
				// sees the original exception.
				ModMT2162_Main.gobjCommDB.psbログ出力ERR("," + ModMT2162_Main.gstrPGMID, strSQL, null);
				throw;
			}
			// The reader stays open after Load until it is closed here.
			if (oracleDataReader != null)
			{
				oracleDataReader.Close();
			}
		}

		/// <summary>
		/// Holds one string per setting name; as a struct, a default value has every field null.
		/// </summary>
		public struct XmlData
		{
			public string Xml名称;

			public string Xmlタイトル;

			public string Xml店舗;

			public string Xml年月;

			public string Xml日付;

			public string Xml大分類;

			public string Xml分類;

			public string Xml部門;

			public string Xml仕入先;

			public string Xmlメーカー;

			public string Xml商品;

			public string Xml得意先;

			public string Xml担当者;

			public string Xmlクラス;

			public string Xml委託;

			public string Xmlレポート;

			public string Xmlレジ;

			public string Xmlチェック1;

			public string Xmlチェック2;

			public string Xmlラジオ1;

			public string Xmlラジオ2;

			public string Xml帳票ヘッダーA;

			public string Xml帳票ヘッダーB;

			public string Xml帳票ヘッダーC;

			public string Xml帳票ヘッダーD;

			public string Xmlプリンター;
		}
	}
}
