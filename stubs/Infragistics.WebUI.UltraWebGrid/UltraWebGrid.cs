// Stand-in for the vendor's UltraWebGrid, which no package registry serves. Written from the
// site's callers only: a server control that renders the first table of a DataSet as an HTML
// table, keeps its columns in view state and, when the layout allows it, moves a column one
// place to the left on a postback from its header.
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Infragistics.WebUI.UltraWebGrid
{
    public enum AllowColumnMoving { NotSet, None, OnClient, OnServer }

    public enum ColumnType { NotSet, CheckBox }

    public class ColumnHeader
    {
        public string Caption { get; set; }
        public string Key { get; set; }
    }

    public class UltraGridColumn
    {
        private readonly ColumnHeader header = new ColumnHeader();
        private readonly TableItemStyle cellStyle = new TableItemStyle();

        public ColumnType Type { get; set; }
        public ColumnHeader Header { get { return header; } }
        public TableItemStyle CellStyle { get { return cellStyle; } }
        public string Key { get; set; }
        public string BaseColumnName { get; set; }
        public string DataType { get; set; }
        public Unit Width { get; set; }

        internal object[] Save()
        {
            return new object[] { Type, header.Caption, header.Key, cellStyle.VerticalAlign,
                cellStyle.HorizontalAlign, Key, BaseColumnName, DataType, Width.ToString() };
        }

        internal static UltraGridColumn Load(object[] state)
        {
            UltraGridColumn col = new UltraGridColumn();
            col.Type = (ColumnType)state[0];
            col.header.Caption = (string)state[1];
            col.header.Key = (string)state[2];
            col.cellStyle.VerticalAlign = (VerticalAlign)state[3];
            col.cellStyle.HorizontalAlign = (HorizontalAlign)state[4];
            col.Key = (string)state[5];
            col.BaseColumnName = (string)state[6];
            col.DataType = (string)state[7];
            col.Width = Unit.Parse((string)state[8]);
            return col;
        }
    }

    public class UltraGridBand
    {
        private readonly List<UltraGridColumn> columns = new List<UltraGridColumn>();

        public List<UltraGridColumn> Columns { get { return columns; } }
    }

    public class UltraGridLayout
    {
        public AllowColumnMoving AllowColumnMovingDefault { get; set; }
    }

    public class LayoutEventArgs : EventArgs
    {
        private readonly UltraGridLayout layout;

        public LayoutEventArgs(UltraGridLayout layout) { this.layout = layout; }

        public UltraGridLayout Layout { get { return layout; } }
    }

    public delegate void InitializeLayoutEventHandler(object sender, LayoutEventArgs e);

    public class UltraWebGrid : WebControl, IPostBackEventHandler
    {
        /// <summary>
        /// The vendor grid's Bands is a collection that grows with the bound data, but this stub
        /// keeps a fixed array of one band.
        /// </summary>
        private readonly UltraGridBand[] bands = { new UltraGridBand() };
        private readonly UltraGridLayout layout = new UltraGridLayout();
        private DataTable rows;

        public UltraWebGrid() : base(HtmlTextWriterTag.Table) { }

        public event InitializeLayoutEventHandler InitializeLayout;

        public UltraGridBand[] Bands { get { return bands; } }

        public object DataSource { get; set; }

        private List<UltraGridColumn> Columns { get { return bands[0].Columns; } }

        public override void DataBind()
        {
            if (InitializeLayout != null)
                InitializeLayout(this, new LayoutEventArgs(layout));
            // This stub binds only the first table of a DataSet and throws on any other source,
            // unlike the vendor grid, which also accepts sources such as a DataTable.
            rows = ((DataSet)DataSource).Tables[0];
        }

        /// <summary>
        /// The argument is the index of the column that moves one place to the left.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            if (layout.AllowColumnMovingDefault != AllowColumnMoving.OnServer)
                return;
            int i = int.Parse(eventArgument);
            UltraGridColumn col = Columns[i];
            Columns.RemoveAt(i);
            Columns.Insert(i - 1, col);
        }

        protected override object SaveViewState()
        {
            return Columns.ConvertAll(c => (object)c.Save()).ToArray();
        }

        protected override void LoadViewState(object savedState)
        {
            Columns.Clear();
            foreach (object[] state in (object[])savedState)
                Columns.Add(UltraGridColumn.Load(state));
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            for (int i = 0; i < Columns.Count; i++)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Width, Columns[i].Width.ToString());
                writer.RenderBeginTag(HtmlTextWriterTag.Th);
                if (i > 0 && layout.AllowColumnMovingDefault == AllowColumnMoving.OnServer)
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Href,
                        Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString()));
                    writer.AddAttribute(HtmlTextWriterAttribute.Title, "Move left");
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.Write("&lt;");
                    writer.RenderEndTag();
                    writer.Write(" ");
                }
                writer.WriteEncodedText(Columns[i].Header.Caption);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            if (rows == null)
                return;
            foreach (DataRow row in rows.Rows)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                foreach (UltraGridColumn col in Columns)
                {
                    col.CellStyle.AddAttributesToRender(writer);
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);
                    string value = Convert.ToString(row[col.BaseColumnName]);
                    if (col.Type == ColumnType.CheckBox)
                    {
                        bool isTrue;
                        writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
                        if (bool.TryParse(value, out isTrue) && isTrue)
                            writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
                        writer.RenderBeginTag(HtmlTextWriterTag.Input);
                        writer.RenderEndTag();
                    }
                    else
                        writer.WriteEncodedText(value);
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }
    }
}
