/*
 * Lists hospitals in a grid on the first request; selecting one stores its key and second cell
 * text in session, then lists that hospital's departments in a second grid. Each handler opens its
 * own connection, shows any exception message in lblmsg, and closes the connection in finally.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;

public partial class home : System.Web.UI.Page {
    protected void Page_Load(object sender, EventArgs e) {
        // Postbacks skip the hospital query.
        if (!IsPostBack) {
            SqlConnection myConnection = new SqlConnection(common.connect());

            try {
                myConnection.Open();

                SqlDataAdapter myComm = new SqlDataAdapter("select hid,hname,currency from hospital order by hname", myConnection);
                DataSet myDataSet = new DataSet();
                myComm.Fill(myDataSet, "hospital");

                dg_hospital.DataSource = myDataSet.Tables["hospital"];
                dg_hospital.DataBind();
            } catch (Exception ex) {
                lblmsg.Text = ex.Message;
            } finally {
                myConnection.Close();
            }
        }
    }

    protected void dg_hospital_select(object sender, EventArgs e) {
        SqlConnection myConnection = new SqlConnection(common.connect());

        try {
            // The selected row's data key becomes the session hid; with no row selected,
            // SelectedIndex is -1 and the indexer throws, so lblmsg shows the error.
            Session["hid"] = dg_hospital.DataKeys[dg_hospital.SelectedIndex].ToString();
            // Cell text is HTML-encoded, so an entity such as &amp; is decoded back to & before
            // storing.
            Session["currency"] = HttpUtility.HtmlDecode(dg_hospital.SelectedItem.Cells[1].Text);
            myConnection.Open();

            SqlDataAdapter myComm = new SqlDataAdapter("select deptname from departments where hid=@hid order by deptname", myConnection);
            // The session hid is sent as a string parameter, not concatenated into the SQL.
            myComm.SelectCommand.Parameters.AddWithValue("@hid", Session["hid"].ToString());
            DataSet myDataSet = new DataSet();
            myComm.Fill(myDataSet, "departments");

            dg_dept.DataSource = myDataSet.Tables["departments"];
            dg_dept.DataBind();
        } catch (Exception ex) {
            lblmsg.Text = ex.Message;
        } finally {
            myConnection.Close();
        }
    }
}
