// Stand-in for the DevExpress ASP.NET web controls (DevExpress.Web): a small working replacement
// written from this site's callers. Controls render plain HTML; the client API (Set/Get, Show/Hide,
// PerformCallback, GetRowKey, ...) is the few lines of script in ClientScript below.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    internal static class ClientScript
    {
        const string Script = @"var dx={
hidden:function(id,name){var f=document.getElementById(id);function rd(){var o={};if(f.value)f.value.split('&').forEach(function(p){var kv=p.split('=');o[decodeURIComponent(kv[0])]=decodeURIComponent(kv[1]||'');});return o;}
 function wr(o){var a=[];for(var k in o)a.push(encodeURIComponent(k)+'='+encodeURIComponent(o[k]));f.value=a.join('&');}
 window[name]={Set:function(k,v){var o=rd();o[k]=v;wr(o);},Get:function(k){return rd()[k];},Contains:function(k){return k in rd();}};},
popup:function(id,name){var d=document.getElementById(id),s=document.getElementById(id+'_open');
 window[name]={Show:function(){d.style.display='block';s.value='1';},Hide:function(){d.style.display='none';s.value='';},IsVisible:function(){return s.value=='1';}};},
callback:function(id,uid,name){window[name]={PerformCallback:function(p){var f=document.forms[0],d=[],x=new XMLHttpRequest();
 for(var i=0;i<f.elements.length;i++){var e=f.elements[i];if(!e.name||e.disabled||e.type=='file'||e.type=='submit'||e.type=='button'||((e.type=='checkbox'||e.type=='radio')&&!e.checked))continue;
  if(e.name!='__EVENTTARGET'&&e.name!='__EVENTARGUMENT')d.push(encodeURIComponent(e.name)+'='+encodeURIComponent(e.value));}
 d.push('__CALLBACKID='+encodeURIComponent(uid),'__CALLBACKPARAM='+encodeURIComponent(p==null?'':String(p)));
 x.open('POST',f.action);x.setRequestHeader('Content-Type','application/x-www-form-urlencoded');
 x.onload=function(){var r=x.responseText,n=r.indexOf('|');if(x.status==200&&r.charAt(0)!='e')document.getElementById(id).innerHTML=r.substring(n+1+parseInt(r.substring(0,n)));};x.send(d.join('&'));}};},
grid:function(id,uid,name,events){var t=document.getElementById(id),f=document.getElementById(id+'_focus');
 var g={GetFocusedRowIndex:function(){return f.value===''?-1:parseInt(f.value);},
 GetRowKey:function(i){var r=t.querySelector('tr[data-index=""'+i+'""]');return r?r.getAttribute('data-key'):null;},
 GetRowValues:function(i,fields,cb){var r=t.querySelector('tr[data-index=""'+i+'""]'),o={};if(!r)return;r.getAttribute('data-values').split('&').forEach(function(p){var kv=p.split('=');o[decodeURIComponent(kv[0])]=decodeURIComponent((kv[1]||'').replace(/\+/g,' '));});cb(fields.split(';').map(function(f){return o[f];}));},
 SetFocusedRowIndex:function(i){var r=t.querySelectorAll('tr[data-index]');for(var j=0;j<r.length;j++)r[j].className=(r[j].getAttribute('data-index')==i?'dxgvFocusedRow':'dxgvDataRow');f.value=i;if(events.FocusedRowChanged)events.FocusedRowChanged(g,{});},
 AddNewRow:function(){__doPostBack(uid,'new');},StartEditRow:function(i){__doPostBack(uid,'edit:'+g.GetRowKey(i));},
 DeleteRow:function(i){if(i>=0)__doPostBack(uid,'delete:'+g.GetRowKey(i));},
 Refresh:function(){__doPostBack(uid,'refresh');},PerformCallback:function(p){__doPostBack(uid,'refresh');},
 toolbar:function(name,cmd){if(cmd=='New')return g.AddNewRow();if(cmd=='Edit'){if(g.GetFocusedRowIndex()>=0)g.StartEditRow(g.GetFocusedRowIndex());return;}
  if(cmd=='Refresh')return g.Refresh();if(events.ToolbarItemClick)events.ToolbarItemClick(g,{item:{name:name}});}};
 window[name]=g;}};";

        internal static void Register(Control c, string init)
        {
            c.Page.ClientScript.RegisterClientScriptBlock(typeof(ClientScript), "dx", Script, true);
            c.Page.ClientScript.GetPostBackEventReference(c, "");
            c.Page.ClientScript.RegisterStartupScript(typeof(ClientScript), c.ClientID, init, true);
        }

        internal static string Js(string s) { return HttpUtility.JavaScriptStringEncode(s ?? "", true); }
    }

    /// <summary>Border colour reached as control.Border.BorderColor.</summary>
    public class BorderWrapper
    {
        readonly Style owner;
        internal BorderWrapper(Style owner) { this.owner = owner; }
        public Color BorderColor { get { return owner.BorderColor; } set { owner.BorderColor = value; } }
    }

    public class AppearanceStyle : Style
    {
        BorderWrapper border;
        AppearanceStyle hover;
        public BorderWrapper Border { get { return border ?? (border = new BorderWrapper(this)); } }
        public AppearanceStyle HoverStyle { get { return hover ?? (hover = new AppearanceStyle()); } }
        internal string Css() { return CssOf(this); }
        internal static string CssOf(Style s)
        {
            string css = "";
            if (!s.BackColor.IsEmpty) css += "background-color:" + ColorTranslator.ToHtml(s.BackColor) + ";";
            if (!s.ForeColor.IsEmpty) css += "color:" + ColorTranslator.ToHtml(s.ForeColor) + ";";
            if (!s.BorderColor.IsEmpty) css += "border:1px solid " + ColorTranslator.ToHtml(s.BorderColor) + ";";
            return css;
        }
    }

    public class ASPxLoadingPanel : WebControl
    {
        public string ClientInstanceName { get; set; }
        protected override void Render(HtmlTextWriter writer) { }
    }

    public class ASPxButton : Button
    {
        BorderWrapper border;
        public BorderWrapper Border { get { return border ?? (border = new BorderWrapper(ControlStyle)); } }
        public string ClientInstanceName { get; set; }
    }

    /// <summary>Key/value store that travels with the form as one hidden input.</summary>
    public class ASPxHiddenField : Control, IPostBackDataHandler
    {
        Dictionary<string, object> values = new Dictionary<string, object>();
        public string ClientInstanceName { get; set; }
        public object this[string key] { get { return Get(key); } set { Set(key, value); } }
        public void Set(string key, object value) { values[key] = value; }
        public object Get(string key) { object v; return values.TryGetValue(key, out v) ? v : null; }

        string Serialize()
        {
            var parts = new List<string>();
            foreach (var kv in values) parts.Add(HttpUtility.UrlEncode(kv.Key) + "=" + HttpUtility.UrlEncode(Convert.ToString(kv.Value)));
            return string.Join("&", parts.ToArray());
        }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            values.Clear();
            NameValueCollection parsed = HttpUtility.ParseQueryString(posted);
            foreach (string key in parsed.AllKeys) if (key != null) values[key] = parsed[key];
            return false;
        }
        public void RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
            ClientScript.Register(this, "dx.hidden(" + ClientScript.Js(ClientID) + "," + ClientScript.Js(ClientInstanceName ?? ID) + ");");
        }
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "\" name=\"" + UniqueID + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Serialize()) + "\" />");
        }
    }

    /// <summary>A hidden panel with a header; Show() opens it and it stays open across postbacks.</summary>
    [ParseChildren(false), PersistChildren(true)]
    public class ASPxPopupControl : WebControl, IPostBackDataHandler
    {
        AppearanceStyle headerStyle;
        public string ClientInstanceName { get; set; }
        public string HeaderText { get; set; }
        public bool ShowOnPageLoad { get; set; }
        public AppearanceStyle HeaderStyle { get { return headerStyle ?? (headerStyle = new AppearanceStyle()); } }

        /// <summary>The header's colours are kept in view state with the popup's own.</summary>
        protected override void TrackViewState() { base.TrackViewState(); ((IStateManager)HeaderStyle).TrackViewState(); }
        protected override object SaveViewState() { return new Pair(base.SaveViewState(), ((IStateManager)HeaderStyle).SaveViewState()); }
        protected override void LoadViewState(object savedState)
        {
            var state = (Pair)savedState;
            base.LoadViewState(state.First);
            ((IStateManager)HeaderStyle).LoadViewState(state.Second);
        }

        /// <summary>An open popup stays open when the postback came from inside it (a grid command), as a callback would leave it.</summary>
        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string target = postCollection["__EVENTTARGET"];
            Control source = string.IsNullOrEmpty(target) ? null : Page.FindControl(target);
            bool fromInside = false;
            for (Control c = source; c != null; c = c.Parent) fromInside |= c == this;
            ShowOnPageLoad = postCollection[UniqueID + "$open"] == "1" && fromInside;
            return false;
        }
        public void RaisePostDataChangedEvent() { }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Page.RegisterRequiresPostBack(this);
            ClientScript.Register(this, "dx.popup(" + ClientScript.Js(ClientID) + "," + ClientScript.Js(ClientInstanceName ?? ID) + ");");
        }
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" id=\"" + ClientID + "_open\" name=\"" + UniqueID + "$open\" value=\"" + (ShowOnPageLoad ? "1" : "") + "\" />");
            writer.Write("<div id=\"" + ClientID + "\" class=\"dxpc\" style=\"display:" + (ShowOnPageLoad ? "block" : "none") + ";position:fixed;top:15%;left:25%;width:50%;z-index:1000;background:#fff;border:1px solid #888;padding:0 0 1em 0;" + AppearanceStyle.CssOf(ControlStyle) + "\">");
            writer.Write("<div class=\"dxpc-header\" style=\"padding:.5em;" + HeaderStyle.Css() + "\">" + HttpUtility.HtmlEncode(HeaderText) + "</div><div class=\"dxpc-content\" style=\"padding:.5em\">");
            RenderChildren(writer);
            writer.Write("</div></div>");
        }
    }

    public class CallbackEventArgsBase : EventArgs
    {
        public CallbackEventArgsBase(string parameter) { Parameter = parameter; }
        public string Parameter { get; private set; }
    }
    public delegate void CallbackEventHandlerBase(object sender, CallbackEventArgsBase e);

    /// <summary>A panel whose PerformCallback(p) sends the form in the background (an ASP.NET client callback): Callback runs
    /// and only the panel's content is drawn again. No view state is saved, so each callback starts from the last full postback.</summary>
    public class ASPxCallbackPanel : Panel, ICallbackEventHandler
    {
        public string ClientInstanceName { get; set; }
        public event CallbackEventHandlerBase Callback;
        public void RaiseCallbackEvent(string eventArgument)
        {
            if (Callback != null) Callback(this, new CallbackEventArgsBase(eventArgument));
        }
        public string GetCallbackResult()
        {
            var writer = new System.IO.StringWriter();
            RenderChildren(new HtmlTextWriter(writer));
            return writer.ToString();
        }
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            ClientScript.Register(this, "dx.callback(" + ClientScript.Js(ClientID) + "," + ClientScript.Js(UniqueID) + "," + ClientScript.Js(ClientInstanceName ?? ID) + ");");
        }
    }

    public class ListEditItem
    {
        internal ListEditItem(ListItem item) { Text = item.Text; Value = item.Value; }
        public string Text { get; private set; }
        public object Value { get; private set; }
        public override string ToString() { return Text; }
    }

    public class ListBoxItemTextCellPreparedEventArgs : EventArgs
    {
        public ListBoxItemTextCellPreparedEventArgs(ListEditItem item, TableCell cell) { Item = item; TextCell = cell; }
        public ListEditItem Item { get; private set; }
        public TableCell TextCell { get; private set; }
    }
    public delegate void ListBoxItemTextCellPreparedEventHandler(object sender, ListBoxItemTextCellPreparedEventArgs e);

    /// <summary>A drop-down list with the combo box's ValueField/TextField/Value/Text names.</summary>
    public class ASPxComboBox : DropDownList
    {
        public string ClientInstanceName { get; set; }
        public string ValueField { get { return DataValueField; } set { DataValueField = value; } }
        public string TextField { get { return DataTextField; } set { DataTextField = value; } }
        public event ListBoxItemTextCellPreparedEventHandler ItemTextCellPrepared;
        public event EventHandler ValueChanged { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }

        /// <summary>A new selection changes the combo's text too (Mono's list controls never raise TextChanged).</summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnTextChanged(e);
        }

        /// <summary>A value or text given before the items are bound is kept and chosen once they are.</summary>
        object pendingValue;
        string pendingText;

        public object Value
        {
            get { return SelectedItem == null ? null : SelectedItem.Value; }
            set { ListItem item = Items.FindByValue(Convert.ToString(value)); pendingValue = item == null ? value : null; if (item != null) { ClearSelection(); item.Selected = true; } }
        }

        public override string Text
        {
            get { return SelectedItem == null ? "" : SelectedItem.Text; }
            set { ListItem item = Items.FindByText(value ?? ""); pendingText = item == null ? value : null; if (item != null) { ClearSelection(); item.Selected = true; } }
        }

        protected override void OnDataBound(EventArgs e)
        {
            if (pendingValue != null) Value = pendingValue;
            if (pendingText != null) Text = pendingText;
            base.OnDataBound(e);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            foreach (ListItem item in Items)
            {
                var cell = new TableCell();
                if (ItemTextCellPrepared != null) ItemTextCellPrepared(this, new ListBoxItemTextCellPreparedEventArgs(new ListEditItem(item), cell));
                writer.Write("<option value=\"" + HttpUtility.HtmlAttributeEncode(item.Value) + "\"" + (item.Selected ? " selected=\"selected\"" : "")
                    + (string.IsNullOrEmpty(cell.ToolTip) ? "" : " title=\"" + HttpUtility.HtmlAttributeEncode(cell.ToolTip) + "\"") + ">" + HttpUtility.HtmlEncode(item.Text) + "</option>");
            }
        }
    }

    /// <summary>Colour picker: a text box holding the colour as #RRGGBB.</summary>
    public class ASPxColorEdit : TextBox
    {
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("type", "color");
            base.AddAttributesToRender(writer);
        }
    }
}
