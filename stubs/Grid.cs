// Stand-in for DevExpress's ASPxGridView (DevExpress.Web, DevExpress.Web.Data): lists the rows of
// its data source, lets a row be focused or selected, and adds or edits a row through an edit form
// that raises InitNewRow/RowInserting/StartRowEditing/RowUpdating before the data source's own
// insert or update command runs. Written from this site's callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DevExpress.Web.Data;

namespace DevExpress.Web.Data
{
    public class ASPxDataInitNewRowEventArgs : EventArgs
    {
        public ASPxDataInitNewRowEventArgs(OrderedDictionary newValues) { NewValues = newValues; }
        public OrderedDictionary NewValues { get; private set; }
    }
    public class ASPxDataInsertingEventArgs : CancelEventArgs
    {
        public ASPxDataInsertingEventArgs(OrderedDictionary newValues) { NewValues = newValues; }
        public OrderedDictionary NewValues { get; private set; }
    }
    public class ASPxDataUpdatingEventArgs : CancelEventArgs
    {
        public ASPxDataUpdatingEventArgs(OrderedDictionary keys, OrderedDictionary oldValues, OrderedDictionary newValues) { Keys = keys; OldValues = oldValues; NewValues = newValues; }
        public OrderedDictionary Keys { get; private set; }
        public OrderedDictionary OldValues { get; private set; }
        public OrderedDictionary NewValues { get; private set; }
    }
    public class ASPxStartRowEditingEventArgs : CancelEventArgs
    {
        public ASPxStartRowEditingEventArgs(object key) { EditingKeyValue = key; }
        public object EditingKeyValue { get; private set; }
    }
    public delegate void ASPxDataInitNewRowEventHandler(object sender, ASPxDataInitNewRowEventArgs e);
    public delegate void ASPxDataInsertingEventHandler(object sender, ASPxDataInsertingEventArgs e);
    public delegate void ASPxDataUpdatingEventHandler(object sender, ASPxDataUpdatingEventArgs e);
    public delegate void ASPxStartRowEditingEventHandler(object sender, ASPxStartRowEditingEventArgs e);
}

namespace DevExpress.Web
{
    public enum GridViewToolbarCommand { Custom, New, Edit, Refresh, Delete, ExportToXlsx }
    public enum UnboundColumnType { Bound, String, Integer, Decimal, DateTime, Boolean, Object }

    public class GridViewToolbarItem
    {
        AppearanceStyle itemStyle;
        public GridViewToolbarItem() { Visible = true; }
        public string Name { get; set; }
        public string Text { get; set; }
        public GridViewToolbarCommand Command { get; set; }
        public bool Visible { get; set; }
        public AppearanceStyle ItemStyle { get { return itemStyle ?? (itemStyle = new AppearanceStyle()); } }
    }

    public class GridViewToolbarItemCollection : List<GridViewToolbarItem>
    {
        public GridViewToolbarItem FindByName(string name) { return this.FirstOrDefault(i => i.Name == name); }
    }

    [ParseChildren(true)]
    public class GridViewToolbar
    {
        readonly GridViewToolbarItemCollection items = new GridViewToolbarItemCollection();
        public string Name { get; set; }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewToolbarItemCollection Items { get { return items; } }
    }

    public class GridViewToolbarCollection : List<GridViewToolbar>
    {
        public GridViewToolbar FindByName(string name) { return this.FirstOrDefault(t => t.Name == name); }
    }

    public class ComboBoxProperties
    {
        public string DataSourceID { get; set; }
        public string ValueField { get; set; }
        public string TextField { get; set; }
    }

    public class EditFormSettings
    {
        public EditFormSettings() { Visible = true; }
        public bool Visible { get; set; }
    }

