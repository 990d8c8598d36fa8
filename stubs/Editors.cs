// Stand-in for DevExpress's upload and date editors (DevExpress.Web), written from this site's callers.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DevExpress.Web
{
    public class GenerateFileNameInStorageEventArgs : EventArgs
    {
        public GenerateFileNameInStorageEventArgs(string originalFileName) { OriginalFileName = originalFileName; FileNameInStorage = originalFileName; }
        public string OriginalFileName { get; private set; }
        public string FileNameInStorage { get; set; }
    }
    public class FileUploadCompleteEventArgs : EventArgs
    {
        public FileUploadCompleteEventArgs(string fileName) { FileName = fileName; IsValid = true; }
        public string FileName { get; private set; }
        public bool IsValid { get; set; }
    }
    public delegate void GenerateFileNameInStorageEventHandler(object sender, GenerateFileNameInStorageEventArgs e);
    public delegate void FileUploadCompleteEventHandler(object sender, FileUploadCompleteEventArgs e);

    public class UploadControlFileSystemSettings
    {
        public string UploadFolder { get; set; }
    }

    /// <summary>A file input; a posted file is named by GenerateFileNameInStorage, saved in the upload folder, then FileUploadComplete runs.</summary>
    public class ASPxUploadControl : WebControl, IPostBackDataHandler
    {
        readonly UploadControlFileSystemSettings fileSystemSettings = new UploadControlFileSystemSettings();
        HttpPostedFile file;
        /// <summary>
        /// Only stored in this stub, here and in ASPxDateEdit. In DevExpress the control is exposed
        /// to client script under this name, but nothing is rendered with it here.
        /// </summary>
        public string ClientInstanceName { get; set; }
        public UploadControlFileSystemSettings FileSystemSettings { get { return fileSystemSettings; } }
        public event GenerateFileNameInStorageEventHandler GenerateFileNameInStorage;
        public event FileUploadCompleteEventHandler FileUploadComplete;

        public byte[] FileBytes
        {
            get
            {
                if (file == null) return new byte[0];
                var bytes = new byte[file.ContentLength];
                file.InputStream.Position = 0;
                file.InputStream.Read(bytes, 0, bytes.Length);
                return bytes;
            }
        }
        public string FileName { get { return file == null ? "" : Path.GetFileName(file.FileName); } }

        protected override void OnInit(EventArgs e) { base.OnInit(e); Page.RegisterRequiresPostBack(this); }
        protected override void OnPreRender(EventArgs e) { base.OnPreRender(e); Page.Form.Enctype = "multipart/form-data"; }

        public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            HttpPostedFile posted = Page.Request.Files[UniqueID];
            file = posted != null && posted.ContentLength > 0 ? posted : null;
            return file != null && fileSystemSettings.UploadFolder != null;
        }

        public void RaisePostDataChangedEvent()
        {
            var args = new GenerateFileNameInStorageEventArgs(FileName);
            if (GenerateFileNameInStorage != null) GenerateFileNameInStorage(this, args);
            string folder = Page.Server.MapPath(fileSystemSettings.UploadFolder);
            Directory.CreateDirectory(folder);
            file.SaveAs(Path.Combine(folder, args.FileNameInStorage));
            if (FileUploadComplete != null) FileUploadComplete(this, new FileUploadCompleteEventArgs(args.FileNameInStorage));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"file\" id=\"" + ClientID + "\" name=\"" + UniqueID + "\" class=\"form-control\" />");
        }
    }

    public class CalendarCustomDisabledDateEventArgs : EventArgs
    {
        public CalendarCustomDisabledDateEventArgs(DateTime date) { Date = date; }
        public DateTime Date { get; private set; }
        public bool IsDisabled { get; set; }
    }
    public delegate void CalendarCustomDisabledDateEventHandler(object sender, CalendarCustomDisabledDateEventArgs e);

    /// <summary>A date picker offered as a list of the dates from MinDate on (60 days) that CalendarCustomDisabledDate leaves enabled.</summary>
    public class ASPxDateEdit : DropDownList
    {
        public string ClientInstanceName { get; set; }
        /// <summary>
        /// With nothing set, this stub starts at today. In DevExpress MinDate defaults to
        /// DateTime.MinValue, which sets no lower limit.
        /// </summary>
        public DateTime MinDate { get { return (DateTime?)ViewState["min"] ?? DateTime.Today; } set { ViewState["min"] = value; } }
        public event CalendarCustomDisabledDateEventHandler CalendarCustomDisabledDate;
        public event EventHandler ValueChanged { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }

        public object Value
        {
            get { DateTime d; return DateTime.TryParseExact(SelectedValue, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? (object)d : null; }
            set { SelectedValue = value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd") : ""; }
        }
        public DateTime Date { get { return (DateTime?)Value ?? DateTime.MinValue; } set { Value = value; } }

        /// <summary>The dates are listed after the page's events, which may have changed what is enabled.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            string selected = SelectedValue;
            Items.Clear();
            Items.Add(new ListItem("", ""));
            // The list runs from the day after MinDate to 60 days after it. DevExpress lets
            // MinDate itself be chosen and sets no upper limit unless MaxDate is given.
            for (DateTime d = MinDate.Date.AddDays(1); d <= MinDate.Date.AddDays(60); d = d.AddDays(1))
            {
                var args = new CalendarCustomDisabledDateEventArgs(d);
                if (CalendarCustomDisabledDate != null) CalendarCustomDisabledDate(this, args);
                if (!args.IsDisabled) Items.Add(new ListItem(d.ToString("dd/MM/yyyy"), d.ToString("yyyy-MM-dd")));
            }
            if (Items.FindByValue(selected) != null) SelectedValue = selected;
        }
    }
}
