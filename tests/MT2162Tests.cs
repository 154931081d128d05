/*
 * Runs the forms under xUnit against the database, answering each modal dialog from an
 * Application.Idle handler queued before the call that opens it. The static constructor starts
 * Main and closes the main window once idle, so Run returns with the shared connection and range
 * dialog still set. Both helpers reuse that one range dialog, so picks carry from call to call.
 */
using System;
using System.Data;
using System.Data.OracleClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MV2162;
using static MV2162.ModMT2162_Main;
using Xunit;

// Needs tests/data.sql.
public class MT2162Tests
{
	static Form gfrmMain;

	static MT2162Tests()
	{
		sbIdle(() => (gfrmMain = Application.OpenForms[0]).Close());
		ModMT2162_Main.Main();
	}

	// Runs sbAct once, in the screen that opens next.
	static void sbIdle(Action sbAct)
	{
		EventHandler sbOnce = null;
		// Unsubscribes before acting, so later Idle events, which fire repeatedly, don't run it
		// again.
		sbOnce = (s, e) => { Application.Idle -= sbOnce; sbAct(); };
		Application.Idle += sbOnce;
	}

	static object fcCall(object obj, string strName, params object[] objArgs) => obj.GetType().GetMethod(strName, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, objArgs);

	// Checks the stores at intIdx only in the store selection.
	static frm店舗選択 fc店舗(params int[] intIdx)
	{
		frm店舗選択 frm = gFrmプリント範囲.gFrm店舗選択;
		sbIdle(() =>
		{
			for (int i = 0; i < frm.chk店舗.Items.Count; i++)
			{
				frm.chk店舗.SetItemChecked(i, intIdx.Contains(i));
			}
			frm.Close();
		});
		// Opens the dialog modally; the queued action sets the checks and closes it, letting the
		// call return.
		fcCall(gFrmプリント範囲, "btn店舗選択_Click", null, null);
		return frm;
	}

	// Loads registers 1 to 2 from the main window; returns what it shows.
	static string fc表示(bool blnRegno, bool blnTenpo, bool blnAll)
	{
		frmプリント範囲 frm = gFrmプリント範囲;
		frm.txtレジFrom.Text = "1";
		frm.txtレジTo.Text = "2";
		frm.chkItemRegno.Checked = blnRegno;
		frm.chkItemTenpo.Checked = blnTenpo;
		frm.chkAllTenpo.Checked = blnAll;
		sbIdle(() => frm.AcceptButton.PerformClick());
		mFrmMT2162 frmMain = new mFrmMT2162();
		fcCall(frmMain, "btnプリント範囲_Click", null, null);
		DataTable dtb = (DataTable)frmMain.Controls.OfType<DataGridView>().Single().DataSource;
		// Each row as columns 0 and 1 joined by "-", rows joined by spaces, e.g. "3-9999 12-9999".
		return string.Join(" ", dtb.Rows.Cast<DataRow>().Select(r => r[0] + "-" + r[1]));
	}

	[Fact]
	public void Start_ShowsMainWindow()
	{
		Assert.IsType<mFrmMT2162>(gfrmMain);
	}

	[Fact]
	public void StoreSelection_LoadsCompanyStoresInOrderAndKeepsPicks()
	{
		fc店舗(0, 2);
		// Load returns early on reopening, so each code stays listed once; items 0 and 2 are
		// stores 3 and 12.
		frm店舗選択 frm = fc店舗(0, 2);
		Assert.Equal(new object[] { 3, 5, 12 }, frm.chk店舗.Items.Cast<object>());
		Assert.Equal(new[] { true, false, true }, frm.mudtTENPO_SET.Select(t => t.blnTSEL));
	}

	[Fact]
	public void StoreCondition_PickedOrAll()
	{
		fc店舗(0, 2);
		Assert.Equal(" IN(3, 12)", fcCall(new mFrmMT2162(), "fc店舗自由範囲選択"));
		fc店舗();
		Assert.Equal(" BETWEEN 0 AND 99999", fcCall(new mFrmMT2162(), "fc店舗自由範囲選択"));
	}

	[Fact]
	public void LoadRows_ShowsAskedKindsInOrder()
	{
		fc店舗(0, 2);
		Assert.Equal("3-1 3-2 12-1 3-9999 12-9999 99999-9999", fc表示(true, true, true));
		Assert.Equal("3-9999 12-9999", fc表示(false, true, false));
	}

	[Fact]
	public void FailedQuery_IsLoggedWithItsSql()
	{
		string strLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ERR.log");
		File.Delete(strLog);
		OracleConnection cnn = mcnnMate;
		// An unopened connection is swapped in so the query fails; the old one is restored before
		// the asserts so later tests still work.
		mcnnMate = new OracleConnection("");
		Exception ex = Record.Exception(() => fc表示(false, true, false));
		mcnnMate = cnn;
		Assert.NotNull(ex);
		Assert.Contains(",MT2162,SELECT     tm.CD          AS TENPO", File.ReadAllText(strLog));
	}
}