    /// <summary>A grid column; the derived kinds only choose the editor and how a posted value is read.</summary>
    public class GridViewColumn
    {
        readonly EditFormSettings editFormSettings = new EditFormSettings();
        public GridViewColumn() { Visible = true; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public bool ReadOnly { get; set; }
        public EditFormSettings EditFormSettings { get { return editFormSettings; } }
        internal virtual string Key { get { return Name; } }
    }
    public class GridViewDataColumn : GridViewColumn
    {
        public string FieldName { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        internal override string Key { get { return FieldName ?? Name; } }
        internal virtual string InputType { get { return "text"; } }
        internal virtual string Format(object v) { return v == null || v == DBNull.Value ? "" : Convert.ToString(v, CultureInfo.InvariantCulture); }
        internal virtual object Parse(string s) { return string.IsNullOrEmpty(s) ? null : s; }
    }
    public class GridViewDataTextColumn : GridViewDataColumn { }
    public class GridViewDataMemoColumn : GridViewDataColumn { }
    public class GridViewDataSpinEditColumn : GridViewDataColumn
    {
        internal override string InputType { get { return "number\" step=\"any"; } }
        internal override object Parse(string s) { return string.IsNullOrEmpty(s) ? null : (object)decimal.Parse(s, CultureInfo.InvariantCulture); }
    }
    public class GridViewDataDateColumn : GridViewDataColumn
    {
        internal override string InputType { get { return "date"; } }
        internal override string Format(object v) { return v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : base.Format(v); }
        internal override object Parse(string s) { return string.IsNullOrEmpty(s) ? null : (object)DateTime.Parse(s, CultureInfo.InvariantCulture); }
    }
    public class GridViewDataTimeEditColumn : GridViewDataColumn
    {
        internal override string InputType { get { return "time"; } }
        internal override string Format(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToString("HH:mm");
            if (v is TimeSpan) return ((TimeSpan)v).ToString(@"hh\:mm");
            return base.Format(v);
        }
    }
    public class GridViewDataCheckColumn : GridViewDataColumn
    {
        internal override string InputType { get { return "checkbox"; } }
        internal override string Format(object v) { return v == null || v == DBNull.Value ? "" : (Convert.ToBoolean(v) ? "true" : "false"); }
        internal override object Parse(string s) { return s == "true" || s == "on"; }
    }
    public class GridViewDataComboBoxColumn : GridViewDataColumn
    {
        readonly ComboBoxProperties properties = new ComboBoxProperties();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ComboBoxProperties PropertiesComboBox { get { return properties; } }
    }
    public class GridViewCommandColumn : GridViewColumn
    {
        public bool ShowSelectCheckbox { get; set; }
    }

    public class GridViewColumnCollection : List<GridViewColumn>
    {
        public GridViewColumn this[string name] { get { return this.FirstOrDefault(c => c.Name == name || c.Key == name); } }
    }

    public class GridViewClientSideEvents
    {
        public string ToolbarItemClick { get; set; }
        public string FocusedRowChanged { get; set; }
    }

    public class GridViewStyles
    {
        public AppearanceStyle Header { get; } = new AppearanceStyle();
        public AppearanceStyle PagerBottomPanel { get; } = new AppearanceStyle();
        public AppearanceStyle FocusedRow { get; } = new AppearanceStyle();
        public AppearanceStyle GroupRow { get; } = new AppearanceStyle();
    }
    public class GridViewPagerStyles
    {
        public AppearanceStyle Pager { get; } = new AppearanceStyle();
        public AppearanceStyle PageNumber { get; } = new AppearanceStyle();
        public AppearanceStyle CurrentPageNumber { get; } = new AppearanceStyle();
    }
    public class GridViewEditFormPopupStyles
    {
        public AppearanceStyle Header { get; } = new AppearanceStyle();
    }
    public class GridViewPopupStyles
    {
        public GridViewEditFormPopupStyles EditForm { get; } = new GridViewEditFormPopupStyles();
    }

    /// <summary>The editor of one column in the edit form, as CellEditorInitialize sees it.</summary>
    public class ASPxEditBase
    {
        public object Value { get; set; }
        public bool ReadOnly { get; set; }
        internal string ClientInit;
        /// <summary>
        /// Only an Init handler is kept, and ClientInit is never written into the page, so no
        /// client handler set here runs. DevExpress attaches whatever client event is named.
        /// </summary>
        public void SetClientSideEventHandler(string eventName, string handler) { if (eventName == "Init") ClientInit = handler; }
    }

