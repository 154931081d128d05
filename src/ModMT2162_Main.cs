/*
 * Starts the program with one open database connection and the company number, then runs the main
 * window. Static fields share state among the forms: the connection, the range dialog, the choices
 * and store condition taken after its OK, and the result table.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Windows.Forms;

namespace MV2162
{
	public static class ModMT2162_Main
	{
		public static string gstrPGMID = "MT2162";
		public static int gintIni会社;
		/// <summary>
		/// Store condition, e.g. " IN(3, 12)" when stores 3 and 12 are picked.
		/// </summary>
		public static string gstr店舗範囲SQL;
		public static bool gblnItemRegno, gblnItemTenpo, gblnAllTenpo;
		public static OracleConnection mcnnMate;
		public static DataTable gdtbMain;
		public static clsCommDB gobjCommDB = new clsCommDB();
		public static frmプリント範囲 gFrmプリント範囲;

		[STAThread]
		public static void Main()
		{
			gintIni会社 = int.Parse(ConfigurationManager.AppSettings["会社"]);
			mcnnMate = new OracleConnection(ConfigurationManager.ConnectionStrings["Mate"].ConnectionString);
			mcnnMate.Open();
			// Created once, so its entries and store picks persist between openings.
			gFrmプリント範囲 = new frmプリント範囲();
			Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message);
			Application.Run(new mFrmMT2162());
		}
	}

	public class clsCommDB
	{
		/// <summary>
		/// Appends the time, strID, the SQL and the message to ERR.log beside the program.
		/// </summary>
		public void psbログ出力ERR(string strID, string strSQL, string strMsg)
		{
			File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ERR.log"), DateTime.Now + strID + "," + strSQL + "," + strMsg + "\r\n");
		}
	}
}
