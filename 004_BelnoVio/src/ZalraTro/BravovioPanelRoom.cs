/*
 * Shows a paged grid of room tiles built from the rows of a DataTable, under a dark top bar with
 * back and next buttons and a four-color legend. The constructor builds only the bar and an empty
 * fill panel, and no tile is drawn until PaintRoom runs from a resize or a button click. PaintRoom
 * clears the fill panel and lays tiles left to right, top to bottom, from a start row until one
 * would cross the bottom edge. It then records in the shared prevNex state where the next and
 * previous pages start, and the selection queries read whichever tiles are on the panel at that
 * moment.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace ZalraTro
{
    public class BravovioPanelRoom : Panel
    {
        #region property
        /// <summary>
        /// Write-only; the table is read only when PaintRoom runs, so assigning a new table shows
        /// nothing until the next resize or button click.
        /// </summary>
        public DataTable DataTableRoom
        {
            set { _table = value; }
        }
        /// <summary>
        /// Tile height, tile width and the gap between tiles, in pixels, are write-only and take
        /// effect at the next repaint.
        /// </summary>
        public int RoomHeigth
        {
            set { _intHR = value; }
        }
        public int RoomWidth
        {
            set { _intWR = value; }
        }
        public int RoomRazstoianie
        {
            set { _intRazst = value; }
        }
        #endregion
        #region variabla
        public Button btnLeft;
        public Button btnRight;
        private DataTable _table;
        private Panel panelRoom;
        /// <summary>
        /// Read only by the constructor when it colors the legend swatches; tile colors come from
        /// the Color1 and Color2 columns, so changing these fields after construction changes
        /// nothing on screen.
        /// </summary>
        public Color ColorFree = Color.BurlyWood;
        public Color ColorNotFree = Color.IndianRed;
        public Color ColorPochasova = Color.SkyBlue;
        public Color ColorPay = Color.MediumAquamarine;

        /// <summary>
        /// Given to each tile CreateRoom makes, so it must be set before painting; tiles already
        /// shown keep the menu they got.
        /// </summary>
        public ContextMenuStrip _menu;

        private int _intHR = 100;
        private int _intWR = 160;
        private int _intRazst = 10;
        /// <summary>
        /// The number of tiles on a full page, from the last page that was cut short.
        /// </summary>
        private int _intPageRooms = 0;
        /// <summary>
        /// Start rows of the following and preceding page, written in place by PaintRoom; both
        /// start at 0.
        /// </summary>
        private prevNex _prevnext;
        private int _intNext=0;
        private int _intPrev=0;
        #endregion

        public BravovioPanelRoom()
        {
            #region panel
            Panel panelTop = new Panel();
            panelTop.Parent = this;
            panelTop.Dock = DockStyle.Top;
            panelTop.BorderStyle = BorderStyle.None;
            // The bar is 55 pixels tall so it holds the 50-pixel buttons.
            panelTop.Height = 55;
            panelTop.BackColor =Color.DimGray;

            panelRoom = new Panel();
            panelRoom.Parent = this;
            panelRoom.Dock = DockStyle.Fill;
            panelRoom.BorderStyle = BorderStyle.None;
            panelRoom.Name = "0";
            #endregion
            #region Button Left and Button Right
            btnLeft = new Button();
            btnLeft.Parent = panelTop;
            btnLeft.Height = 50;
            btnLeft.Image = BelnoVio.res_images.back_32;
            btnLeft.BackgroundImage = BelnoVio.res_images.fon_black;
            btnLeft.BackgroundImageLayout = ImageLayout.Stretch;
            btnLeft.Click+= new EventHandler(ClikPrevious);

            btnRight = new Button();
            btnRight.Parent = panelTop;
            btnRight.Left = 77;
            btnRight.Height = 50;
            btnRight.Image = BelnoVio.res_images.next_32;
            btnRight.BackgroundImage = BelnoVio.res_images.fon_black;
            btnRight.BackgroundImageLayout = ImageLayout.Stretch;
            btnRight.Click+= new EventHandler(ClikNext);
            #endregion
            #region legend
            Panel panelColorFree = new Panel();
            panelColorFree.Parent = panelTop;
            panelColorFree.Width = 42;
            panelColorFree.Height = 20;
            panelColorFree.BorderStyle = BorderStyle.FixedSingle;
            // The legend is chained left to right: each swatch starts 60 or 15 pixels past the
            // item before it and each label 5 pixels past its swatch, so changing one width shifts
            // everything after it.
            panelColorFree.Left = btnRight.Left + btnRight.Width + 60;
            panelColorFree.Top = 10;
            panelColorFree.BackColor = ColorFree;
            Label labelColorFree = new Label();
            labelColorFree.Parent = panelTop;
            labelColorFree.Text = "Свободнa";
            labelColorFree.BackColor = Color.Transparent;
            labelColorFree.AutoSize = true;
            labelColorFree.Left = panelColorFree.Left + panelColorFree.Width + 5;
            labelColorFree.Top = 12;
            labelColorFree.Font = new Font("Arial", 9, FontStyle.Bold);
            labelColorFree.ForeColor = Color.Gainsboro;

            Panel panelColorNotFree = new Panel();
            panelColorNotFree.Parent = panelTop;
            panelColorNotFree.Width = 42;
            panelColorNotFree.Height = 20;
            panelColorNotFree.BorderStyle = BorderStyle.FixedSingle;
            panelColorNotFree.Left = labelColorFree.Left + labelColorFree.Width + 15;
            panelColorNotFree.Top = 10;
            panelColorNotFree.BackColor = ColorNotFree;
            Label labelColorNotFree = new Label();
            labelColorNotFree.Parent = panelTop;
            labelColorNotFree.Text = "Заета";
            labelColorNotFree.BackColor = Color.Transparent;
            labelColorNotFree.AutoSize = true;
            labelColorNotFree.Left = panelColorNotFree.Left + panelColorNotFree.Width + 5;
            labelColorNotFree.Top = 12;
            labelColorNotFree.Font = new Font("Arial", 9, FontStyle.Bold);
            labelColorNotFree.ForeColor = Color.Gainsboro;

            Panel panelColorPochasova = new Panel();
            panelColorPochasova.Parent = panelTop;
            panelColorPochasova.Width = 42;
            panelColorPochasova.Height = 20;
            panelColorPochasova.BorderStyle = BorderStyle.FixedSingle;
            panelColorPochasova.Left = labelColorNotFree.Left + labelColorNotFree.Width + 15;
            panelColorPochasova.Top = 10;
            panelColorPochasova.BackColor = ColorPochasova;
            Label labelColorPochasova = new Label();
            labelColorPochasova.Parent = panelTop;
            labelColorPochasova.Text = "Заета почасово";
            labelColorPochasova.BackColor = Color.Transparent;
            labelColorPochasova.AutoSize = true;
            labelColorPochasova.Left = panelColorPochasova.Left + panelColorPochasova.Width + 5;
            labelColorPochasova.Top = 12;
            labelColorPochasova.Font = new Font("Arial", 9, FontStyle.Bold);
            labelColorPochasova.ForeColor = Color.Gainsboro;

            Panel panelColorPay = new Panel();
            panelColorPay.Parent = panelTop;
            panelColorPay.Width = 42;
            panelColorPay.Height = 20;
            panelColorPay.BorderStyle = BorderStyle.FixedSingle;
            panelColorPay.Left = labelColorPochasova.Left + labelColorPochasova.Width + 15;
            panelColorPay.Top = 10;
            panelColorPay.BackColor = ColorPay;

            Label labelColorPay = new Label();
            labelColorPay.Parent = panelTop;
            labelColorPay.Text = "Заета/Платена";
            labelColorPay.BackColor = Color.Transparent;
            labelColorPay.AutoSize = true;
            labelColorPay.Left = panelColorPay.Left + panelColorPay.Width + 5;
            labelColorPay.Top = 12;
            labelColorPay.Font = new Font("Arial", 9, FontStyle.Bold);
            labelColorPay.ForeColor = Color.Gainsboro;
            #endregion
            // Resizing repaints because how many tiles fit on a page depends on the panel size.
            this.Resize += new EventHandler(BravovioPanelRoom_Resize);
           
        }

        #region sizeChanged
        public void BravovioPanelRoom_Resize(Object o,EventArgs e)
        {
            // Resetting next makes the repaint start at the first row; previous is zeroed after
            // the call because PaintRoom sets it from the page it just drew, and the first page
            // has nothing before it.
            _prevnext.next = 0;
            _prevnext =PaintRoom(_prevnext.next,false);
            _prevnext.previous = 0;
            
        }
        #endregion

        #region CountSelectedRoom
        /// <summary>
        /// Counts only zalraTro children of the fill panel, so only tiles on the current page
        /// count.
        /// </summary>
        public int CountSelectedRoom()
        {
            int intcount = 0;
            foreach (Control item in panelRoom.Controls)
            {
                if (item is zalraTro)
                {
                    if ((item as zalraTro).SelectRoom) intcount++;
                }
            }
            return intcount;
        }
        #endregion
        #region GetIdSelectdRoom
        public int[] GetIdSelectdRoom()
        {
            // A first pass sizes the array and a second fills it in the same Controls order,
            // giving the IdRoom of each selected tile in that order; with no selection the array
            // is empty.
            int[] idRoom = new int[CountSelectedRoom()];
            int i=0;
            for (int j = 0; j < panelRoom.Controls.Count; j++)
            {
                if (panelRoom.Controls[j] is zalraTro)
                {
                    if ((panelRoom.Controls[j] as zalraTro).SelectRoom)
                    {
                        idRoom.SetValue((panelRoom.Controls[j] as zalraTro).IdRoom, i);
                        i++;
                    }
                }
            }
            return idRoom;
        }
        #endregion
        #region event Next и Previous
        public void ClikPrevious(Object o, EventArgs e)
        {
            // Repaints from the start row PaintRoom stored for the preceding page.
            _prevnext = PaintRoom(_prevnext.previous,true);
        }

        public void ClikNext(Object o, EventArgs e)
        {
            // Repaints from the row where the last cut-short page stopped.
            _prevnext = PaintRoom(_prevnext.next,false);
            
        }
        #endregion
        #region PaintRoom
        /// <summary>
        /// intF is the first row to draw; the returned state is also written straight into
        /// _prevnext.
        /// </summary>
        private prevNex PaintRoom(int intF,bool blnPref)
        {
            int intXx= _intRazst;
            // Tiles start one gap from the left and one gap below the button height, which is x
            // 10, y 60 with the defaults.
            int intYx= _intRazst+btnLeft.Height;
           
                // Without a table nothing is cleared and the paging state is returned as it was.
                if (_table == null) return _prevnext;
                DestoyAllRooms();
                this.Refresh();

                // count starts at -1 and rises before each check, so when a row does not fit it
                // equals i - intF, the number of tiles drawn on this page.
                int count = -1;
                for (int i = intF; i < _table.Rows.Count; i++)
                {
                    count++;
                    DataRow row = _table.Rows[i];
                    // Wraps when the tile's right edge would pass the width: with width 700, tile
                    // 160 and gap 10, tiles sit at x 10, 180, 350, 520 and the fifth wraps because
                    // 690 + 160 > 700.
                    if (intXx + _intWR > this.Width)
                    {
                        intXx = _intRazst;
                        intYx = intYx + _intRazst + _intHR;
                    }
                    // A tile whose bottom edge would cross the panel height ends the page.
                    if (intYx + _intHR > this.Height)
                    {
                        // Since count is i - intF, i - 2*count equals intF - count, the start of
                        // an equal-sized page before this one; for example intF 12 with twelve
                        // tiles drawn gives i 24 and previous 0.
                        _prevnext.previous = i;
                        _prevnext.previous -= count * 2;
                        _intPageRooms = count;
                        if (_prevnext.previous < 0) _prevnext.previous = 0;
                        //_next=i означава,че до тук рисуваме стаите ,следваща стая трябва да започне от индекс next
                        _prevnext.next = i;
                        return _prevnext;
                    }
                    // id goes through int.Parse and Clean, Block and Napuska through bool.Parse on
                    // their string forms, so a malformed value throws part way through a page,
                    // after earlier tiles were already added.
                    CreateRoom(int.Parse(row["id"].ToString()), row["RoomNo"].ToString(), row["TypRoom"].ToString(),
                        row["zaetost"].ToString(), row["Color1"].ToString(), row["Color2"].ToString(),
                        bool.Parse(row["Clean"].ToString()), bool.Parse(row["Block"].ToString()), bool.Parse(row["Napuska"].ToString()),
                        row["AllBed"].ToString(), row["BusyBed"].ToString(), row["FreeBed"].ToString(), row["Hint"].ToString(), intXx, intYx);
                    intXx = intXx + _intRazst + _intWR;
                }
                // All remaining rows fitted, so next is returned unchanged and another click on
                // next repaints from the same start index. previous steps back one full page.
                _prevnext.previous = Math.Max(0, intF - _intPageRooms);
                return _prevnext;
            
            
        }
        private void DestoyAllRooms()
        {
            // Walks backwards because disposing a child removes it from the collection, which
            // would shift later indices under a forward loop.
            for (int i = panelRoom.Controls.Count - 1; i >= 0; i--)
                panelRoom.Controls[i].Dispose();
            panelRoom.Controls.Clear();
        }
        private void CreateRoom(int idRoom,string strRoomNo, string strTypRoom, string strZaetost, string color1,string color2, bool Clean,
            bool Block, bool Napuska,string allBed,string busyBed,string freeBed,string hints, int intX, int intY)
        {
            
            // The tile receives the fill panel through its constructor, and CountSelectedRoom and
            // GetIdSelectdRoom look for tiles among that panel's Controls.
            zalraTro room=new zalraTro(panelRoom);
            room.ContextMenuStrip = _menu;
            room.IdRoom = idRoom;
            // Colors are resolved by name with Color.FromName, where an unknown name yields a
            // color whose ARGB value is 0.
            room.ColorFill_1 = Color.FromName(color1);
            room.ColorFill_2 = Color.FromName(color2);
            room.RoomNo = strRoomNo;
            room.TypRoom = strTypRoom;
            room.Zaetost = strZaetost;
            room.CleanRoom =Clean;
            room.BlokedRoom = Block;
            room.NapuskaRoom = Napuska;
            room.AllBed =allBed;
            room.BusyBed = busyBed;
            room.FreeBed = freeBed;
            room.Left = intX;
            room.Top = intY;
            room.Height = _intHR;
            room.Width = _intWR;
            room.Hint = hints;
        }

        #endregion

        /// <summary>
        /// A value type: PaintRoom edits the _prevnext field itself, and its callers assign the
        /// returned copy back to that same field.
        /// </summary>
        private struct prevNex
        {
            public int next;
            public int previous;
        }
    }
}