    public class ASPxGridViewEditorEventArgs : EventArgs
    {
        public ASPxGridViewEditorEventArgs(GridViewDataColumn column, object keyValue, ASPxEditBase editor) { Column = column; KeyValue = keyValue; Editor = editor; Value = editor.Value; }
        public GridViewDataColumn Column { get; private set; }
        public object KeyValue { get; private set; }
        public ASPxEditBase Editor { get; private set; }
        public object Value { get; private set; }
    }
    public class ASPxGridViewColumnDataEventArgs : EventArgs
    {
        public ASPxGridViewColumnDataEventArgs(GridViewDataColumn column, object value, bool isGetData) { Column = column; Value = value; IsGetData = isGetData; }
        public GridViewDataColumn Column { get; private set; }
        public bool IsGetData { get; private set; }
        public object Value { get; set; }
    }
    public class ASPxParseValueEventArgs : EventArgs
    {
        public ASPxParseValueEventArgs(string fieldName, object value) { FieldName = fieldName; Value = value; }
        public string FieldName { get; private set; }
        public object Value { get; set; }
    }
    public delegate void ASPxGridViewEditorEventHandler(object sender, ASPxGridViewEditorEventArgs e);
    public delegate void ASPxGridViewColumnDataEventHandler(object sender, ASPxGridViewColumnDataEventArgs e);
    public delegate void ASPxParseValueEventHandler(object sender, ASPxParseValueEventArgs e);

    [ParseChildren(true), PersistChildren(false)]
    public class ASPxGridView : WebControl, IPostBackEventHandler, IPostBackDataHandler, INamingContainer
    {
        readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        readonly GridViewToolbarCollection toolbars = new GridViewToolbarCollection();
        readonly GridViewClientSideEvents clientSideEvents = new GridViewClientSideEvents();
        List<IDictionary> rows;
        object dataSource;
        NameValueCollection posted;

        public string DataSourceID { get; set; }
        public string KeyFieldName { get; set; }
        public string ClientInstanceName { get; set; }
        public GridViewStyles Styles { get; } = new GridViewStyles();
        /// <summary>
        /// Only stored: this stub renders no pager.
        /// </summary>
        public GridViewPagerStyles StylesPager { get; } = new GridViewPagerStyles();
        public GridViewPopupStyles StylesPopup { get; } = new GridViewPopupStyles();
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewColumnCollection Columns { get { return columns; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewToolbarCollection Toolbars { get { return toolbars; } }
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridViewClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
        public object DataSource { get { return dataSource; } set { dataSource = value; rows = null; } }

        public event ASPxDataInitNewRowEventHandler InitNewRow;
        public event ASPxDataInsertingEventHandler RowInserting;
        public event ASPxDataUpdatingEventHandler RowUpdating;
        public event ASPxStartRowEditingEventHandler StartRowEditing;
        public event ASPxGridViewEditorEventHandler CellEditorInitialize;
        public event ASPxGridViewColumnDataEventHandler CustomUnboundColumnData;
        public event ASPxParseValueEventHandler ParseValue;

        /// <summary>"" lists, "new" adds, anything else is the key of the row being edited.</summary>
        string EditMode { get { return (string)ViewState["mode"] ?? ""; } set { ViewState["mode"] = value; } }
        Hashtable InitValues { get { return (Hashtable)ViewState["init"] ?? new Hashtable(); } set { ViewState["init"] = value; } }
        public int FocusedRowIndex { get { return (int?)ViewState["focus"] ?? -1; } set { ViewState["focus"] = value; } }

        /// <summary>
        /// Only drops the cached rows so they are read again on next use. Unlike Control.DataBind,
        /// it raises no DataBinding event.
        /// </summary>
        public override void DataBind() { rows = null; }

        IEnumerable<GridViewDataColumn> DataColumns { get { return columns.OfType<GridViewDataColumn>(); } }

        List<IDictionary> Rows
        {
            get
            {
                if (rows != null) return rows;
                rows = new List<IDictionary>();
                IEnumerable data = dataSource as IEnumerable;
                // Only a SqlDataSource is read for rows. DevExpress binds any data source control,
                // and here insert, update and delete already go through IDataSource.
                var source = string.IsNullOrEmpty(DataSourceID) ? null : NamingContainer.FindControl(DataSourceID) as SqlDataSource;
                if (data == null && source != null) data = source.Select(DataSourceSelectArguments.Empty);
                if (data == null) return rows;
                foreach (object item in data)
                {
                    var row = new Hashtable(StringComparer.OrdinalIgnoreCase);
                    foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(item)) row[p.Name] = p.GetValue(item);
                    foreach (GridViewDataColumn c in DataColumns.Where(c => c.UnboundType != UnboundColumnType.Bound))
                    {
                        var args = new ASPxGridViewColumnDataEventArgs(c, row[c.FieldName], true);
                        if (CustomUnboundColumnData != null) CustomUnboundColumnData(this, args);
                        row[c.FieldName] = args.Value;
                    }
                    rows.Add(row);
                }
                return rows;
            }
        }

        IDictionary RowByKey(string key) { return Rows.FirstOrDefault(r => Convert.ToString(r[KeyFieldName], CultureInfo.InvariantCulture) == key); }

        /// <summary>The value of one field (or the values of several) of the row at the given index; null past the rows.</summary>
        public object GetRowValues(int visibleIndex, params string[] fieldNames)
        {
            IDictionary row = Rows.ElementAtOrDefault(visibleIndex);
            if (row == null) return null;
            return fieldNames.Length == 1 ? row[fieldNames[0]] : fieldNames.Select(f => row[f]).ToArray();
        }

        /// <summary>The values of the given fields for each row whose selection box was ticked.</summary>
        public List<object> GetSelectedFieldValues(params string[] fieldNames)
        {
            var result = new List<object>();
            // Selection comes only from the checkboxes posted with this request. DevExpress keeps
            // the selection in its state across postbacks and pages.
            string selected = posted == null ? null : posted[UniqueID + "$sel"];
            if (string.IsNullOrEmpty(selected)) return result;
            foreach (string i in selected.Split(','))
                if (Rows.ElementAtOrDefault(int.Parse(i)) != null) result.Add(GetRowValues(int.Parse(i), fieldNames));
            return result;
        }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            posted = postCollection;
            int focus;
            if (int.TryParse(postCollection[UniqueID + "$focus"], out focus)) FocusedRowIndex = focus;
            return false;
        }
        public void RaisePostDataChangedEvent() { }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (eventArgument == "new")
            {
                var values = new OrderedDictionary();
                if (InitNewRow != null) InitNewRow(this, new ASPxDataInitNewRowEventArgs(values));
                var kept = new Hashtable();
                foreach (DictionaryEntry v in values) kept[v.Key] = v.Value;
                InitValues = kept;
                EditMode = "new";
            }
            else if (eventArgument.StartsWith("edit:"))
            {
                string key = eventArgument.Substring(5);
                var args = new ASPxStartRowEditingEventArgs(key);
                if (StartRowEditing != null) StartRowEditing(this, args);
                if (!args.Cancel && RowByKey(key) != null) EditMode = key;
            }
            else if (eventArgument.StartsWith("delete:"))
            {
                IDictionary row = RowByKey(eventArgument.Substring(7));
                // The row is deleted at once. DevExpress raises RowDeleting first so a handler can
                // cancel, and this stub has no such event.
                if (row != null) ((IDataSource)NamingContainer.FindControl(DataSourceID)).GetView("").Delete(new OrderedDictionary { { KeyFieldName, row[KeyFieldName] } }, null, (n, ex) => ex == null);
                DataBind();
            }
            else if (eventArgument == "save") Save();
            else if (eventArgument == "cancel") EditMode = "";
            else DataBind();
        }

