/*
 * Builds a demo grid page from a fixed in-memory table of countries, states and cities.
 * FillDataSet supplies an empty three-column schema, and both buildDynamicColumns and
 * bindDataToGrid start from it. The first turns each known column name into a grid column, but
 * only on the first request. The second fills a fresh copy with six hard-coded rows and binds it
 * to the grid on every request. Each column's key matches the table's column name, which is how
 * bound values reach the right column.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebGrid;

namespace IE9test
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Grid columns are added only on the initial request, and postbacks skip this step,
            // while the data binding below runs every time.
            if (!IsPostBack)
                buildDynamicColumns();
            bindDataToGrid();
        }

        protected void UltraWebGrid1_InitializeLayout(object sender, LayoutEventArgs e)
        {
            // Lets users move columns, with each move handled on the server.
            e.Layout.AllowColumnMovingDefault = AllowColumnMoving.OnServer;
        }

        /// <summary>
        /// Walks the schema's columns in order (Country, State, City) and adds a matching grid
        /// column for each, while any name not in the switch gets no column.
        /// </summary>
        protected void buildDynamicColumns()
        {
            DataSet ds = FillDataSet();
            UltraGridColumn col;
            for (int i = 0; i < ds.Tables[0].Columns.Count; i++)
            {
                string columnName = ds.Tables[0].Columns[i].ToString();
                switch (columnName)
                {
                    case "Country":
                        col = new UltraGridColumn();
                        // Country and State cells use the checkbox column type, and City keeps the
                        // default type.
                        col.Type = ColumnType.CheckBox;
                        col.Header.Caption = "Country";
                        col.CellStyle.VerticalAlign = VerticalAlign.Top;
                        col.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                        col.Key = "Country";
                        col.Header.Key = "Country";
                        // Key and BaseColumnName both equal the table column name, so binding maps
                        // this column to the Country field.
                        col.BaseColumnName = "Country";
                        col.DataType = "System.String";
                        col.Width = Unit.Pixel(100);
                        UltraWebGrid1.Bands[0].Columns.Add(col);
                        col = null;
                        break;
                    case "State":
                        col = new UltraGridColumn();
                        col.Type = ColumnType.CheckBox;
                        col.Header.Caption = " State";
                        col.CellStyle.VerticalAlign = VerticalAlign.Top;
                        col.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                        col.Header.Key = "State";
                        col.Key = "State";
                        col.BaseColumnName = "State";
                        col.DataType = "System.String";
                        col.Width = Unit.Pixel(100);
                        UltraWebGrid1.Bands[0].Columns.Add(col);
                        col = null;
                        break;
                    case "City":
                        // Unlike the other two, City sets no Header.Key and no column type.
                        col = new UltraGridColumn();
                        col.Header.Caption = "City";
                        col.CellStyle.VerticalAlign = VerticalAlign.Top;
                        col.CellStyle.HorizontalAlign = HorizontalAlign.Center;
                        col.Key = "City";
                        col.BaseColumnName = "City";
                        col.DataType = "System.String";
                        col.Width = Unit.Pixel(100);
                        UltraWebGrid1.Bands[0].Columns.Add(col);
                        col = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns a new DataSet holding one unnamed, empty table with Country, State and City
        /// columns, each keeping DataColumn's default string type.
        /// </summary>
        protected DataSet FillDataSet()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataColumn dc = new DataColumn();
            dc.ColumnName = "Country";
            dt.Columns.Add(dc);
           
            DataColumn dc1 = new DataColumn();
            dc1.ColumnName = "State";
            dt.Columns.Add(dc1);
          
            DataColumn dc2 = new DataColumn();
            dc2.ColumnName = "City";
            dt.Columns.Add(dc2);
        
            ds.Tables.Add(dt);
           return ds;
        }

        /// <summary>
        /// NewRow builds a row with the table's schema but does not add it to the table, so callers
        /// must add it to Rows themselves.
        /// </summary>
        protected DataRow createRowobj(DataSet dsCity, string country, string State, string City)
        {
            DataRow dr = dsCity.Tables[0].NewRow();
            dr["Country"] = country;
            dr["State"] = State;
            dr["City"] = City;
            return dr;
        }
           
        /// <summary>
        /// A new DataSet is built on every call, so the grid always shows the same six rows in
        /// insertion order.
        /// </summary>
        protected void bindDataToGrid()
        {
            DataSet ds = FillDataSet();

            DataRow drow1 = createRowobj(ds, "India", "AP", "Hyderabad");
            DataRow drow2 = createRowobj(ds, "India", "AP", "Vizag");
            DataRow drow3 = createRowobj(ds, "India", "TN", "Chennai");
            DataRow drow4 = createRowobj(ds, "India", "Karnataka", "Bangalore");
            DataRow drow5 = createRowobj(ds, "India", "Maharastra", "Mumbai");
            DataRow drow6 = createRowobj(ds, "India", "J&K", "Srinagar");

            ds.Tables[0].Rows.Add(drow1);
            ds.Tables[0].Rows.Add(drow2);
            ds.Tables[0].Rows.Add(drow3);
            ds.Tables[0].Rows.Add(drow4);
            ds.Tables[0].Rows.Add(drow5);
            ds.Tables[0].Rows.Add(drow6);
           

            // Binds the freshly filled six-row set to the grid.
            UltraWebGrid1.DataSource = ds;
            UltraWebGrid1.DataBind();

        }
    }
}
