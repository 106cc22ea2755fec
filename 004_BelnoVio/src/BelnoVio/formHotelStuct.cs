/*
 * Edits a four-level hierarchy of hotel, building, floor and room, where the selection in each
 * grid drives the next. hotelSelected loads the buildings, buildingSelected the floors,
 * floarSelected the rooms, and roomSelected the room's fields, beds and inventory. The fields
 * idHotel, idBuilding, idFloar and idRoom hold the current selection, and "" at a level means
 * none, that is, a new record. Each save or delete writes the database, reloads the affected level
 * and re-selects the saved row so the levels below refresh. The small helpers group, list,
 * editList, field and button build the controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BelnoVio
{
    /// <summary>
    /// Hotels, their buildings (each new one gets its default price list), floors and rooms
    /// (number, type, firm, blocked, beds and inventory); deletes through Class_Hotel_Delete.
    /// </summary>
    public class formHotelStuct : Form
    {
        /// <summary>
        /// A WHERE clause on H_HOTEL ("WHERE ID=..."): only that hotel is shown; empty means all.
        /// </summary>
        public string _HOTEL_WHERE = "";

        private DataGridView gridHotel, gridBuilding, gridFloar, gridRoom, gridLegla, gridInventar;
        private TextBox txtHotelName, txtAddress, txtPhone, txtType, txtBuildingName, txtNomer;
        private ComboBox comboType, comboFirm;
        private CheckBox chkBloked;
        private Button btnNewHotel, btnDeleteHotel;
        private ComboBox comboLegla, comboInventar;
        /// <summary>
        /// The id of the current row at each level, as text. Each *Selected method resets its own
        /// level and every level below it, so a handler that needs an id after reloading an upper
        /// level must copy it first.
        /// </summary>
        private string idHotel = "", idBuilding = "", idFloar = "", idRoom = "";

        public formHotelStuct()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ToolStrip tool = new ToolStrip();
            tool.ImageScalingSize = new Size(32, 32);
            tool.Items.Add(new ToolStripButton("Изход", res_images.exit, delegate { Close(); }));

            GroupBox gHotel = group("Хотели", 5, 230);
            gridHotel = list(gHotel, 210, 240, delegate { hotelSelected(); });
            txtHotelName = (TextBox)field(gHotel, "Име", new TextBox(), 10, 270, 150);
            txtAddress = (TextBox)field(gHotel, "Адрес", new TextBox(), 10, 296, 150);
            txtPhone = (TextBox)field(gHotel, "Телефон", new TextBox(), 10, 322, 150);
            txtType = (TextBox)field(gHotel, "Тип", new TextBox(), 10, 348, 150);
            btnNewHotel = button(gHotel, "Нов", 0, delegate { select(gridHotel, null); hotelSelected(); });
            button(gHotel, "Запис", 1, btnSaveHotel_Click);
            btnDeleteHotel = button(gHotel, "Изтрий", 2, btnDeleteHotel_Click);

            GroupBox gBuilding = group("Сгради", 240, 170);
            gridBuilding = list(gBuilding, 150, 240, delegate { buildingSelected(); });
            txtBuildingName = (TextBox)field(gBuilding, "Име", new TextBox(), 10, 270, 90);
            button(gBuilding, "Нова", 0, delegate { select(gridBuilding, null); buildingSelected(); });
            button(gBuilding, "Запис", 1, btnSaveBuilding_Click);
            button(gBuilding, "Изтрий", 2, btnDeleteBuilding_Click);

            GroupBox gFloar = group("Етажи", 415, 112);
            gridFloar = list(gFloar, 90, 240, delegate { floarSelected(); });
            button(gFloar, "Нов", 0, btnNewFloar_Click);
            button(gFloar, "Изтрий", 1, btnDeleteFloar_Click);

            GroupBox gRoom = group("Стаи", 530, 470);
            gridRoom = list(gRoom, 130, 365, delegate { roomSelected(); });
            txtNomer = (TextBox)field(gRoom, "Номер", new TextBox(), 150, 20, 80);
            txtNomer.KeyPress += delegate (object s, KeyPressEventArgs e) { e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar); };
            comboType = (ComboBox)field(gRoom, "Тип", new ComboBox(), 150, 46, 240);
            comboFirm = (ComboBox)field(gRoom, "Фирма", new ComboBox(), 150, 72, 240);
            comboType.DropDownStyle = comboFirm.DropDownStyle = ComboBoxStyle.DropDownList;
            chkBloked = new CheckBox();
            chkBloked.Text = "Блокирана";
            chkBloked.Location = new Point(210, 98);
            gRoom.Controls.Add(chkBloked);
            gridLegla = editList(gRoom, 150, "Легла", "NOMER", "Номер", "TIP_LEGLA", out comboLegla);
            gridInventar = editList(gRoom, 305, "Инвентар", "KOL", "Брой", "TIP_INVENTAR", out comboInventar);
            button(gRoom, "Нова", 0, btnNewRoom_Click);
            button(gRoom, "Запис", 1, btnSaveRoom_Click);
            button(gRoom, "Изтрий", 2, btnDeleteRoom_Click);

            this.Controls.AddRange(new Control[] { gHotel, gBuilding, gFloar, gRoom, tool });
            this.BackColor = Color.White;
            this.ClientSize = new Size(1005, 480);
            this.Text = "Хотелска структура";
            this.Load += formHotelStuct_Load;
        }

        /// <summary>
        /// Every group starts at y 45 below the tool strip and is 430 high; only x and width
        /// differ.
        /// </summary>
        private GroupBox group(string text, int x, int width)
        {
            GroupBox g = new GroupBox();
            g.Text = text;
            g.Location = new Point(x, 45);
            g.Size = new Size(width, 430);
            return g;
        }

        /// <summary>
        /// A null handler leaves the grid without selection events, as with the beds and inventory
        /// lists, whose selection drives nothing.
        /// </summary>
        private static DataGridView list(Control parent, int width, int height, EventHandler selected)
        {
            DataGridView g = new DataGridView();
            g.Location = new Point(10, 20);
            g.Size = new Size(width, height);
            g.ReadOnly = true;
            g.AllowUserToAddRows = false;
            g.MultiSelect = false;
            g.RowHeadersVisible = false;
            g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            g.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            g.BackgroundColor = Color.White;
            if (selected != null) g.SelectionChanged += selected;
            parent.Controls.Add(g);
            return g;
        }

        /// <summary>
        /// A room's beds or inventory: a type from its nomenclature and a number, added with "+"
        /// and taken off with "-"; written with the room.
        /// </summary>
        private static DataGridView editList(Control parent, int x, string caption, string numberColumn, string numberHeader, string typeColumn, out ComboBox type)
        {
            // t and the out parameter are the same combo. The handlers below use t because C# does
            // not let an anonymous method capture an out parameter.
            ComboBox t = type = new ComboBox();
            t.DropDownStyle = ComboBoxStyle.DropDownList;
            t.Location = new Point(x, 130);
            t.Size = new Size(80, 21);
            TextBox n = new TextBox();
            n.Location = new Point(x + 82, 130);
            n.Size = new Size(30, 20);
            n.KeyPress += delegate (object s, KeyPressEventArgs e) { e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar); };
            DataGridView g = list(parent, 155, 228, null);
            g.Location = new Point(x, 157);
            // The columns are fixed and bound by DataPropertyName, so only the type and number
            // show whatever else the table holds.
            g.AutoGenerateColumns = false;
            foreach (string[] c in new string[][] { new string[] { typeColumn, caption }, new string[] { numberColumn, numberHeader } })
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = column.Name = c[0];
                column.HeaderText = c[1];
                g.Columns.Add(column);
            }
            Button add = new Button();
            add.Text = "+";
            add.Location = new Point(x + 114, 129);
            add.Size = new Size(20, 22);
            add.Click += delegate
            {
                // Nothing is added until a type is chosen. A number that does not parse leaves
                // that cell DBNull.
                if (t.SelectedIndex < 0) return;
                // Rows go only into the bound table; saveItems writes them when the room is saved,
                // and they are lost if another room is selected first.
                DataTable dt = (DataTable)g.DataSource;
                DataRow r = dt.NewRow();
                int k;
                r[typeColumn] = t.Text;
                if (int.TryParse(n.Text, out k)) r[numberColumn] = k;
                dt.Rows.Add(r);
            };
            Button remove = new Button();
            remove.Text = "-";
            remove.Location = new Point(x + 136, 129);
            remove.Size = new Size(20, 22);
            // Delete marks a loaded row as Deleted, or drops a row added since loading, so
            // saveItems leaves it out.
            remove.Click += delegate { if (g.CurrentRow != null) ((DataRowView)g.CurrentRow.DataBoundItem).Row.Delete(); };
            parent.Controls.AddRange(new Control[] { t, n, add, remove });
            return g;
        }

        private static Control field(Control parent, string label, Control c, int x, int y, int width)
        {
            Label l = new Label();
            l.Text = label;
            l.AutoSize = true;
            l.Location = new Point(x, y + 3);
            // The control goes 60 pixels right of its label, which sits 3 pixels lower to line up
            // with the text.
            c.Location = new Point(x + 60, y);
            c.Size = new Size(width, 20);
            parent.Controls.Add(l);
            parent.Controls.Add(c);
            return c;
        }

        private static Button button(Control parent, string text, int index, EventHandler click)
        {
            Button b = new Button();
            b.Text = text;
            // Buttons sit in one row at y 395, 53 pixels apart: index 0 at x 5, 1 at 58, 2 at 111.
            b.Location = new Point(5 + index * 53, 395);
            b.Size = new Size(50, 25);
            b.Click += click;
            parent.Controls.Add(b);
            return b;
        }

        private void formHotelStuct_Load(object sender, EventArgs e)
        {
            // DisplayMember and ValueMember are set before DataSource, so the binding uses them at
            // once.
            comboType.DisplayMember = "NAME";
            comboType.ValueMember = "ID";
            comboType.DataSource = Class_Hotel_GetData.getNom_Room_Type(true);
            comboFirm.DisplayMember = "NAME";
            comboFirm.ValueMember = "ID";
            // Rooms may belong to firms of kinds 0 and 1.
            comboFirm.DataSource = Class_Hotel_GetData.get_TABLE_Firms("WHERE IS_HOTEL_FIRM IN (0,1) ORDER BY ID");
            // The bed and inventory combos hold names only; editList stores that name text as the
            // row's type.
            foreach (DataRow r in Class_Hotel_GetData.getNom_Room_Legla_Type(false).Rows)
                comboLegla.Items.Add(r["NAME"].ToString());
            foreach (DataRow r in Class_Hotel_GetData.getNom_TYPE_INVENTAR(false).Rows)
                comboInventar.Items.Add(r["NAME"].ToString());
            // With one hotel given (Настройки за хотела) no other hotel is made or deleted here.
            btnNewHotel.Enabled = btnDeleteHotel.Enabled = _HOTEL_WHERE == "";
            // _HOTEL_WHERE is placed in front of the ORDER BY, so it must be a full WHERE clause
            // or empty.
            show(gridHotel, Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE + " ORDER BY ID"), "NAME", "Хотел");
            // Fills the lower levels from whatever hotel row is current after binding, or empties
            // them.
            hotelSelected();
        }

        private static void show(DataGridView g, DataTable dt, string column, string header)
        {
            g.DataSource = dt;
            // A null table empties the grid and stops. This is how lower levels are cleared when
            // nothing is selected above.
            if (dt == null) return;
            // Only the named column stays visible and fills the grid width.
            foreach (DataGridViewColumn c in g.Columns)
                c.Visible = c.Name == column;
            g.Columns[column].HeaderText = header;
            g.Columns[column].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private static DataRowView current(DataGridView g)
        {
            // Gives null when no row is current, which text turns into "".
            return g.CurrentRow == null ? null : g.CurrentRow.DataBoundItem as DataRowView;
        }

        /// <summary>
        /// Makes the row with this id current; null leaves no row current (a new record).
        /// </summary>
        private static void select(DataGridView g, string id)
        {
            // CurrentCell is cleared first, so with id null or not found no row stays current. A
            // found row is made current through its first visible cell, since a cell in a hidden
            // column cannot be current.
            g.ClearSelection();
            g.CurrentCell = null;
            foreach (DataGridViewRow r in g.Rows)
                if (((DataRowView)r.DataBoundItem)["ID"].ToString() == id)
                    foreach (DataGridViewCell c in r.Cells)
                        if (c.Visible)
                        {
                            g.CurrentCell = c;
                            return;
                        }
        }

        private static string text(DataRowView r, string column)
        {
            // Gives "" when there is no row, so ids and fields read empty for a new record.
            return r == null ? "" : r[column].ToString();
        }

        private void hotelSelected()
        {
            DataRowView r = current(gridHotel);
            idHotel = text(r, "ID");
            txtHotelName.Text = text(r, "NAME");
            txtAddress.Text = text(r, "ADDRESS");
            txtPhone.Text = text(r, "PHONE");
            txtType.Text = text(r, "TYPE_HOTEL");
            // With no hotel, the building grid is emptied instead of queried.
            show(gridBuilding, idHotel == "" ? null : Class_Hotel_GetData.get_TABLE_Buildings("WHERE ID_HOTEL=@p0 ORDER BY ID", idHotel), "NAME", "Сграда");
            buildingSelected();
        }

        private void buildingSelected()
        {
            DataRowView r = current(gridBuilding);
            idBuilding = text(r, "ID");
            txtBuildingName.Text = text(r, "NAME");
            show(gridFloar, idBuilding == "" ? null : Class_Hotel_GetData.get_TABLE_Etaj("WHERE ID_BUILDING=@p0 ORDER BY TAG_ROOM", idBuilding), "TAG_ROOM", "Етаж");
            floarSelected();
        }

        private void floarSelected()
        {
            idFloar = text(current(gridFloar), "ID");
            show(gridRoom, idFloar == "" ? null : Class_Hotel_GetData.get_TABLE_Room_And_Type("AND H_ROOM.ID_FLOAR=@p0 ORDER BY H_ROOM.NOMER", idFloar), "NOMER", "Стая");
            // ROOM_TYPE is shown next to the number only when rooms were loaded, since an empty
            // grid has no columns.
            if (gridRoom.DataSource != null)
            {
                gridRoom.Columns["ROOM_TYPE"].Visible = true;
                gridRoom.Columns["ROOM_TYPE"].HeaderText = "Тип";
            }
            roomSelected();
        }

        private void roomSelected()
        {
            idRoom = text(current(gridRoom), "ID");
            // With no room selected, -1 is passed so no room matches and the else branch prepares
            // a new one.
            DataTable dt = Class_Hotel_GetData.get_TABLE_Room("WHERE ID=@p0", idRoom == "" ? "-1" : idRoom);
            if (dt.Rows.Count > 0)
            {
                txtNomer.Text = dt.Rows[0]["NOMER"].ToString();
                comboType.SelectedValue = dt.Rows[0]["ID_ROOM_TYPE"];
                comboFirm.SelectedValue = dt.Rows[0]["ID_FIRM"];
                chkBloked.Checked = dt.Rows[0]["IS_BLOKED"].ToString() == "1";
            }
            else
            {
                // A new room is offered the number get_NEXT_ROOM_NUMBER gives for the floor, or
                // nothing when no floor is selected.
                txtNomer.Text = idFloar == "" ? "" : Class_Hotel_GetData.get_NEXT_ROOM_NUMBER(idHotel, idBuilding, idFloar).ToString();
                comboType.SelectedValue = 0;
                comboFirm.SelectedValue = 0;
                chkBloked.Checked = false;
            }
            // Beds and inventory load for the room, or as empty lists for a new room, so "+"
            // always has a bound table.
            gridLegla.DataSource = Class_Hotel_GetData.get_TABLE_Room_Legla(idRoom == "" ? "-1" : idRoom);
            gridInventar.DataSource = Class_Hotel_GetData.get_TABLE_Room_Inventar(idRoom == "" ? "-1" : idRoom);
        }

        private bool confirm(string what)
        {
            return MessageBox.Show("Да се изтрие ли " + what + "?", "Изтриване", MessageBoxButtons.YesNo) == DialogResult.Yes;
        }

        private void btnSaveHotel_Click(object sender, EventArgs e)
        {
            if (txtHotelName.Text.Trim() == "")
            {
                MessageBox.Show("Въведете име на хотела!");
                return;
            }
            object[] values = { txtHotelName.Text.Trim(), txtAddress.Text.Trim(), txtPhone.Text.Trim(), txtType.Text.Trim(), idHotel };
            bool isNew = idHotel == "";
            // For an insert the trailing id is dropped, leaving only @p0 to @p3.
            if (isNew) Array.Resize(ref values, 4);
            if (!Class_Hotel_Utils.executeSQLWith(isNew
                ? "INSERT INTO H_HOTEL (ID,NAME,ADDRESS,PHONE,TYPE_HOTEL) VALUES (NEXT VALUE FOR H_GEN_HOTEL,@p0,@p1,@p2,@p3)"
                : "UPDATE H_HOTEL SET NAME=@p0,ADDRESS=@p1,PHONE=@p2,TYPE_HOTEL=@p3 WHERE ID=@p4", "Грешка при записа на хотела!", values)) return;
            // A new hotel's id is read back through Class_Hotel_Get_GEN after the insert. The list
            // is reloaded and that hotel re-selected, so its buildings load.
            string id = isNew ? Class_Hotel_Get_GEN.Get_Hotel_Gen() : idHotel;
            show(gridHotel, Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE + " ORDER BY ID"), "NAME", "Хотел");
            select(gridHotel, id);
            hotelSelected();
        }

        private void btnDeleteHotel_Click(object sender, EventArgs e)
        {
            // The question warns that all buildings, floors and rooms go with the hotel.
            if (idHotel == "" || !confirm("хотел \"" + txtHotelName.Text + "\" със всичките му сгради, етажи и стаи")) return;
            Class_Hotel_Delete.Delete_Hotel(idHotel);
            show(gridHotel, Class_Hotel_GetData.get_TABLE_Hotels(_HOTEL_WHERE + " ORDER BY ID"), "NAME", "Хотел");
            hotelSelected();
        }

        private void btnSaveBuilding_Click(object sender, EventArgs e)
        {
            if (idHotel == "") return;
            if (txtBuildingName.Text.Trim() == "")
            {
                MessageBox.Show("Въведете име на сградата!");
                return;
            }
            string id = idBuilding;
            if (id == "")
            {
                if (!Class_Hotel_Utils.executeSQLWith("INSERT INTO H_BUILDING (ID,ID_HOTEL,NAME) VALUES (NEXT VALUE FOR H_GEN_BUILDING,@p0,@p1)", "Грешка при записа на сградата!", idHotel, txtBuildingName.Text.Trim())) return;
                id = Class_Hotel_Get_GEN.Get_Building_Gen();
                // Every new building gets its default price list right after the insert, under the
                // new id.
                Class_Hotel_Check.Create_Default_Zena_List(idHotel, id);
            }
            else if (!Class_Hotel_Utils.executeSQLWith("UPDATE H_BUILDING SET NAME=@p0 WHERE ID=@p1", "Грешка при записа на сградата!", txtBuildingName.Text.Trim(), id)) return;
            // Reloads the buildings, which resets idBuilding; the saved id kept in id re-selects
            // the building.
            hotelSelected();
            select(gridBuilding, id);
            buildingSelected();
        }

        private void btnDeleteBuilding_Click(object sender, EventArgs e)
        {
            if (idBuilding == "" || !confirm("сграда \"" + txtBuildingName.Text + "\" с етажите и стаите ѝ")) return;
            Class_Hotel_Delete.Delete_Building(idBuilding);
            hotelSelected();
        }

        private void btnNewFloar_Click(object sender, EventArgs e)
        {
            if (idBuilding == "") return;
            // get_NEXT_TAG_ETAJ gives the highest floor so far, not the next one.
            int tag = Class_Hotel_GetData.get_NEXT_TAG_ETAJ(idHotel, idBuilding) + 1;
            // A failed insert shows its message, but the grids are still reloaded.
            Class_Hotel_Utils.executeSQLWith("INSERT INTO H_FLOAR (ID,ID_HOTEL,ID_BUILDING,TAG_ROOM) VALUES (NEXT VALUE FOR H_GEN_H_FLOAR,@p0,@p1,@p2)", "Грешка при записа на етажа!", idHotel, idBuilding, tag);
            // idBuilding is copied first because hotelSelected resets it before the building is
            // re-selected.
            string id = idBuilding;
            hotelSelected();
            select(gridBuilding, id);
            buildingSelected();
        }

        private void btnDeleteFloar_Click(object sender, EventArgs e)
        {
            // The question names the floor by its TAG_ROOM number and warns that its rooms go too.
            if (idFloar == "" || !confirm("етаж " + text(current(gridFloar), "TAG_ROOM") + " със стаите му")) return;
            Class_Hotel_Delete.Delete_Floar(idFloar);
            buildingSelected();
        }

        private void btnNewRoom_Click(object sender, EventArgs e)
        {
            // Clearing the selection leaves idRoom "" and fills the fields for a new room with a
            // suggested number.
            select(gridRoom, null);
            roomSelected();
            txtNomer.Focus();
        }

        private void btnSaveRoom_Click(object sender, EventArgs e)
        {
            // A room can only be saved under a selected floor.
            if (idFloar == "") return;
            int nomer;
            if (!int.TryParse(txtNomer.Text, out nomer))
            {
                MessageBox.Show("Въведете номер на стаята!");
                return;
            }
            // Room numbers must be unique within the building, not counting the room itself; -1
            // stands for a new room, so no row is left out of the check. Number 12 on another
            // floor of the same building is refused.
            if (Class_Hotel_Utils.fillDataTableWith("SELECT ID FROM H_ROOM WHERE ID_HOTEL=@p0 AND ID_BUILDING=@p1 AND NOMER=@p2 AND ID<>@p3", idHotel, idBuilding, nomer, idRoom == "" ? "-1" : idRoom).Rows.Count > 0)
            {
                MessageBox.Show("Стая с номер " + nomer + " вече има в тази сграда!");
                return;
            }
            string id = idRoom;
            // With no type or firm chosen, 0 is written.
            object type = comboType.SelectedValue ?? 0, firm = comboFirm.SelectedValue ?? 0;
            bool ok;
            if (id == "")
            {
                // The id is taken from the generator before the insert, so beds and inventory can
                // be written under it.
                id = Class_Hotel_Utils.fillDataTable("SELECT NEXT VALUE FOR H_GEN_H_ROOM FROM RDB$DATABASE").Rows[0][0].ToString();
                ok = Class_Hotel_Utils.executeSQLWith("INSERT INTO H_ROOM (ID,ID_HOTEL,ID_BUILDING,ID_FLOAR,NOMER,ID_ROOM_TYPE,ID_FIRM,IS_BLOKED) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)", "Грешка при записа на стаята!", id, idHotel, idBuilding, idFloar, nomer, type, firm, chkBloked.Checked ? 1 : 0);
            }
            else
                ok = Class_Hotel_Utils.executeSQLWith("UPDATE H_ROOM SET NOMER=@p0,ID_ROOM_TYPE=@p1,ID_FIRM=@p2,IS_BLOKED=@p3 WHERE ID=@p4", "Грешка при записа на стаята!", nomer, type, firm, chkBloked.Checked ? 1 : 0, id);
            // If the room write failed, the beds and inventory are not saved.
            if (!ok) return;
            saveItems(gridLegla, "H_ROOM_LEGLA", "TIP_LEGLA", "NOMER", id);
            saveItems(gridInventar, "H_ROOM_INVENTAR", "TIP_INVENTAR", "KOL", id);
            // floarSelected resets idRoom, so the id kept in id re-selects the saved room and
            // reloads its lists.
            floarSelected();
            select(gridRoom, id);
            roomSelected();
        }

        /// <summary>
        /// Writes the beds or the inventory of the room anew from its list.
        /// </summary>
        private void saveItems(DataGridView g, string table, string typeColumn, string numberColumn, string id)
        {
            DataTable dt = (DataTable)g.DataSource;
            // All rows for the room are deleted, then every row not marked Deleted is inserted
            // again. Additions, removals and unchanged rows all end up as the list shows them.
            Class_Hotel_Utils.executeSQLWith("DELETE FROM " + table + " WHERE ID_ROOM=@p0", "Грешка при записа!", id);
            foreach (DataRow r in dt.Rows)
                if (r.RowState != DataRowState.Deleted)
                    Class_Hotel_Utils.executeSQLWith("INSERT INTO " + table + " (ID_ROOM," + typeColumn + "," + numberColumn + ") VALUES (@p0,@p1,@p2)", "Грешка при записа!", id, r[typeColumn], r[numberColumn]);
        }

        private void btnDeleteRoom_Click(object sender, EventArgs e)
        {
            if (idRoom == "") return;
            // An occupied room is refused before the user is even asked to confirm.
            if (Class_Hotel_Check.Check_If_Room_Zaeta(idRoom))
            {
                MessageBox.Show("Стаята е заета и не може да бъде изтрита!");
                return;
            }
            if (MessageBox.Show("Да се изтрие ли стая " + txtNomer.Text + "?", "Изтриване", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            Class_Hotel_Delete.Delete_Room(idRoom);
            floarSelected();
        }
    }
}