        OrderedDictionary PostedValues()
        {
            var values = new OrderedDictionary();
            foreach (GridViewDataColumn c in DataColumns.Where(c => c.EditFormSettings.Visible && !c.ReadOnly && c.FieldName != KeyFieldName))
            {
                string name = UniqueID + "$edit$" + c.FieldName;
                object value = c.Parse(posted[name]);
                var args = new ASPxParseValueEventArgs(c.FieldName, value);
                if (ParseValue != null) ParseValue(this, args);
                values[c.FieldName] = args.Value;
            }
            return values;
        }

        void Save()
        {
            if (posted == null) return;
            DataSourceView view = ((IDataSource)NamingContainer.FindControl(DataSourceID)).GetView("");
            bool done = false;
            if (EditMode == "new")
            {
                var values = new OrderedDictionary();
                foreach (DictionaryEntry v in InitValues) values[v.Key] = v.Value;
                foreach (DictionaryEntry v in PostedValues()) values[v.Key] = v.Value;
                var args = new ASPxDataInsertingEventArgs(values);
                if (RowInserting != null) RowInserting(this, args);
                if (!args.Cancel) { view.Insert(values, (n, ex) => { done = ex == null; return ex == null; }); }
            }
            else if (EditMode != "")
            {
                IDictionary row = RowByKey(EditMode);
                if (row == null) { EditMode = ""; return; }
                var keys = new OrderedDictionary { { KeyFieldName, row[KeyFieldName] } };
                var oldValues = new OrderedDictionary();
                foreach (GridViewDataColumn c in DataColumns.Where(c => c.FieldName != KeyFieldName)) oldValues[c.FieldName] = row[c.FieldName];
                var args = new ASPxDataUpdatingEventArgs(keys, oldValues, PostedValues());
                if (RowUpdating != null) RowUpdating(this, args);
                if (!args.Cancel) view.Update(keys, args.NewValues, oldValues, (n, ex) => { done = ex == null; return ex == null; });
            }
            if (done) { EditMode = ""; InitValues = null; }
            DataBind();
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string events = "{" + (ClientSideEvents.ToolbarItemClick != null ? "ToolbarItemClick:" + ClientSideEvents.ToolbarItemClick + "," : "")
                + (ClientSideEvents.FocusedRowChanged != null ? "FocusedRowChanged:" + ClientSideEvents.FocusedRowChanged : "") + "}";
            ClientScript.Register(this, "dx.grid(" + ClientScript.Js(ClientID) + "," + ClientScript.Js(UniqueID) + "," + ClientScript.Js(ClientInstanceName ?? ID) + "," + events + ");");
        }

