// Stand-in, not the real services: one local HTTP server for the directory's search, its locality
// lookup and the listings' web sites, answering from dati.json.
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public static class Server
    {
        private const int PerPagina = 3;

        public static void Main(string[] args)
        {
            Avvia(args.Length > 0 ? int.Parse(args[0]) : 5080);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts listening on http://localhost:{porta}/ and answers on a background thread.
        /// </summary>
        public static void Avvia(int porta)
        {
            var dati = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dati.json")));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://localhost:{porta}/");
            listener.Start();
            Console.WriteLine($"Stand-in in ascolto su http://localhost:{porta}/");
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    try
                    {
                        Rispondi(context, dati);
                    }
                    catch (Exception ex)
                    {
                        Scrivi(context.Response, 500, "text/plain", ex.Message);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private static void Rispondi(HttpListenerContext context, JObject dati)
        {
            var url = context.Request.Url;
            var parti = url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            var contatti = dati["contatti"].Children<JObject>();
            Console.WriteLine($"GET {url.PathAndQuery}");
            if (parti[0] == "ricerca" && parti.Length >= 3)
            {
                var cosa = parti[1];
                var dove = parti[2];
                var pagina = parti.Length > 3 ? int.Parse(parti[3].Substring(2)) : 1;
                var trovati = contatti.Where(c => ((string)c["ds_cat"]).IndexOf(cosa, StringComparison.OrdinalIgnoreCase) >= 0
                    && string.Equals((string)c["ds_comune_ita"], dove, StringComparison.OrdinalIgnoreCase)).ToList();
                var pagine = (trovati.Count + PerPagina - 1) / PerPagina;
                var risultati = trovati.Skip((pagina - 1) * PerPagina).Take(PerPagina).Select(c =>
                {
                    var contatto = (JObject)c.DeepClone();
                    contatto.Remove("email_web");
                    if (c["email_web"] != null)
                    {
                        contatto["links"] = new JObject { ["multilinks"] = new JArray(new JObject { ["lbl"] = "Sito web", ["url"] = $"http://{url.Authority}/sito/{c["cd_id_sede"]}" }) };
                    }
                    return contatto;
                });
                var risposta = new JObject
                {
                    ["list"] = new JObject
                    {
                        ["out"] = new JObject { ["Base"] = new JObject { ["results"] = new JArray(risultati), ["num_found"] = trovati.Count, ["pag_num"] = pagina } },
                        ["pagination"] = new JObject
                        {
                            ["numPages"] = pagine,
                            ["currentPage"] = pagina,
                            ["nextPagePath"] = pagina < pagine ? $"/ricerca/{Uri.EscapeDataString(cosa)}/{Uri.EscapeDataString(dove)}/p-{pagina + 1}" : ""
                        }
                    }
                };
                Scrivi(context.Response, 200, "application/json", risposta.ToString());
            }
            else if (parti[0] == "localita")
            {
                var testo = context.Request.QueryString["q"] ?? "";
                var comuni = dati["comuni"].Where(c => ((string)c["com"]).StartsWith(testo, StringComparison.OrdinalIgnoreCase));
                Scrivi(context.Response, 200, "application/json", new JObject { ["q"] = testo, ["r"] = new JArray(comuni) }.ToString());
            }
            else if (parti[0] == "sito" && parti.Length == 2 && contatti.FirstOrDefault(c => (string)c["cd_id_sede"] == parti[1] && c["email_web"] != null) is JObject sito)
            {
                var ragioneSociale = WebUtility.HtmlEncode((string)sito["ds_ragsoc"]);
                var indirizzi = string.Join(", ", sito["email_web"].Values<string>());
                Scrivi(context.Response, 200, "text/html", $"<html><head><title>{ragioneSociale}</title></head><body><h1>{ragioneSociale}</h1><p>Scriveteci: {indirizzi}</p></body></html>");
            }
            else
            {
                Scrivi(context.Response, 404, "text/plain", "Non trovato");
            }
        }

        private static void Scrivi(HttpListenerResponse response, int stato, string tipo, string testo)
        {
            var corpo = Encoding.UTF8.GetBytes(testo);
            response.StatusCode = stato;
            response.ContentType = tipo + "; charset=utf-8";
            response.ContentLength64 = corpo.Length;
            response.OutputStream.Write(corpo, 0, corpo.Length);
            response.Close();
        }
    }
}
