// Stand-in for the card-payment gateway (an outside billing service, not rebuilt here).
// POST /pago with the payment form (nom, con, ref, imp, ema, urlOk, urlKo, autoBack): like any
// billing stand-in it answers unpaid, so it declines and sends the browser back to urlKo.
// POST /aprobar makes it approve the next payment only; the site does not expose this address,
// so only a test's own call reaches it.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Pasarela
{
    public static class Program
    {
        static bool aprobarSiguiente;

        public static void Main(string[] args)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("Pasarela de pagos (stand-in) en " + args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { Atender(context); }
                catch (Exception ex) { Console.WriteLine(ex); }
                finally { context.Response.Close(); }
            }
        }

        static void Atender(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath.TrimEnd('/');
            if (context.Request.HttpMethod != "POST") { context.Response.StatusCode = 405; return; }
            if (path.EndsWith("/aprobar")) { aprobarSiguiente = true; Escribir(context.Response, "aprobado el siguiente pago"); return; }
            if (!path.EndsWith("/pago")) { context.Response.StatusCode = 404; return; }

            NameValueCollection form;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            bool aprobado = aprobarSiguiente;
            aprobarSiguiente = false;
            string regreso = aprobado ? form["urlOk"] : form["urlKo"];
            Console.WriteLine((aprobado ? "aprobado " : "rechazado ") + form["ref"] + " " + form["imp"]);
            if (form["autoBack"] == "1" && !string.IsNullOrEmpty(regreso))
            {
                context.Response.StatusCode = 303;
                context.Response.RedirectLocation = regreso;
                return;
            }
            Escribir(context.Response, (aprobado ? "Pago aprobado" : "Pago rechazado") + ": " + HttpUtility.HtmlEncode(form["imp"]) +
                " <a href=\"" + HttpUtility.HtmlAttributeEncode(regreso) + "\">Regresar</a>");
        }

        static void Escribir(HttpListenerResponse response, string html)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("<!DOCTYPE html><html><body><p>" + html + "</p></body></html>");
            response.ContentType = "text/html; charset=utf-8";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