        static string Enc(string s) { return HttpUtility.HtmlEncode(s ?? ""); }

        string Display(GridViewDataColumn c, object value)
        {
            var combo = c as GridViewDataComboBoxColumn;
            if (combo != null && value != null && combo.PropertiesComboBox.DataSourceID != null)
                foreach (var item in ComboItems(combo)) if (item.Key == c.Format(value)) return item.Value;
            if (c is GridViewDataCheckColumn) return value is bool && (bool)value ? "&#10004;" : "";
            // Dates show in a fixed dd/MM/yyyy form. DevExpress formats them with the current
            // culture unless a display format is set.
            if (value is DateTime && !(c is GridViewDataTimeEditColumn)) return Enc(((DateTime)value).ToString(c is GridViewDataDateColumn ? "dd/MM/yyyy" : "dd/MM/yyyy HH:mm"));
            return Enc(c.Format(value));
        }

        List<KeyValuePair<string, string>> ComboItems(GridViewDataComboBoxColumn c)
        {
            var items = new List<KeyValuePair<string, string>>();
            // Only a SqlDataSource whose Select returns a DataView supplies items. DevExpress
            // combo columns bind any data source.
            var source = NamingContainer.FindControl(c.PropertiesComboBox.DataSourceID) as SqlDataSource;
            if (source == null) return items;
            foreach (DataRowView r in (DataView)source.Select(DataSourceSelectArguments.Empty))
                items.Add(new KeyValuePair<string, string>(c.Format(r[c.PropertiesComboBox.ValueField]), Convert.ToString(r[c.PropertiesComboBox.TextField])));
            return items;
        }

        string PostBack(string arg) { return Page.ClientScript.GetPostBackEventReference(this, arg); }

        protected override void Render(HtmlTextWriter w)
        {
            string name = ClientInstanceName ?? ID;
            w.Write("<div class=\"dxgv\" id=\"" + ClientID + "_wrap\">");
            foreach (GridViewToolbar toolbar in Toolbars)
            {
                w.Write("<div class=\"dxgv-toolbar\">");
                foreach (GridViewToolbarItem item in toolbar.Items.Where(i => i.Visible))
                    w.Write("<button type=\"button\" class=\"btn btn-sm\" name=\"" + Enc(item.Name) + "\" style=\"" + item.ItemStyle.Css() + "\" onclick=\"" + Enc("window['" + name + "'].toolbar('" + item.Name + "','" + item.Command + "')") + "\">" + Enc(item.Text ?? item.Name) + "</button> ");
                w.Write("</div>");
            }
            if (EditMode != "") RenderEditForm(w);

            w.Write("<input type=\"hidden\" id=\"" + ClientID + "_focus\" name=\"" + UniqueID + "$focus\" value=\"" + (FocusedRowIndex >= 0 ? FocusedRowIndex.ToString() : "") + "\" />");
            w.Write("<table id=\"" + ClientID + "\" class=\"table table-sm dxgvTable\"><thead><tr style=\"" + Styles.Header.Css() + "\">");
            bool select = columns.OfType<GridViewCommandColumn>().Any(c => c.ShowSelectCheckbox);
            if (select) w.Write("<th></th>");
            foreach (GridViewDataColumn c in DataColumns.Where(c => c.Visible)) w.Write("<th>" + Enc(c.Caption ?? c.FieldName) + "</th>");
            w.Write("</tr></thead><tbody>");
            // Every row is written out. DevExpress shows rows a page at a time, ten by default, so
            // visible indexes here run over the whole data rather than one page.
            for (int i = 0; i < Rows.Count; i++)
            {
                IDictionary row = Rows[i];
                bool focused = i == FocusedRowIndex;
                string values = string.Join("&", DataColumns.Select(c => HttpUtility.UrlEncode(c.FieldName) + "=" + HttpUtility.UrlEncode(c.Format(row[c.FieldName]))).ToArray());
                w.Write("<tr data-index=\"" + i + "\" data-key=\"" + Enc(Convert.ToString(row[KeyFieldName ?? ""], CultureInfo.InvariantCulture)) + "\" data-values=\"" + Enc(values) + "\" class=\"" + (focused ? "dxgvFocusedRow" : "dxgvDataRow") + "\" onclick=\"window['" + name + "'].SetFocusedRowIndex(" + i + ")\">");
                if (select) w.Write("<td><input type=\"checkbox\" name=\"" + UniqueID + "$sel\" value=\"" + i + "\" /></td>");
                foreach (GridViewDataColumn c in DataColumns.Where(c => c.Visible)) w.Write("<td>" + Display(c, row[c.FieldName]) + "</td>");
                w.Write("</tr>");
            }
            w.Write("</tbody></table><style>#" + ClientID + " tr.dxgvFocusedRow{" + Styles.FocusedRow.Css() + "}</style></div>");
        }

