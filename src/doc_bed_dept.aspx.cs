/*
 * Builds a department page for a logged-in user: it checks the session login level, then runs four
 * parameterised queries keyed on the "did" query-string value. The queries cover indoor doctors,
 * outdoor doctors, upcoming visiting-doctor schedules and beds, and each result is bound to its
 * own grid. The indoor, outdoor and bed DataSets are kept in page fields so the paging handlers
 * can rebind them. Page_Load runs on every request, postbacks included, so those fields are
 * refilled before any paging or edit handler uses them.
 */
using System;
 
using System.Data;
using System.Drawing;
 
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Web.UI.WebControls;
 
public partial class doc_bed_dept : System.Web.UI.Page
{
  
   
    string sql;
    OleDbDataReader dr;
   protected void Page_Load(object sender, EventArgs e)
    {
    ///form_security
          Response.ExpiresAbsolute = System.DateTime.Now.AddDays(-7);
        Response.Expires = 0;
        Response.CacheControl = "no-cache";
      

        // A missing session value converts to 0. Only a login value of 3 gets past the check; any
        // other value redirects to index.aspx.
        int qu= Convert.ToInt32(Session["login"]);
        if (qu == 3)
        {
            
        }

      

        else
        {
            
            Response.Redirect("index.aspx");
        }

        if (qu == 1 || qu == 4)
        {

           
            Response.Redirect("index.aspx");
        }
        if ((Convert.ToInt32(Session["login"])) < 0)
        {

            Session["login"] = 0;
            Response.Redirect("index.aspx");

        }



        // The department name is HTML-encoded so query-string text shows as plain text, not
        // markup.
        lbldept_nm.Text = Server.HtmlEncode(Request.QueryString["dnm"]);
        // A missing "did" becomes an empty string, so every query below still gets a parameter
        // value and simply matches no rows.
        string did = Request.QueryString["did"] ?? "";
        //// For Front coli

        sql = "select did,dname,deptname,ddegree,exp ,Designation ,onleavefrom, onleaveto from doctor where status='1' and dtype='1' and depttype=? and onleaveto>GetDate() order by depttype , dname";
        hcon.Close();
        hcon.Open();
        OleDbCommand cmd = new OleDbCommand(sql, hcon);
        cmd.Parameters.AddWithValue("?", did);
        OleDbDataAdapter adp = new OleDbDataAdapter(cmd);
        da = new DataSet();
        adp.Fill(da, "frontcoli");
        hcon.Close();

        dg_indoor.DataSource = da;
        dg_indoor.DataBind();

        // An empty result hides the grid and shows a message in its place.
        if (dg_indoor.Items.Count == 0)
        {
            this.dg_indoor.Visible = false;

            lblmsg1.Text = "No Indoor doctor found";

        }




        // Style 106 formats each date as day, short month name and year, so availdate reads as two
        // such dates joined by "  to ".
        sql = "SELECT    doctor.dname AS docname, doctor.exp AS docexp, doctor.ddegree AS docdegree, doctor.fees as docfees , doctor.available as avail, CONVERT(varchar(20) , doctor.onleavefrom, 106) + '  to ' + CONVERT(varchar(20), doctor.onleaveto, 106) as availdate,  doctor.deptname FROM  doctor INNER JOIN departments ON doctor.depttype = departments.deptType WHERE (doctor.status = '1') AND (doctor.dtype = '4') AND (doctor.depttype = ?) and onleaveto>GetDate()";
        sql = sql + "order by doctor.deptname , doctor.dname";
      
       
        hcon.Close();
        hcon.Open();
        OleDbCommand cmd3 = new OleDbCommand(sql, hcon);
        cmd3.Parameters.AddWithValue("?", did);
        OleDbDataAdapter adp3 = new OleDbDataAdapter(cmd3);
        dr1 = new DataSet();
        adp3.Fill(dr1, "frontcoli");
        hcon.Close();

      

        dg_outdoor.DataSource = dr1;
        dg_outdoor.DataBind();
        if (dg_outdoor.Items.Count == 0)
        {
            this.dg_outdoor.Visible = false;

            lblmsg2.Text = "No Outdoor Doctor found";

        }




        sql = "SELECT persch.perdate , doctor.dname AS docname, departments.deptname AS deptname, CONVERT(varchar(20), persch.first_Vtime, 114) AS first_Vtime, ";
        sql = sql + "CONVERT(varchar(20), persch.second_Vtime, 114) AS second_Vtime, persch.leavefrom, persch.leaveto, persch.status ";
        sql = sql + "FROM doctor INNER JOIN persch ON doctor.did = persch.did INNER JOIN departments ON doctor.depttype = departments.deptType ";
        // This query filters on departments.dpid rather than doctor.depttype. It keeps schedule
        // rows with status 1 or 2 whose date is still ahead.
        sql = sql + " WHERE (doctor.dtype = '4') and (departments.dpid=?) and (persch.status='1' OR persch.status='2') and persch.perdate>getdate() order by  dname,perdate" ;

      

        hcon.Close();
        hcon.Open();
        OleDbCommand cmd2 = new OleDbCommand(sql, hcon);
        cmd2.Parameters.AddWithValue("?", did);
        OleDbDataAdapter adp2 = new OleDbDataAdapter(cmd2);
        dr2 = new DataSet();
        adp2.Fill(dr2, "persch");
        hcon.Close();

        gv_visitDT_existing.DataSource = dr2;
        gv_visitDT_existing.DataBind();

        // The GridView counts rows, while the DataGrids above count Items. The message is cleared
        // when rows exist so no earlier text lingers.
        if (gv_visitDT_existing.Rows.Count > 0)
        {
            lblmsg3.Text = "";
        }
        else
        {
            lblmsg3.Text = "No Visiting doctors found";
        }



        //// For Bed list
        sql = "select bid,bnum,btype,brate,admdate,avail,tranamt,discharged from bednj2 where status='1' and department=? Order by btype,bnum";

        hcon.Close();
        hcon.Open();
        OleDbCommand cmd1 = new OleDbCommand(sql, hcon);
        cmd1.Parameters.AddWithValue("?", did);

        OleDbDataAdapter adp1 = new OleDbDataAdapter(cmd1);
        dr3 = new DataSet();
        adp1.Fill(dr3, "bednj2");
        hcon.Close();
        DataGrid3.DataSource = dr3;
        DataGrid3.DataBind();

        dg_indoor.BackColor = System.Drawing.Color.White;
        dg_indoor.BorderColor = System.Drawing.Color.Black;
        dg_indoor.ForeColor = System.Drawing.Color.Black;


        dg_outdoor.BackColor = System.Drawing.Color.White;
        dg_outdoor.BorderColor = System.Drawing.Color.Black;
        dg_outdoor.ForeColor = System.Drawing.Color.Black;

        DataGrid3.BackColor = System.Drawing.Color.White;
        DataGrid3.BorderColor = System.Drawing.Color.Black;
        DataGrid3.ForeColor = System.Drawing.Color.Black;



    }//pageload



