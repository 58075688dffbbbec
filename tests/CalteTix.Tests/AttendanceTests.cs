/*
 * xUnit tests that drive frmAttendManul the way a user would: they show the form, find its
 * controls by name, set their values and raise the protected On* methods by reflection so that the
 * designer-wired handlers run. Rows are seeded into Emp_Attendence with Put, and results are
 * checked on the controls, in the text of the message box that WithMessageBox captures, or in rows
 * read back with Row. Message boxes are found through the process-wide Application.OpenForms, so
 * tests running at once could close each other's boxes.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalteTix.Tests
{
    /// <summary>
    /// Runs each job of frmAttendManul as the designer wires it, against the SQL Server stand-in.
    /// Each test puts in its own rows, under IDs and dates of its own.
    /// </summary>
    public class AttendanceTests : IDisposable
    {
        /// <summary>
        /// Same DBcon key the app reads, taken from the test assembly's own config file, so tests
        /// and form share one database.
        /// </summary>
        static readonly string DBcon = ConfigurationManager.ConnectionStrings["DBcon"].ConnectionString;
        /// <summary>
        /// Built once: a 4×3 PNG. That size is what the lookup and insert tests look for to show
        /// the stored photo came through.
        /// </summary>
        static readonly byte[] Photo = MakePhoto();
        /// <summary>
        /// xUnit makes a new class instance per test, so each test gets a fresh form that Dispose
        /// frees.
        /// </summary>
        readonly frmAttendManul form = new frmAttendManul();

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void Start_LoadReadsEmpAttendence()
        {
            Put(101, "2025-01-01", "08:00:00", "Present");
            Open();

            // objDset is private, so reflection reads the DataSet the Load handler filled; its
            // "tbl" table must hold the seeded row.
            DataSet loaded = (DataSet)typeof(frmAttendManul).GetField("objDset", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Contains(loaded.Tables["tbl"].Rows.Cast<DataRow>(), row => (int)row["ID"] == 101);
        }

        [Fact]
        public void DayList_LeavingTheDateListsThatDaysRows()
        {
            Put(201, "2025-02-01", "08:00:00", "Present");
            Put(202, "2025-02-01", "", "Absent");
            Put(203, "2025-02-02", "08:00:00", "Present");
            Open();

            ListDay(new DateTime(2025, 2, 1));

            // The placeholder new row is skipped; 203 lies on another date, and Assert.Equal on
            // sequences also checks that 201 comes before 202.
            Assert.Equal(new[] { 201, 202 }, Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>()
                .Where(row => !row.IsNewRow).Select(row => (int)row.Cells[0].Value));
        }

        [Fact]
        public void LookUp_LeavingTheIdFillsTheFieldsAndEnablesInsert()
        {
            Put(301, "2025-03-01", "09:15:00", "Present");
            Open();
            // Disabled first, so the final assertion proves the lookup itself turned Insert back
            // on.
            Get<Button>("btnInsert").Enabled = false;

            LookUp("301");

            Assert.Equal("Name301", Get<TextBox>("txtEName").Text);
            Assert.Equal("Dept301", Get<TextBox>("txtDepart").Text);
            Assert.Equal("Work301", Get<TextBox>("txtWorkDet").Text);
            Assert.Equal("Present", Get<TextBox>("txtStatus").Text);
            // The picker text is compared as written, so these strings depend on the pickers'
            // display formats.
            Assert.Equal("2025-03-01", Get<DateTimePicker>("dtDate").Text);
            Assert.Equal("09:15:00", Get<DateTimePicker>("dtTime").Text);
            // The 4×3 size shows the picture box got the Photo bytes stored by Put.
            Assert.Equal(new Size(4, 3), Get<PictureBox>("picEmpView").Image.Size);
            Assert.True(Get<Button>("btnInsert").Enabled);
        }

        [Fact]
        public void LookUp_NonNumericOrUnknownIdShowsAnErrorAndAnEmptyIdDoesNoLookup()
        {
            Open();

            Assert.Equal("Input string was not in a correct format.", WithMessageBox(() => LookUp("abc")));
            Assert.Equal("Records does not exists", WithMessageBox(() => LookUp("999")));
            // The unknown ID left the name field empty.
            Assert.Equal("", Get<TextBox>("txtEName").Text);

            // Null means no box was shown, so an empty ID makes no lookup at all.
            Assert.Null(WithMessageBox(() => LookUp("")));
        }

        [Fact]
        public void PickRow_FillsTheFieldsColoursTheStatusAndDisablesInsert()
        {
            Put(401, "2025-04-01", "", "Leave");
            Open();
            ListDay(new DateTime(2025, 4, 1));

            // Column 0, row 0 is the single row listed for 2025-04-01.
            Raise(Get<DataGridView>("dataGridView1"), "OnCellClick", new DataGridViewCellEventArgs(0, 0));

            Assert.Equal("401", Get<TextBox>("txtID").Text);
            Assert.Equal("Name401", Get<TextBox>("txtEName").Text);
            Assert.Equal("Dept401", Get<TextBox>("txtDepart").Text);
            Assert.Equal("Work401", Get<TextBox>("txtWorkDet").Text);
            Assert.Equal("2025-04-01", Get<DateTimePicker>("dtDate").Text);
            Assert.Equal("Leave", Get<TextBox>("txtStatus").Text);
            // A Leave status is shown in turquoise.
            Assert.Equal(Color.Turquoise, Get<TextBox>("txtStatus").ForeColor);
            Assert.False(Get<Button>("btnInsert").Enabled);
        }

        [Fact]
        public void PickRow_HeaderClickDoesNothing()
        {
            Put(402, "2025-04-02", "08:00:00", "Present");
            Open();
            ListDay(new DateTime(2025, 4, 2));

            // Mono's grid sorts on a header click and raises no CellClick, so the handler is called
            // as .NET raises it, with RowIndex -1.
            typeof(frmAttendManul).GetMethod("dataGridView1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { Get<DataGridView>("dataGridView1"), new DataGridViewCellEventArgs(0, -1) });

            // Nothing was copied from the grid, and Insert keeps the state it had after Open.
            Assert.Equal("", Get<TextBox>("txtID").Text);
            Assert.True(Get<Button>("btnInsert").Enabled);
        }

        [Fact]
        public void Update_PresentStoresThePickedTimeAndClosesTheWindow()
        {
            Put(501, "2025-05-01", "", "Absent");
            Open();
            LookUp("501");
            Get<TextBox>("txtStatus").Text = "Present";
            // Today plus 10 h 20 min 30 s; the update should keep only the time, "10:20:30".
            Get<DateTimePicker>("dtTime").Value = DateTime.Today.AddHours(10).AddMinutes(20).AddSeconds(30);

            // PerformClick is passed as the action, so its message box is captured and closed.
            Assert.Equal("ID Updated:501", WithMessageBox(Get<Button>("btnAdd").PerformClick));

            DataRow row = Row(501, "2025-05-01");
            Assert.Equal("Present", row["Status"]);
            Assert.Equal("10:20:30", row["Sys_Time"]);
            // A hidden form means the update closed the window.
            Assert.False(form.Visible);
        }

        [Fact]
        public void Update_AbsentStoresAnEmptyTime()
        {
            Put(502, "2025-05-02", "08:00:00", "Present");
            Open();
            LookUp("502");
            Get<TextBox>("txtStatus").Text = "Absent";

            Assert.Equal("ID Updated:502", WithMessageBox(Get<Button>("btnAdd").PerformClick));

            DataRow row = Row(502, "2025-05-02");
            Assert.Equal("Absent", row["Status"]);
            // The seeded 08:00:00 is replaced by an empty time because the status is Absent.
            Assert.Equal("", row["Sys_Time"]);
        }

        [Fact]
        public void Insert_AfterALookUpAddsTheRowWithThePhoto()
        {
            Put(601, "2025-06-01", "08:00:00", "Present");
            Open();
            LookUp("601");
            // A new date makes the insert add a second row for ID 601 instead of clashing with the
            // seeded one.
            Get<DateTimePicker>("dtDate").Value = new DateTime(2025, 6, 2);
            Get<DateTimePicker>("dtTime").Value = DateTime.Today.AddHours(7).AddMinutes(45);

            Assert.Equal("ID Insert:601", WithMessageBox(Get<Button>("btnInsert").PerformClick));

            DataRow row = Row(601, "2025-06-02");
            Assert.Equal("Name601", row["EName"]);
            Assert.Equal("Dept601", row["Department"]);
            Assert.Equal("Work601", row["WorkDetail"]);
            Assert.Equal("Present", row["Status"]);
            Assert.Equal("07:45:00", row["Sys_Time"]);
            Assert.Equal(new Size(4, 3), Image.FromStream(new MemoryStream((byte[])row["EImage"])).Size);
            Assert.False(form.Visible);
        }

        [Fact]
        public void Insert_ForAnUnknownIdAddsTheRowWithoutAPhoto()
        {
            Open();
            // The lookup shows the "not exists" box; it is closed and its text ignored so that the
            // insert can go on.
            WithMessageBox(() => LookUp("602"));
            Get<TextBox>("txtStatus").Text = "Absent";
            Get<DateTimePicker>("dtDate").Value = new DateTime(2025, 6, 3);

            Assert.Equal("ID Insert:602", WithMessageBox(Get<Button>("btnInsert").PerformClick));

            DataRow row = Row(602, "2025-06-03");
            Assert.Equal("Absent", row["Status"]);
            // No photo was looked up, so EImage is stored as NULL.
            Assert.Equal(DBNull.Value, row["EImage"]);
        }

        [Fact]
        public void Clear_EmptiesTheFieldsAndResetsTheDates()
        {
            Put(701, "2025-07-01", "08:00:00", "Present");
            Open();
            LookUp("701");
            // Set away from today so that the reset to today can be seen.
            Get<DateTimePicker>("dtDatePar").Value = new DateTime(2025, 7, 1);

            Get<Button>("btnClear").PerformClick();

            foreach (string name in new[] { "txtID", "txtEName", "txtDepart", "txtStatus", "txtWorkDet" })
                Assert.Equal("", Get<TextBox>(name).Text);
            Assert.Null(Get<PictureBox>("picEmpView").Image);
            Assert.Equal(DateTime.Today, Get<DateTimePicker>("dtDate").Value);
            Assert.Equal(DateTime.Today, Get<DateTimePicker>("dtDatePar").Value);
            // dtTime is reset to the current time, so only a one-minute window is checked.
            Assert.InRange(Get<DateTimePicker>("dtTime").Value, DateTime.Now.AddMinutes(-1), DateTime.Now);
        }

        [Fact]
        public void Close_ClosesTheWindow()
        {
            Open();

            Get<Button>("btnClose").PerformClick();

            Assert.False(form.Visible);
        }

        [Fact]
        public void Enter_MovesOnLikeTabAndRunsTheLookUp()
        {
            Put(901, "2025-09-01", "08:00:00", "Present");
            string name = null;
            bool sent = false;
            int ticks = 0;
            // This is the Windows Forms timer, so Tick runs on the UI thread inside the message
            // loop. At 100 ms a tick, the cap of 50 ticks ends the test after about five seconds.
            using (Timer timer = new Timer { Interval = 100 })
            {
                // SendKeys reaches the active window only while a message loop runs, so the window
                // runs in one here, as Program.Main runs it.
                timer.Tick += delegate
                {
                    ticks++;
                    // Waits until the form is active, since keys sent before then would go to
                    // another window.
                    if (!sent && Form.ActiveForm == form)
                    {
                        Get<TextBox>("txtID").Focus();
                        Get<TextBox>("txtID").Text = "901";
                        // Enter is raised on the form rather than on the text box, so the form's
                        // KeyDown handling decides what happens.
                        Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                        sent = true;
                    }
                    else if (Get<TextBox>("txtEName").Text != "" || ticks == 50)
                    {
                        name = Get<TextBox>("txtEName").Text;
                        form.Close();
                    }
                };
                timer.Start();
                // Blocks until the Tick handler closes the form, then name holds what was read.
                Application.Run(form);
            }

            Assert.Equal("Name901", name);
        }

        void Open()
        {
            // Show runs the Load handler. DoEvents then handles queued messages before any control
            // is read.
            form.Show();
            Application.DoEvents();
        }

        T Get<T>(string name) where T : Control
        {
            // The Controls indexer searches only direct children by Name and gives null when
            // nothing matches, so a misspelt name fails later as a null reference.
            return (T)form.Controls[name];
        }

        void ListDay(DateTime day)
        {
            Get<DateTimePicker>("dtDatePar").Value = day;
            // Setting Value does not fire Leave, so OnLeave is raised as focus leaving the picker
            // would raise it.
            Raise(Get<DateTimePicker>("dtDatePar"), "OnLeave", EventArgs.Empty);
        }

        void LookUp(string id)
        {
            Get<TextBox>("txtID").Text = id;
            // Same pattern as ListDay: the Leave handler on txtID does the lookup.
            Raise(Get<TextBox>("txtID"), "OnLeave", EventArgs.Empty);
        }

        static void Raise(Control control, string method, EventArgs e)
        {
            // GetMethod with NonPublic and Instance also finds the protected On* methods inherited
            // from Control.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the action, closing the message box it shows; returns the box's text, or null when
        /// none was shown.
        /// </summary>
        static string WithMessageBox(Action action)
        {
            string text = null;
            // MessageBox.Show blocks in its own modal loop, where this timer still ticks every 50
            // ms. Closing the box lets the action return.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // The box is found by the type name MessageBoxForm and its text read from the
                    // private msgbox_text field. These are internal names of Mono's Windows Forms.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null)
                        return;
                    text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                };
                timer.Start();
                action();
            }
            return text;
        }

        static void Put(int id, string date, string time, string status)
        {
            using (SqlConnection con = new SqlConnection(DBcon))
            {
                con.Open();
                // Sys_Date and Sys_Time are sent as strings such as "2025-01-01" and "08:00:00";
                // tests pass "" as the time for Absent and Leave rows.
                SqlCommand cmd = new SqlCommand("insert into Emp_Attendence (ID,EName,Department,WorkDetail,Sys_Date,Sys_Time,Status,EImage) values (@ID,@EName,@Department,@WorkDetail,@Sys_Date,@Sys_Time,@Status,@EImage)", con);
                // The ID is sent as text, as the form's queries would see it.
                cmd.Parameters.AddWithValue("@ID", id.ToString());
                cmd.Parameters.AddWithValue("@EName", "Name" + id);
                cmd.Parameters.AddWithValue("@Department", "Dept" + id);
                cmd.Parameters.AddWithValue("@WorkDetail", "Work" + id);
                cmd.Parameters.AddWithValue("@Sys_Date", date);
                cmd.Parameters.AddWithValue("@Sys_Time", time);
                cmd.Parameters.AddWithValue("@Status", status);
                // The Image type is given explicitly instead of letting AddWithValue infer one
                // from the byte array.
                cmd.Parameters.Add("@EImage", SqlDbType.Image).Value = Photo;
                cmd.ExecuteNonQuery();
            }
        }

        static DataRow Row(int id, string date)
        {
            // Matches on ID and date together, so a seeded row and one inserted for another day
            // are told apart.
            SqlDataAdapter adapter = new SqlDataAdapter("select * from Emp_Attendence where ID=@ID and Sys_Date=@Sys_Date", DBcon);
            adapter.SelectCommand.Parameters.AddWithValue("@ID", id.ToString());
            adapter.SelectCommand.Parameters.AddWithValue("@Sys_Date", date);
            DataTable table = new DataTable();
            adapter.Fill(table);
            // Single throws on zero or several matches, so a missing or duplicated row fails the
            // test.
            return table.Rows.Cast<DataRow>().Single();
        }

        static byte[] MakePhoto()
        {
            // One red pixel makes the PNG non-blank; only its 4×3 size is checked.
            using (Bitmap photo = new Bitmap(4, 3))
            using (MemoryStream stream = new MemoryStream())
            {
                photo.SetPixel(1, 1, Color.Red);
                photo.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }
}