        void RenderEditForm(HtmlTextWriter w)
        {
            IDictionary row = EditMode == "new" ? InitValues : RowByKey(EditMode);
            if (row == null) return;
            w.Write("<div class=\"dxgv-editform card\" style=\"margin:.5em 0\"><div class=\"card-header\" style=\"" + StylesPopup.EditForm.Header.Css() + "\">" + (EditMode == "new" ? "Nuevo" : "Editar") + "</div><div class=\"card-body\"><table>");
            foreach (GridViewDataColumn c in DataColumns.Where(c => c.EditFormSettings.Visible && c.FieldName != KeyFieldName))
            {
                var editor = new ASPxEditBase { Value = row[c.FieldName], ReadOnly = c.ReadOnly };
                if (CellEditorInitialize != null) CellEditorInitialize(this, new ASPxGridViewEditorEventArgs(c, EditMode == "new" ? null : EditMode, editor));
                string field = UniqueID + "$edit$" + c.FieldName, value = c.Format(editor.Value);
                string ro = editor.ReadOnly ? " readonly=\"readonly\"" : "";
                w.Write("<tr><td><label>" + Enc(c.Caption ?? c.FieldName) + "</label></td><td>");
                var combo = c as GridViewDataComboBoxColumn;
                if (combo != null)
                {
                    w.Write("<select class=\"form-control\" name=\"" + field + "\"" + (editor.ReadOnly ? " disabled=\"disabled\"" : "") + "><option value=\"\"></option>");
                    foreach (var item in ComboItems(combo))
                        w.Write("<option value=\"" + Enc(item.Key) + "\"" + (item.Key == value ? " selected=\"selected\"" : "") + ">" + Enc(item.Value) + "</option>");
                    w.Write("</select>");
                    if (editor.ReadOnly) w.Write("<input type=\"hidden\" name=\"" + field + "\" value=\"" + Enc(value) + "\" />");
                }
                else if (c is GridViewDataCheckColumn)
                    w.Write("<input type=\"checkbox\" name=\"" + field + "\" value=\"true\"" + (value == "true" ? " checked=\"checked\"" : "") + (editor.ReadOnly ? " onclick=\"return false\"" : "") + " />");
                else if (c is GridViewDataMemoColumn)
                    w.Write("<textarea class=\"form-control\" name=\"" + field + "\"" + ro + ">" + Enc(value) + "</textarea>");
                else
                    w.Write("<input class=\"form-control\" type=\"" + c.InputType + "\" name=\"" + field + "\" value=\"" + Enc(value) + "\"" + ro + " />");
                w.Write("</td></tr>");
            }
            w.Write("</table><button type=\"button\" class=\"btn btn-primary\" name=\"" + UniqueID + "$save\" onclick=\"" + Enc(PostBack("save")) + "\">Guardar</button> ");
            w.Write("<button type=\"button\" class=\"btn btn-cancelar\" onclick=\"" + Enc(PostBack("cancel")) + "\">Cancelar</button></div></div>");
        }
    }
}
