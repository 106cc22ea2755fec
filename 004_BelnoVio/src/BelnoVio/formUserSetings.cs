/*
 * Edits one user's access rights: which menu entries they may use, their working hotel and cash
 * desk, and their invoice and proforma counters. The constructor fills the checklist from
 * Form1._itemsMenu[0], and the caller sets idUser before the form loads. Load checks each entry
 * whose code at the same index in Form1._itemsMenu[1] has a stored RESTRICT_OPT row, then binds
 * the combo boxes and selects the user's stored values. Save writes the menu rights in one
 * transaction, then updates the user's H_USERS row and closes.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace BelnoVio
{
	public partial class formUserSetings : Form
	{
		private System.ComponentModel.IContainer components = null;
		private CheckedListBox chkList;
		private Panel panel1;
		private Label label2;
		private Label label1;
		private ToolStrip toolStrip1;
		private ToolStripLabel toolStripLabel1;
		private ToolStripButton toolStripButton1;
		private ToolStripButton toolStripButton5;
		private Label label3;
		private ComboBox comboHotel;
		private CheckBox chAllHotel;
		private GroupBox groupBox1;
		private Label label4;
		private ComboBox comboKasa;
		private Label label6;
		private Label label7;
		private ComboBox comboFactBroi;
		private Label label5;
		private ComboBox comboFactBroiPro;
		private Label label8;
		private GroupBox groupBox2;

		/// <summary>
		/// Must be set before the form is shown, since Load and SetChekList dereference it and a
		/// null here throws.
		/// </summary>
		public object idUser = null;

		public formUserSetings()
		{
			InitializeComponent();
			// Item i pairs with the code Form1._itemsMenu[1][i] when reading and saving rights, so
			// the two lists must keep the same order.
			for (int i = 0; i < Form1._itemsMenu[0].Count; i++)
				chkList.Items.Add(Form1._itemsMenu[0][i]);
		}

		/// <summary>
		/// Reduces a value to the digits of a long or the literal NULL before it is concatenated
		/// into SQL, e.g. "42" gives 42 while null or "abc" gives NULL.
		/// </summary>
		private static string SqlNumber(object value)
		{
			long number;
			if (value != null && long.TryParse(value.ToString(), out number))
				return number.ToString(CultureInfo.InvariantCulture);
			return "NULL";
		}

		private void toolStripButton5_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void SetChekList()
		{
			DataTable dt = Class_Hotel_Utils.fillDataTable("SELECT RESTRICT_OPT FROM H_USERS_SET WHERE ID_USER =" + SqlNumber(idUser.ToString()));
			for (int i = 0; i < chkList.Items.Count; i++)
			{
				foreach (DataRow dr in dt.Rows)
				{
					// An item is checked when any stored row matches its code; items with no match
					// keep the unchecked state they had from the constructor.
					if (dr[0].ToString() == Form1._itemsMenu[1][i].ToString())
					{
						chkList.SetItemChecked(i, true);
						break;
					}
				}
			}
		}

		private void SaveUserSettings()
		{
			FbCommand command = new FbCommand();
			command.Connection = Form1.mainConn;
			// The transaction runs on the shared Form1.mainConn, so a failed right rolls back
			// every right written before it in this save.
			command.Transaction = Form1.mainConn.BeginTransaction();

			// The first checked entry hands H_SAVE_USER_SETT 1, which clears the old rights;
			// with none checked the old rights are cleared here.
			int clearOld = 1;
			for (int i = 0; i < chkList.Items.Count; i++)
			{
				if (chkList.GetItemChecked(i))
				{
					if (SaveMenuRight(clearOld, idUser, Form1._itemsMenu[1][i], command) == false)
					{
						command.Transaction.Rollback();
						return;
					}
					clearOld = 0;
				}
			}
			if (clearOld == 1)
			{
				command.CommandType = CommandType.Text;
				command.CommandText = "DELETE FROM H_USERS_SET WHERE ID_USER=@IdUser";
				command.Parameters.Clear();
				command.Parameters.Add("@IdUser", FbDbType.BigInt).Value = idUser;
				command.ExecuteNonQuery();
			}
			command.Transaction.Commit();
		}

		/// <summary>
		/// Reuses the caller's command for one H_SAVE_USER_SETT call. Any exception is shown as a
		/// message and returned as false, which makes SaveUserSettings roll back. The command is
		/// left as a stored-procedure call, which is why the delete step switches it back to text.
		/// </summary>
		public bool SaveMenuRight(object intD, object idUser, object menuItem, FbCommand command)
		{
			try
			{
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "H_SAVE_USER_SETT";

				// The same command is reused for every checked item, so the previous item's
				// parameters are cleared first.
				command.Parameters.Clear();
				command.Parameters.Add("@IdUser", FbDbType.BigInt).Value = idUser;
				command.Parameters.Add("@F", FbDbType.VarChar).Value = menuItem;
				command.Parameters.Add("@intD", FbDbType.Integer).Value = intD;

				command.ExecuteNonQuery();

				return true;
			}
			catch
			{
				MessageBox.Show("Грешка при прилагането на достъпа!");
				return false;
			}
		}

		private void formUserSetings_Load(object sender, EventArgs e)
		{
			SetChekList();

			comboHotel.DisplayMember = "NAME";
			comboHotel.ValueMember = "ID";
			comboHotel.DataSource = Class_Hotel_GetData.get_TABLE_Hotels("");

			comboFactBroi.DisplayMember = "NAME";
			comboFactBroi.ValueMember = "ID";
			comboFactBroi.DataSource = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_FACT_BROI ORDER BY ID");

			comboFactBroiPro.DisplayMember = "NAME";
			comboFactBroiPro.ValueMember = "ID";
			comboFactBroiPro.DataSource = Class_Hotel_Utils.fillDataTable("SELECT * FROM H_FACT_BROI ORDER BY ID");

			// Assumes the user row exists; TO_HOTEL "0" marks access to all hotels.
			DataTable dt = Class_Hotel_GetData.get_USERS("WHERE ID=" + SqlNumber(idUser));
			if (dt.Rows[0]["TO_HOTEL"].ToString() == "0")
			{
				chAllHotel.Checked = true;
				comboHotel.Enabled = false;
				comboKasa.Enabled = false;
			}
			else
			{
				chAllHotel.Checked = false;
				comboHotel.Enabled = true;
				comboKasa.Enabled = true;

				// Setting the hotel raises comboHotel_SelectedIndexChanged, which loads that
				// hotel's cash desks, so TO_KASA can be selected on the next line.
				comboHotel.SelectedValue = dt.Rows[0]["TO_HOTEL"];
				comboKasa.SelectedValue = dt.Rows[0]["TO_KASA"];
			}
			comboFactBroi.SelectedValue = dt.Rows[0]["TO_FACT_BROIACH"];
			comboFactBroiPro.SelectedValue = dt.Rows[0]["TO_FACT_BROIACH_PRO"];
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// The hotel update runs even when the rights were rolled back, since SaveUserSettings
			// returns without raising.
			SaveUserSettings();
			saveHotelSettings();
			Close();
		}

		private void saveHotelSettings()
		{
			// With all hotels chosen, TO_HOTEL and TO_KASA are stored as 0 whatever the lists
			// show, and a hotel without cash desks stores TO_KASA 0; the counter ranges are saved
			// either way.
			if (chAllHotel.Checked)
				Class_Hotel_Utils.executeSQL("UPDATE H_USERS SET TO_HOTEL=0,TO_KASA=0,TO_FACT_BROIACH=" +
					 SqlNumber(comboFactBroi.SelectedValue) + ",TO_FACT_BROIACH_PRO=" + SqlNumber(comboFactBroiPro.SelectedValue)
					  + " WHERE ID=" + SqlNumber(idUser), "Грешка при правата за хотела");
			else
				Class_Hotel_Utils.executeSQL("UPDATE H_USERS SET TO_HOTEL=" + SqlNumber(comboHotel.SelectedValue)
					 + ",TO_KASA=" + SqlNumber(comboKasa.SelectedValue ?? 0)
					 + ",TO_FACT_BROIACH=" + SqlNumber(comboFactBroi.SelectedValue)
					 + ",TO_FACT_BROIACH_PRO=" + SqlNumber(comboFactBroiPro.SelectedValue)
					 + " WHERE ID=" + SqlNumber(idUser), "Грешка при правата за хотела");
		}

		/// <summary>
		/// Hotel and cash desk are only editable when access is not to all hotels.
		/// </summary>
		private void chAllHotel_CheckedChanged(object sender, EventArgs e)
		{
			if (chAllHotel.Checked)
			{
				comboHotel.Enabled = false;
				comboKasa.Enabled = false;
			}
			else
			{
				comboHotel.Enabled = true;
				comboKasa.Enabled = true;
			}
		}

		/// <summary>
		/// Checks every menu entry.
		/// </summary>
		private void label6_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < chkList.Items.Count; i++)
				chkList.SetItemChecked(i, true);
		}

		/// <summary>
		/// Unchecks every menu entry.
		/// </summary>
		private void label7_Click(object sender, EventArgs e)
		{
			for (int i = 0; i < chkList.Items.Count; i++)
				chkList.SetItemChecked(i, false);
		}

		/// <summary>
		/// Reloads the cash desks for the selected hotel. With no hotel selected, SelectedValue is
		/// null and ToString throws; the empty catch then leaves comboKasa as it was.
		/// </summary>
		private void comboHotel_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				comboKasa.DisplayMember = "NAME";
				comboKasa.ValueMember = "ID";
				comboKasa.DataSource = Class_Hotel_GetData.get_TABLE_Kasi("WHERE ID_HOTEL=" + SqlNumber(comboHotel.SelectedValue.ToString()));
			}
			catch { }
		}
	}
}
