/*
 * Manual attendance editor over the Emp_Attendence table. Choosing a date in dtDatePar and leaving
 * it loads that day's rows into the grid. Typing an ID and leaving the box fetches one row,
 * including the stored photo, into the detail fields, while clicking a grid row copies its cells
 * there instead. Insert adds a new row from the detail fields, and Update rewrites Status and
 * Sys_Time for the row matching the chosen date and ID. Every handler uses the one SqlConnection
 * created in the Load handler, so Load must run first, and the Enter key is turned into Tab so
 * that leaving fields drives the lookups.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace CalteTix
{
    public partial class frmAttendManul : Form
    {
        /// <summary>
        /// One connection object used by every handler; each handler opens it for its own database
        /// work and closes it afterwards.
        /// </summary>
        SqlConnection objCon;
        SqlCommand objCom;
        /// <summary>
        /// Replaced by dtDatePar_Leave with an adapter for the date-filtered query.
        /// </summary>
        SqlDataAdapter objAdp;
        /// <summary>
        /// Holds the table "tbl"; once a date has been chosen, its DefaultView is the grid's data
        /// source, so clearing this dataset in the insert and update handlers empties the grid.
        /// </summary>
        DataSet objDset;
        /// <summary>
        /// Supplies the connection string through DBcon.
        /// </summary>
        Connectionstring cs = new Connectionstring();

        public frmAttendManul()
        {
            InitializeComponent();
        }

        private void frmAttendManul_Load(object sender, EventArgs e)
        {
            // Nothing else creates objCon, so the other handlers depend on this handler having
            // run.
            objCon = new SqlConnection(cs.DBcon);
            objCom = new SqlCommand("Select * from Emp_Attendence", objCon);
            // The adapter gets only the command text and the connection; Fill opens and closes a
            // closed connection itself, so no Open call is needed here.
            objAdp = new SqlDataAdapter(objCom.CommandText, objCon);
            objDset = new DataSet();
            // These rows are not bound to the grid; the grid shows data only after dtDatePar loses
            // focus.
            objAdp.Fill(objDset, "tbl");
        }

        private void txtID_Leave(object sender, EventArgs e)
        {
            // Empty text does nothing, so clearing the box and tabbing away never queries or shows
            // an error.
            if (txtID.Text == "")
            {
            }
            else
            {
                // Enabling Insert here undoes the disable done by a grid click.
                btnInsert.Enabled = true;
                objCon.Open();
                try
                {
                    // Convert.ToInt32 turns non-numeric text such as "12a" into a FormatException,
                    // shown by the catch below. The filter is by ID only, not by date, so when one
                    // ID has rows for several days, the reader's first row fills the fields.
                    string strCmd = "select * from Emp_Attendence where ID=" + Convert.ToInt32(txtID.Text) + "";
                    SqlCommand cmd = new SqlCommand(strCmd, objCon);

                    SqlDataReader dr = cmd.ExecuteReader();
                    // Only the first row is read; a missing ID leaves the fields as they were and
                    // shows an error.
                    if (dr.Read())
                    {
                        txtID.Text = dr["ID"].ToString();
                        txtEName.Text = dr["EName"].ToString();
                        txtDepart.Text = dr["Department"].ToString();
                        txtWorkDet.Text = dr["WorkDetail"].ToString();
                        txtStatus.Text = dr["Status"].ToString();
                        // Assigning Text makes the picker parse the string; text it cannot parse
                        // throws and lands in the catch.
                        dtDate.Text = dr["Sys_Date"].ToString();
                        dtTime.Text = dr["Sys_Time"].ToString();

                        // A NULL EImage arrives as DBNull, which the as cast turns into null, so
                        // the picture is cleared.
                        byte[] data = dr["EImage"] as byte[];
                        if (data == null)
                            picEmpView.Image = null;
                        else
                        {
                            // The stream is not disposed: GDI+ needs the source stream to stay
                            // open as long as the Image built from it exists.
                            MemoryStream m = new MemoryStream(data);
                            picEmpView.Image = Image.FromStream(m);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Records does not exists", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // Closing in finally means a failed read or parse does not leave the
                    // connection open for the next handler.
                    objCon.Close();
                }
            }
        }


        private void frmAttendManul_KeyDown(object sender, KeyEventArgs e)
        {
            // This works because KeyPreview is on, so the form sees Enter before the focused
            // control. Turning Enter into Tab moves focus, which fires the Leave handlers that run
            // the lookups.
            if (e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                e.Handled = true;
                // SuppressKeyPress stops the Enter key from also reaching the focused control as a
                // key press.
                e.SuppressKeyPress = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // txtID is focused before it is cleared, so when focus later leaves it with empty
            // text, its Leave handler does nothing.
            txtID.Focus();
            txtID.Clear();
            txtEName.Clear();
            txtDepart.Clear();
            txtStatus.Clear();
            txtWorkDet.Clear();

            picEmpView.Image = null;
            dtDate.Value = DateTime.Today;
            // Resetting dtDatePar does not reload the grid; the old day's rows stay until
            // dtDatePar itself loses focus.
            dtDatePar.Value = DateTime.Today;
            dtTime.Value = DateTime.Now;
        }

        /// <summary>
        /// Rewrites Status and Sys_Time of existing rows that match both dtDate's text and the ID;
        /// it never inserts. The status is compared exactly and case-sensitively, so "absent" falls
        /// through to the final branch and records a time.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Absent, Leave, Holiday and Friday store no time; any other text, Present included,
            // stores dtTime's text.
            if (txtStatus.Text == "Absent")
            {
                txtStatus.ForeColor = Color.Red;
                string ID;
                string Sys_Date;
                string Status;
                DateTime? Sys_Time = null;

                ID = txtID.Text;
                Sys_Date = dtDate.Text;
                Status = txtStatus.Text;

                objCon.Open();
                objCom = new SqlCommand("update Emp_Attendence set Status = @Status,Sys_Time=@Sys_Time where Sys_Date=@Sys_Date and ID= @ID;", objCon);
                objCom.Parameters.AddWithValue("@Status", Status);
                // Convert.ToString of a null DateTime? yields an empty string, so Sys_Time is
                // written as "" rather than DBNull.
                objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));
                // The date is sent as dtDate's yyyy-MM-dd text, not as a DateTime value.
                objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                objCom.Parameters.AddWithValue("@ID", ID);


                // The affected-row count is not checked, so the success message appears even when
                // no row has this date and ID.
                objCom.ExecuteNonQuery();
                objCon.Close();
                MessageBox.Show("ID Updated:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Control.Update only repaints the grid; it does not query again, so the grid's
                // data is unchanged.
                dataGridView1.Update();
                // Close does not end the method: after each branch, the reset at the end of the
                // method still runs.
                this.Close();
            }
            else if (txtStatus.Text == "Leave")
            {
                string ID;
                string Sys_Date;
                DateTime? Sys_Time = null;
                string Status;

                ID = txtID.Text;
                Sys_Date = dtDate.Text;
                Status = txtStatus.Text;

                // Leave is shown in yellow here, while a grid click shows it in turquoise.
                txtStatus.ForeColor = Color.Yellow;

                objCon.Open();
                objCom = new SqlCommand("update Emp_Attendence set  Status = @Status,Sys_Time=@Sys_Time where Sys_Date=@Sys_Date and ID= @ID;", objCon);
                objCom.Parameters.AddWithValue("@Status", Status);
                objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));
                objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                objCom.Parameters.AddWithValue("@ID", ID);


                objCom.ExecuteNonQuery();
                objCon.Close();
                MessageBox.Show("ID Updated:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataGridView1.Update();
                this.Close();
            }
            else if (txtStatus.Text == "Holiday")
            {
                txtStatus.ForeColor = Color.Red;
                string ID;
                string Sys_Date;
                string Status;
                DateTime? Sys_Time = null;

                ID = txtID.Text;
                Sys_Date = dtDate.Text;
                Status = txtStatus.Text;

                objCon.Open();
                objCom = new SqlCommand("update Emp_Attendence set Status = @Status,Sys_Time=@Sys_Time where Sys_Date=@Sys_Date and ID= @ID;", objCon);
                objCom.Parameters.AddWithValue("@Status", Status);
                objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));
                objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                objCom.Parameters.AddWithValue("@ID", ID);


                objCom.ExecuteNonQuery();
                objCon.Close();
                MessageBox.Show("ID Updated:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataGridView1.Update();
                this.Close();
            }
            else if (txtStatus.Text == "Friday")
            {
                txtStatus.ForeColor = Color.Red;
                string ID;
                string Sys_Date;
                string Status;
                DateTime? Sys_Time = null;

                ID = txtID.Text;
                Sys_Date = dtDate.Text;
                Status = txtStatus.Text;

                objCon.Open();
                objCom = new SqlCommand("update Emp_Attendence set Status = @Status,Sys_Time=@Sys_Time where Sys_Date=@Sys_Date and ID= @ID;", objCon);
                objCom.Parameters.AddWithValue("@Status", Status);
                objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));
                objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                objCom.Parameters.AddWithValue("@ID", ID);


                objCom.ExecuteNonQuery();
                objCon.Close();
                MessageBox.Show("ID Updated:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataGridView1.Update();
                this.Close();
            }
            else
            {
                // This is the only branch that catches errors. Its catch returns, which skips the
                // reset below and keeps the user's input on screen.
                try
                {
                    string ID;
                    string Sys_Date;
                    string Sys_Time;
                    string Status;

                    ID = txtID.Text;
                    Sys_Date = dtDate.Text;
                    Sys_Time = dtTime.Text;
                    Status = txtStatus.Text;

                    // Green marks any status outside the four named ones.
                    txtStatus.ForeColor = Color.Green;

                    objCon.Open();
                    objCom = new SqlCommand("update Emp_Attendence set  Status = @Status,Sys_Time=@Sys_Time where Sys_Date=@Sys_Date and ID= @ID;", objCon);
                    objCom.Parameters.AddWithValue("@Status", Status);
                    objCom.Parameters.AddWithValue("@Sys_Time", Sys_Time);
                    objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                    objCom.Parameters.AddWithValue("@ID", ID);


                    objCom.ExecuteNonQuery();
                    MessageBox.Show("ID Updated:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    dataGridView1.Update();

                    this.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                finally
                {
                    objCon.Close();
                }
            }

            // Clearing the dataset empties the grid when the grid is bound to this dataset's
            // table. The remaining lines match the Clear button, except that focus goes to
            // dtDatePar.
            objDset.Clear();
            dtDatePar.Focus();
            txtID.Clear();
            txtEName.Clear();
            txtDepart.Clear();
            txtStatus.Clear();
            txtWorkDet.Clear();

            picEmpView.Image = null;
            dtDate.Value = DateTime.Today;
            dtDatePar.Value = DateTime.Today;
            dtTime.Value = DateTime.Now;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {

        }
        
        /// <summary>
        /// Copies a clicked row into the fields for editing with Update. Insert stays disabled
        /// until the next ID lookup enables it again.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for header clicks, which have no data cells to read.
            if (e.RowIndex < 0) return;

            DataGridViewRow dr = dataGridView1.Rows[e.RowIndex];
            btnInsert.Enabled = false;
            // Cells are read by position: 0 ID, 1 name, 2 department, 3 work detail, 4 date, 5
            // time, 6 status. A change in the table's column order would shift these fields. The
            // picture box is not touched and keeps any image it already had.
            this.txtID.Text = dr.Cells[0].Value.ToString();
            txtEName.Text = dr.Cells[1].Value.ToString();
            txtDepart.Text = dr.Cells[2].Value.ToString();
            dtDate.Text = dr.Cells[4].Value.ToString();
            dtTime.Text = dr.Cells[5].Value.ToString();
            txtWorkDet.Text = dr.Cells[3].Value.ToString();
            txtStatus.Text = dr.Cells[6].Value.ToString();

            // Holiday, Friday and any other status keep whatever colour the box last had.
            if (txtStatus.Text == "Absent")
            {
                txtStatus.ForeColor = Color.Red;
                
            }
            else if (txtStatus.Text == "Leave")
            {
                txtStatus.ForeColor = Color.Turquoise;

            }
           
            else if (txtStatus.Text == "Present")
            {
                txtStatus.ForeColor = Color.Green;

            }
            
            
        }

        /// <summary>
        /// Reloads the grid with every row whose Sys_Date equals the picker's text. It replaces
        /// both objAdp and objDset, so later clears act on this table.
        /// </summary>
        private void dtDatePar_Leave(object sender, EventArgs e)
        {
            string sDate = dtDatePar.Text;
            // Opened before the try; Fill leaves an already-open connection open, so the finally
            // closes it.
            objCon.Open();

            try
            {
                string strsel = "Select * from Emp_Attendence where Sys_Date =@Sys_Date;";
                SqlCommand cmdsel = new SqlCommand(strsel, objCon);
                cmdsel.Parameters.AddWithValue("@Sys_Date", sDate);

                objAdp = new SqlDataAdapter(cmdsel);
                objDset = new DataSet();
                objAdp.Fill(objDset, "tbl");

                // Binding the DefaultView is what lets a later objDset.Clear empty the grid.
                dataGridView1.DataSource = objDset.Tables["tbl"].DefaultView;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                objCon.Close();
            }
        }

        /// <summary>
        /// Adds a new row from the detail fields and the picture. It runs only while Insert is
        /// enabled, that is, after an ID lookup and before any grid click. The branches match the
        /// update handler: Absent, Leave, Friday and Holiday store an empty Sys_Time, and
        /// everything else stores dtTime's text.
        /// </summary>
        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (txtStatus.Text == "Absent")
            {
                    // The connection is opened before the values are gathered.
                    txtStatus.ForeColor = Color.Red;
                    objCon.Open();
                    string ID;
                    string EName = txtEName.Text;
                    string Department = txtDepart.Text;
                    string WorkDetail = txtWorkDet.Text;
                    string Status;
                    string Sys_Date = dtDate.Text;
                    DateTime? Sys_Time = null;

                    ID = txtID.Text;
                    Status = txtStatus.Text;

                    objCom = new SqlCommand("insert into Emp_Attendence ( ID,EName,Department,WorkDetail,Status,Sys_Date,Sys_Time,EImage ) values (@ID,@EName,@Department,@WorkDetail,@Status,@Sys_Date,@Sys_Time,@EImage)", objCon);
                    objCom.Parameters.AddWithValue("@ID", ID);
                    objCom.Parameters.AddWithValue("@EName", EName);
                    objCom.Parameters.AddWithValue("@Department", Department);
                    objCom.Parameters.AddWithValue("@WorkDetail", WorkDetail);
                    objCom.Parameters.AddWithValue("@Status", Status);
                    objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                    // An empty string for Sys_Time, as in the update handler.
                    objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));

                    MemoryStream stream = new MemoryStream();
                    // The image is saved in its own RawFormat, so the stored bytes keep the format
                    // it was loaded in, and txtID_Leave can read them back with Image.FromStream.
                    // Only a successful ID lookup fills picEmpView; without a photo EImage is NULL.
                    if (picEmpView.Image != null)
                        picEmpView.Image.Save(stream, picEmpView.Image.RawFormat);
                    byte[] data = stream.ToArray();
                    // SqlDbType.Image is set explicitly so that both a byte array and DBNull go
                    // out as the image type.
                    SqlParameter param = new SqlParameter("@EImage", SqlDbType.Image);
                    param.Value = data.Length == 0 ? (object)DBNull.Value : data;
                    objCom.Parameters.Add(param);

                    objCom.ExecuteNonQuery();
                    objCon.Close();
                    MessageBox.Show("ID Insert:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    dataGridView1.Update();

                    this.Close();
            }
            else if (txtStatus.Text == "Leave")
            {
                    txtStatus.ForeColor = Color.Yellow;

                    objCon.Open();
                    string ID;
                    string EName = txtEName.Text;
                    string Department = txtDepart.Text;
                    string WorkDetail = txtWorkDet.Text;
                    string Status;
                    string Sys_Date = dtDate.Text;
                    DateTime? Sys_Time = null;

                    ID = txtID.Text;
                    Status = txtStatus.Text;

                    objCom = new SqlCommand("insert into Emp_Attendence ( ID,EName,Department,WorkDetail,Status,Sys_Date,Sys_Time,EImage ) values (@ID,@EName,@Department,@WorkDetail,@Status,@Sys_Date,@Sys_Time,@EImage)", objCon);
                    objCom.Parameters.AddWithValue("@ID", ID);
                    objCom.Parameters.AddWithValue("@EName", EName);
                    objCom.Parameters.AddWithValue("@Department", Department);
                    objCom.Parameters.AddWithValue("@WorkDetail", WorkDetail);
                    objCom.Parameters.AddWithValue("@Status", Status);
                    objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                    objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));

                    // Same picture handling as the Absent branch.
                    MemoryStream stream = new MemoryStream();
                    if (picEmpView.Image != null)
                        picEmpView.Image.Save(stream, picEmpView.Image.RawFormat);
                    byte[] data = stream.ToArray();
                    SqlParameter param = new SqlParameter("@EImage", SqlDbType.Image);
                    param.Value = data.Length == 0 ? (object)DBNull.Value : data;
                    objCom.Parameters.Add(param);

                    objCom.ExecuteNonQuery();
                    objCon.Close();
                    MessageBox.Show("ID Insert:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    dataGridView1.Update();

                    this.Close();
            }
            else if (txtStatus.Text == "Friday")
            {
                txtStatus.ForeColor = Color.Red;
                objCon.Open();
                string ID;
                string EName = txtEName.Text;
                string Department = txtDepart.Text;
                string WorkDetail = txtWorkDet.Text;
                string Status;
                string Sys_Date = dtDate.Text;
                DateTime? Sys_Time = null;

                ID = txtID.Text;
                Status = txtStatus.Text;

                objCom = new SqlCommand("insert into Emp_Attendence ( ID,EName,Department,WorkDetail,Status,Sys_Date,Sys_Time,EImage ) values (@ID,@EName,@Department,@WorkDetail,@Status,@Sys_Date,@Sys_Time,@EImage)", objCon);
                objCom.Parameters.AddWithValue("@ID", ID);
                objCom.Parameters.AddWithValue("@EName", EName);
                objCom.Parameters.AddWithValue("@Department", Department);
                objCom.Parameters.AddWithValue("@WorkDetail", WorkDetail);
                objCom.Parameters.AddWithValue("@Status", Status);
                objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));

                MemoryStream stream = new MemoryStream();
                if (picEmpView.Image != null)
                    picEmpView.Image.Save(stream, picEmpView.Image.RawFormat);
                byte[] data = stream.ToArray();
                SqlParameter param = new SqlParameter("@EImage", SqlDbType.Image);
                param.Value = data.Length == 0 ? (object)DBNull.Value : data;
                objCom.Parameters.Add(param);

                objCom.ExecuteNonQuery();
                objCon.Close();
                MessageBox.Show("ID Insert:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                dataGridView1.Update();

                this.Close();
            }
            else if (txtStatus.Text == "Holiday")
            {
                txtStatus.ForeColor = Color.Red;
                objCon.Open();
                string ID;
                string EName = txtEName.Text;
                string Department = txtDepart.Text;
                string WorkDetail = txtWorkDet.Text;
                string Status;
                string Sys_Date = dtDate.Text;
                DateTime? Sys_Time = null;

                ID = txtID.Text;
                Status = txtStatus.Text;

                objCom = new SqlCommand("insert into Emp_Attendence ( ID,EName,Department,WorkDetail,Status,Sys_Date,Sys_Time,EImage ) values (@ID,@EName,@Department,@WorkDetail,@Status,@Sys_Date,@Sys_Time,@EImage)", objCon);
                objCom.Parameters.AddWithValue("@ID", ID);
                objCom.Parameters.AddWithValue("@EName", EName);
                objCom.Parameters.AddWithValue("@Department", Department);
                objCom.Parameters.AddWithValue("@WorkDetail", WorkDetail);
                objCom.Parameters.AddWithValue("@Status", Status);
                objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                objCom.Parameters.AddWithValue("@Sys_Time", Convert.ToString(Sys_Time));

                MemoryStream stream = new MemoryStream();
                if (picEmpView.Image != null)
                    picEmpView.Image.Save(stream, picEmpView.Image.RawFormat);
                byte[] data = stream.ToArray();
                SqlParameter param = new SqlParameter("@EImage", SqlDbType.Image);
                param.Value = data.Length == 0 ? (object)DBNull.Value : data;
                objCom.Parameters.Add(param);

                objCom.ExecuteNonQuery();
                objCon.Close();
                MessageBox.Show("ID Insert:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dataGridView1.Update();

                this.Close();
            }
           
            else
            {
                // As in the update handler, only this branch catches errors, and its return keeps
                // the entered data on screen.
                try
                {
                    objCon.Open();
                    string ID;
                    string EName = txtEName.Text;
                    string Department = txtDepart.Text;
                    string WorkDetail = txtWorkDet.Text;
                    string Status;
                    string Sys_Date = dtDate.Text;
                    string Sys_Time = dtTime.Text;

                    ID = txtID.Text;
                    Status = txtStatus.Text;

                    objCom = new SqlCommand("insert into Emp_Attendence ( ID,EName,Department,WorkDetail,Status,Sys_Date,Sys_Time,EImage ) values (@ID,@EName,@Department,@WorkDetail,@Status,@Sys_Date,@Sys_Time,@EImage)", objCon);
                    objCom.Parameters.AddWithValue("@ID", ID);
                    objCom.Parameters.AddWithValue("@EName", EName);
                    objCom.Parameters.AddWithValue("@Department", Department);
                    objCom.Parameters.AddWithValue("@WorkDetail", WorkDetail);
                    objCom.Parameters.AddWithValue("@Status", Status);
                    objCom.Parameters.AddWithValue("@Sys_Date", Sys_Date);
                    objCom.Parameters.AddWithValue("@Sys_Time", Sys_Time);

                    MemoryStream stream = new MemoryStream();
                    if (picEmpView.Image != null)
                        picEmpView.Image.Save(stream, picEmpView.Image.RawFormat);
                    byte[] data = stream.ToArray();
                    SqlParameter param = new SqlParameter("@EImage", SqlDbType.Image);
                    param.Value = data.Length == 0 ? (object)DBNull.Value : data;
                    objCom.Parameters.Add(param);

                    objCom.ExecuteNonQuery();
                    MessageBox.Show("ID Insert:" + txtID.Text, "Successfull:", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    dataGridView1.Update();

                    this.Close();

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
                finally
                {
                    objCon.Close();
                }
            }

            // Runs after Close as well; this is the same reset as in the update handler.
            objDset.Clear();
            dtDatePar.Focus();
            txtID.Clear();
            txtEName.Clear();
            txtDepart.Clear();
            txtStatus.Clear();
            txtWorkDet.Clear();

            picEmpView.Image = null;
            dtDate.Value = DateTime.Today;
            dtDatePar.Value = DateTime.Today;
            dtTime.Value = DateTime.Now;
        }

        #region DateCreation
        public String expdate { get; set; }
        #endregion
    }
}
