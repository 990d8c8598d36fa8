using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Sistema_web.Tests
{
    /// <summary>A browser without script: GETs a page, then posts its form back with __VIEWSTATE and the typed values.</summary>
    public class Browser
    {
        public static readonly string Site = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8090";
        readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site) };
        public string Url { get; private set; }
        public string Html { get; private set; }
        public HttpStatusCode Status { get; private set; }

        public Browser Get(string path) { return Send(new HttpRequestMessage(HttpMethod.Get, path)); }

        /// <summary>Posts the current page's form (to its own URL unless an action is given): its fields as rendered, then the given values (a button's name clicks it), and the files chosen (typed by their extension, as a browser does).</summary>
        public Browser Post(Dictionary<string, string> values, string eventTarget = null, string eventArgument = null, (string field, string name, byte[] bytes)[] files = null, string action = null)
        {
            var fields = Fields();
            foreach (var v in values) fields[v.Key] = v.Value;
            if (eventTarget != null) { fields["__EVENTTARGET"] = eventTarget; fields["__EVENTARGUMENT"] = eventArgument ?? ""; }
            HttpContent content;
            if (files == null) content = new FormUrlEncodedContent(fields);
            else
            {
                var form = new MultipartFormDataContent();
                foreach (var f in fields) form.Add(new StringContent(f.Value), f.Key);
                foreach (var file in files)
                {
                    var bytes = new ByteArrayContent(file.bytes);
                    bytes.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(file.name.EndsWith(".pdf") ? "application/pdf" : "image/png");
                    form.Add(bytes, file.field, file.name);
                }
                content = form;
            }
            return Send(new HttpRequestMessage(HttpMethod.Post, action ?? Url) { Content = content });
        }

        Browser Send(HttpRequestMessage request)
        {
            var response = client.SendAsync(request).Result;
            Status = response.StatusCode;
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            return this;
        }

        /// <summary>What PerformCallback does: posts the form in the background to the given callback panel and returns the panel's new content; the page stays as it was.</summary>
        public string Callback(string panel, Dictionary<string, string> values)
        {
            var fields = Fields();
            foreach (var v in values) fields[v.Key] = v.Value;
            fields["__CALLBACKID"] = panel;
            fields["__CALLBACKPARAM"] = "";
            string result = client.PostAsync(Url, new FormUrlEncodedContent(fields)).Result.Content.ReadAsStringAsync().Result;
            int bar = result.IndexOf('|');
            return result.Substring(bar + 1 + int.Parse(result.Substring(0, bar)));
        }

        /// <summary>The form fields as the page renders them (no buttons, unticked boxes left out).</summary>
        public Dictionary<string, string> Fields()
        {
            var fields = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, "<input[^>]*>"))
            {
                string tag = m.Value, name = Attr(tag, "name"), type = Attr(tag, "type") ?? "text";
                if (name == null || type == "submit" || type == "button" || type == "file" || type == "image") continue;
                if ((type == "checkbox" || type == "radio") && !tag.Contains("checked")) continue;
                fields[name] = Attr(tag, "value") ?? (type == "checkbox" ? "on" : "");
            }
            foreach (Match m in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                var options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>").Cast<Match>().Select(o => o.Value).ToList();
                string chosen = options.FirstOrDefault(o => o.Contains("selected")) ?? options.FirstOrDefault();
                fields[WebUtility.HtmlDecode(m.Groups[1].Value)] = chosen == null ? "" : Attr(chosen, "value") ?? "";
            }
            foreach (Match m in Regex.Matches(Html, "<textarea[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
                fields[WebUtility.HtmlDecode(m.Groups[1].Value)] = WebUtility.HtmlDecode(m.Groups[2].Value);
            return fields;
        }

        /// <summary>The form name (or postback target) of the control whose id ends with the given designer id.</summary>
        public string Name(string id)
        {
            var m = Regex.Match(Html, "name=\"([^\"]*" + Regex.Escape(id) + ")\"");
            if (!m.Success) m = Regex.Match(Html, "__doPostBack\\((?:'|&#39;)([^'&]*" + Regex.Escape(id) + ")(?:'|&#39;)");
            if (!m.Success) throw new Exception("no field " + id + " on " + Url);
            return WebUtility.HtmlDecode(m.Groups[1].Value);
        }

        /// <summary>Opens the grid's edit form ("new" or "edit:KEY"), types the values and saves.</summary>
        public Browser GridSave(string grid, string command, Dictionary<string, string> values)
        {
            string uid = Name(grid + "$focus");
            uid = uid.Substring(0, uid.Length - "$focus".Length);
            Post(new Dictionary<string, string>(), uid, command);
            var typed = new Dictionary<string, string>();
            foreach (var v in values) typed[uid + "$edit$" + v.Key] = v.Value;
            return Post(typed, uid, "save");
        }

        /// <summary>What a delete popup does: the hidden field gets the chosen key, then the popup's button posts.</summary>
        public Browser Delete(string hiddenField, string key, object value, string button)
        {
            return Post(new Dictionary<string, string> { [Name(hiddenField)] = key + "=" + value, [Name(button)] = "Eliminar" });
        }

        static string Attr(string tag, string attr)
        {
            var m = Regex.Match(tag, "\\s" + attr + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Registers a club at Cuenta/Registro.aspx and signs in as its first user.</summary>
        public static Browser SignedInClub(string email, string password = "clave123")
        {
            new Browser().Get("/Cuenta/Registro.aspx").Post(new Dictionary<string, string> {
                ["txtNombreEmpresa"] = "Club " + email, ["txtCodigoPostal"] = "44100", ["txtUsuario"] = email,
                ["txtPassword"] = password, ["txtPasswordConfirm"] = password, ["checkTerminos"] = "on", ["btnRegistro"] = "Registrarme" });
            return new Browser().Get("/Cuenta/Iniciar-Sesion.aspx").Post(new Dictionary<string, string> {
                ["txtUsuario"] = email, ["txtPassword"] = password, ["btnIniciarSesion"] = "Entrar" });
        }
    }

    /// <summary>Reads the site's database.</summary>
    public static class Db
    {
        static readonly string Folder = System.IO.Path.Combine(AppContext.BaseDirectory, "../../../../src/App_Data/");

        public static object Scalar(string sql, params object[] args) { return ScalarIn("MyClub", sql, args); }

        /// <summary>A value from the given database of App_Data (MyClub, or WatchDog: the mail queue).</summary>
        public static object ScalarIn(string database, string sql, params object[] args)
        {
            using var connection = new SqliteConnection("Data Source=" + Folder + database + ".db");
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return command.ExecuteScalar();
        }

        public static long Count(string sql, params object[] args) { return Convert.ToInt64(Scalar(sql, args)); }

        /// <summary>The signed-in club of a registered e-mail.</summary>
        public static long Club(string email) { return Count("SELECT OIDEmpresa FROM OpeUsuarios WHERE Correo = @p0", email); }
    }
}