    // this is for dg_indoor 
    protected void dg2_paging(Object sender, DataGridPageChangedEventArgs e)
    {
        // Rebinding the DataSet that Page_Load filled earlier in this request makes the new page
        // index take effect.
        dg_indoor.CurrentPageIndex = e.NewPageIndex;
        dg_indoor.DataSource = da;
        dg_indoor.DataBind();
    }

    //this is for dg_outdoor
    protected void dgdoc_details_edit(Object Sender, DataGridCommandEventArgs e)
    {


     
        // Hides the outdoor list and fills the detail labels for the clicked row. The row's
        // DataKeys entry supplies the doctor id.
        this.dg_outdoor.Visible = false;
        
        sql = "select did ,dname ,exp ,ddegree ,deptname ,doc_opinion_fee,fees,visingd,first_Vtime,second_Vtime  from doctor where status='1' and dtype='4' and  did=?";
      
        hcon.Close();
        hcon.Open();
        OleDbCommand cmd3 = new OleDbCommand(sql, hcon);
        cmd3.Parameters.AddWithValue("?", dg_outdoor.DataKeys[e.Item.ItemIndex].ToString());

        dr = cmd3.ExecuteReader();

        // If several rows match, the last one's values stay in the labels. If none match, the
        // labels keep whatever text they had before.
        while (dr.Read())
        {
            lbldid.Text = dr.GetValue(0).ToString();
            lbldname.Text = dr.GetValue(1).ToString();
            lblexp.Text  = dr.GetValue(2).ToString();
            lblddegree.Text = dr.GetValue(3).ToString();

            lbldept.Text = dr.GetValue(4).ToString();


            // Column 5 is doc_opinion_fee and column 6 is fees, following the SELECT order.
            // Reordering the query's columns would shift every label.
            lblfees2.Text = dr.GetValue(5).ToString();

            lblnfees.Text = dr.GetValue(6).ToString();

            lblnwdays.Text = dr.GetValue(7).ToString();

            lbltime.Text = dr.GetValue(8).ToString();

            lbltime2.Text = dr.GetValue(9).ToString();

            
        
        }
        hcon.Close();
  
        cmd3.Dispose();
    

    }//edit


    //this is for dg_outdoor paging
    protected void dg_paging(Object sender, DataGridPageChangedEventArgs e)
    {
        // Uses dr1, the outdoor DataSet filled by Page_Load on this same request.
        dg_outdoor.CurrentPageIndex = e.NewPageIndex;
        dg_outdoor.DataSource = dr1;
        dg_outdoor.DataBind();
    }

    //this is for bed list dG3
    protected void dg3_paging(Object sender, DataGridPageChangedEventArgs e)
    {
        // The bed grid pages over dr3 in the same way.
        DataGrid3.CurrentPageIndex = e.NewPageIndex;
        DataGrid3.DataSource = dr3;
        DataGrid3.DataBind();
    }
       
}
