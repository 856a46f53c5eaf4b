/*
 * Shows one hospital department's page. The hospital comes from the session id "hid" and the
 * department from the "name" query value. It fills three grids in order: indoor doctors with their
 * leave status, available beds, and outdoor doctor fees. Selecting an outdoor doctor loads that
 * doctor's visiting days. Each loader opens and closes its own connection and passes the
 * department name as a SQL parameter. Every paging handler only changes the page index and queries
 * again, so grids are always rebuilt from the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class doc_bed_dept : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
        // The queries below convert this session value, so a missing hospital id sends the user
        // back to the home page before any query runs.
        if (Session["hid"] == null) {
            Response.Redirect("home.aspx");
            return;
        }

        // Grids are loaded only on the first request. Later postbacks reload just the grid that
        // raised a paging or item command.
        if (!IsPostBack) {
            try {
                // All three loaders read "name", so without it the page writes a script that
                // closes its window instead of loading data.
                if (Request.QueryString["name"] != null) {
                    show();
                } else {
                    Response.Output.Write("<script language=javascript>window.close()</script>");
                }

                // A missing currency session value throws here. The message then goes to lblmsg1,
                // as any other failure in this block does.
                lblcurrency.Text = "<font color=Navy><b>Currency Mode : </b></font><font color=Red><b>" + Session["currency"].ToString() + "</b></font>";
            } catch (Exception ex) {
                lblmsg1.Text = ex.Message;
            }
        }
    }

    protected override void OnInit(EventArgs e) {
        InitializeComponent();
        base.OnInit(e);
    }

    protected void InitializeComponent() {
    }

    private void show() {
        // Messages are hidden and grids shown first. Each loader then hides its own grid and shows
        // a message only when it finds no rows.
        lblmsg1.Visible = false;
        lblmsg2.Visible = false;

        dg_indoor.Visible = true;
        DataGrid3.Visible = true;
        dg_outdoor.Visible = true;

        // The query value is HTML-encoded because label text is written into the page as markup.
        lbldept_nm.Text = HttpUtility.HtmlEncode(Request.QueryString["name"].ToString()) + " Department";

        dg2_show();
        dg3_show();
        Doctor_outdoor();
    }

    private void dg2_show() {
        string strConnection = common.connect();
        SqlConnection myConnection = new SqlConnection(strConnection);

        // Any failure in this method is caught and discarded, which leaves the grid and labels as
        // show set them.
        try {
            myConnection.Open();

            // DISTINCT applies to the whole selected row, not just deptname. So a doctor joined to
            // several dleave rows appears once per distinct leave combination. Only the integer
            // form of hid is concatenated, and a non-numeric session value throws before the query
            // runs.
            string strQuery = "select distinct(doctor.deptname),doctor.did,doctor.dname,doctor.ddegree,doctor.exp,doctor.Designation," +
                      "dleave.avail,dleave.onleaveto,dleave.onleavefrom from doctor,dleave where doctor.hid=" + Convert.ToInt32(Session["hid"].ToString()) +
                      " and dleave.hid=" + Convert.ToInt32(Session["hid"].ToString()) + " and doctor.deptname=@deptname" +
                      " and doctor.did=dleave.did";

            DataSet myDataSet = new DataSet();
            SqlDataAdapter myComm = new SqlDataAdapter(strQuery, myConnection);
            myComm.SelectCommand.Parameters.AddWithValue("@deptname", Request.QueryString["name"].ToString());
            myComm.Fill(myDataSet, "doctor");

            if (myDataSet.Tables["doctor"].Rows.Count > 0) {
                Label6.Visible = true;
                dg_indoor.Visible = true;
                dg_indoor.DataSource = myDataSet.Tables["doctor"];
                dg_indoor.DataBind();

            } else {
                lblmsg1.Visible = true;
                lblmsg1.Text = "For Indoor-Doctor List Contact With Hospital.";
                dg_indoor.Visible = false;
            }
        } catch (Exception ex) {
            ex.Message.ToString();
        } finally {
            myConnection.Close();
        }
    }

    private void dg3_show() {
        string strConnection = common.connect();
        SqlConnection myConnection = new SqlConnection(strConnection);

        try {
            myConnection.Open();

            // Lists beds marked available for this department, plus beds shared under the literal
            // department "Any Department".
            string strQuery = "select distinct(deptname),btype,brate,avail,perbade from bedmaster where hid=" +
                      Convert.ToInt32(Session["hid"].ToString()) + " and avail='Yes' and (deptname=@deptname" +
                      " or deptname='Any Department')";

            SqlDataAdapter myComm = new SqlDataAdapter(strQuery, myConnection);
            myComm.SelectCommand.Parameters.AddWithValue("@deptname", Request.QueryString["name"].ToString());
            DataSet myDataSet = new DataSet();
            myComm.Fill(myDataSet, "bedmaster");

            if (myDataSet.Tables["bedmaster"].Rows.Count > 0) {
                Label5.Visible = true;
                DataGrid3.Visible = true;
                DataGrid3.DataSource = myDataSet.Tables["bedmaster"];
                DataGrid3.DataBind();

                // Rows are matched to grid items by position, and the shared label in the first
                // column is replaced with a display text. For example, when name is "Cardiology",
                // such a row shows "Cardiology".
                for (int counter = 0; counter <= myDataSet.Tables["bedmaster"].Rows.Count - 1; counter++) {
                    if (DataGrid3.Items[counter].Cells[0].Text == "Any Department") {
                        if (Request.QueryString["name"] == null) {
                            DataGrid3.Items[counter].Cells[0].Text = "Can be booked for any existing department";
                        } else {
                            // The replacement is HTML-encoded because cell text is rendered as
                            // markup.
                            DataGrid3.Items[counter].Cells[0].Text = HttpUtility.HtmlEncode(Request.QueryString["name"].ToString());
                        }
                    }
                }

            } else {
                lblmsg2.Visible = true;
                lblmsg2.Text = "For Bed Avalibility Contact With Hospital.";
                DataGrid3.Visible = false;
            }
        } catch (Exception ex) {
            ex.Message.ToString();
        } finally {
            myConnection.Close();
        }
    }

    private void Doctor_outdoor() {
        DataSet myDataSet = new DataSet();

        string strConnection = common.connect();
        SqlConnection myConnection = new SqlConnection(strConnection);

        try {
            myConnection.Open();

            string strQuery = "select * from doctorfees where hid=" + Convert.ToInt32(Session["hid"].ToString()) + " and deptname=@deptname";

            SqlDataAdapter myComm = new SqlDataAdapter(strQuery, myConnection);
            myComm.SelectCommand.Parameters.AddWithValue("@deptname", Request.QueryString["name"].ToString());
            myComm.Fill(myDataSet, "doctor");

            if (myDataSet.Tables["doctor"].Rows.Count > 0) {
                dg_outdoor.DataSource = myDataSet.Tables["doctor"];
                dg_outdoor.DataBind();
            } else {
                // When no rows are found, the grid's child controls are cleared and lblmsg3 holds
                // the notice. This method does not change the grid's visibility.
                dg_outdoor.Controls.Clear();
                lblmsg3.Text = "For Outdoor-Doctor List Contact With Hospital.";
            }
        } catch (Exception ex) {
            ex.Message.ToString();
        } finally {
            myConnection.Close();
        }
    }

    protected void dg2_paging(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
        // No data is kept between requests, so after moving to the new page the whole table is
        // queried and bound again.
        dg_indoor.CurrentPageIndex = e.NewPageIndex;
        dg2_show();
    }

    protected void dg3_paging(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
        DataGrid3.CurrentPageIndex = e.NewPageIndex;
        dg3_show();
    }

    protected void dg_paging(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e) {
        dg_outdoor.CurrentPageIndex = e.NewPageIndex;
        Doctor_outdoor();
    }

    /// <summary>
    /// Handles a command on an outdoor-doctor row. The row's data key is its odid, which selects
    /// visiting times joined to doctorfees for the same odid and hospital.
    /// </summary>
    protected void dgdoc_details_edit(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
        string strConnection = common.connect();
        SqlConnection myConnection = new SqlConnection(strConnection);

        try {
            gv_visitDT_existing.Controls.Clear();
            myConnection.Open();
            // Clearing lblmsg3 removes the outdoor "contact hospital" notice or an earlier error
            // before the new result is shown.
            this.lblmsg3.Text = "";

            string docid = dg_outdoor.DataKeys[e.Item.ItemIndex].ToString();

            // COALESCE turns missing first or second visiting times into the text "Not Mentioned"
            // rather than blank cells.
            string strQuery = "select dv.visingd,coalesce(dv.first_Vtime,'Not Mentioned') as first_Vtime," +
                              "coalesce(dv.second_Vtime,'Not Mentioned') as second_Vtime,d.docname,dv.odid from doctoroutdoor_vtime dv,doctorfees d where dv.odid=@odid" +
                              " and dv.hid=@hid and dv.odid=d.odid and dv.hid=d.hid";

            var myComm = new SqlDataAdapter(strQuery, myConnection);
            myComm.SelectCommand.Parameters.AddWithValue("@odid", docid);
            myComm.SelectCommand.Parameters.AddWithValue("@hid", Session["hid"].ToString());
            var myDataSet = new DataSet();
            myComm.Fill(myDataSet);

            if (myDataSet.Tables[0].Rows.Count > 0) {
                gv_visitDT_existing.DataSource = myDataSet;
                gv_visitDT_existing.DataBind();

            } else {
                // Binding with no new data source shows no visiting days. lblmsg3 then reports
                // that none were found.
                gv_visitDT_existing.DataBind();
                this.lblmsg3.Text = "No visiting day found";
            }
        } catch (Exception exp) {
            // Unlike the loaders, this handler shows the error text to the user in lblmsg3.
            this.lblmsg3.Text = exp.Message;
        } finally {
            myConnection.Close();
        }
    }
}
