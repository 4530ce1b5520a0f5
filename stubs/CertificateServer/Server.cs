// Stand-in for the certification server that DGCClient calls (src/Clients/ServiceClients): it
// issues random bearer tokens and answers certificate requests with a plain one-page PDF that
// lists the certificate's fields. No signing, no QR code.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace CertificateServer
{
    public sealed class Server : IDisposable
    {
        private static readonly Dictionary<string, string> EntryLists = new Dictionary<string, string>
        {
            { "V", "v" }, { "R", "r" }, { "T", "t" },
        };

        private static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");

        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _tokens = new HashSet<string>();

        public Server(string prefix)
        {
            _listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }

                Handle(context);
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            int status;
            string text;

            try
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();

                if (request.HttpMethod != "POST")
                    (status, text) = (405, "Only POST is served");
                else if (request.Url.AbsolutePath == "/oauth/token")
                    (status, text) = IssueToken(request, body);
                else if (request.Url.AbsolutePath == "/api/certify/v2/issue")
                    (status, text) = Certify(request, body, false);
                else if (request.Url.AbsolutePath == "/api/certify/v2/issuetest")
                    (status, text) = Certify(request, body, true);
                else
                    (status, text) = (404, "Not found: " + request.Url.AbsolutePath);
            }
            catch (Exception ex)
            {
                (status, text) = (400, "Malformed request: " + ex.Message);
            }

            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {request.HttpMethod} {request.Url.AbsolutePath} -> {status}");

            var bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = status == 200 ? "application/json" : "text/plain; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private (int, string) IssueToken(HttpListenerRequest request, string body)
        {
            var key = FromHex(request.Headers["X-Transaction-Id"] ?? "");
            if (key.Length != 32)
                return (400, "X-Transaction-Id must carry a 32-byte key in hex");

            string plainText;
            using (var aes = Aes.Create())
            using (var decryptor = aes.CreateDecryptor(key, key.Take(16).ToArray()))
            {
                var cipher = Convert.FromBase64String(JsonConvert.DeserializeObject<string>(body) ?? "");
                plainText = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }

            var client = JObject.Parse(plainText);
            if (string.IsNullOrEmpty((string)client["clientId"]) || string.IsNullOrEmpty((string)client["clientName"]))
                return (400, "clientId and clientName are required");

            var token = Convert.ToBase64String(Guid.NewGuid().ToByteArray().Concat(Guid.NewGuid().ToByteArray()).ToArray());
            lock (_tokens)
                _tokens.Add(token);

            return (200, JsonConvert.SerializeObject(token));
        }

        private (int, string) Certify(HttpListenerRequest request, string body, bool test)
        {
            var authorization = request.Headers["Authorization"] ?? "";
            bool known;
            lock (_tokens)
                known = authorization.StartsWith("Bearer ") && _tokens.Contains(authorization.Substring(7));
            if (!known)
                return (401, "Unauthorized: the bearer token was not issued by this server");

            var data = JObject.Parse(body);
            var certificate = JsonConvert.DeserializeObject<JObject>((string)data["Certificate"] ?? throw new ArgumentException("Certificate is missing"),
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            var type = (string)data["DCCType"];

            if (!test)
            {
                if (type == null || !EntryLists.ContainsKey(type))
                    return (400, "DCCType must be V, R or T");
                if (!(certificate[EntryLists[type]] is JArray entries) || entries.Count == 0)
                    return (400, $"The certificate holds no '{EntryLists[type]}' entry for DCCType {type}");
            }
            else
            {
                type = EntryLists.FirstOrDefault(e => certificate[e.Value] != null).Key ?? "?";
            }

            var lines = new List<string> { "Type: " + type };
            if (test)
                lines.Insert(0, "TEST");
            lines.AddRange(certificate.Descendants().OfType<JValue>().Select(v => $"{v.Path}: {v}"));

            return (200, JsonConvert.SerializeObject(new
            {
                PdfBytes = Pdf(lines),
                TransactionId = request.Headers["X-Transaction-Id"],
            }));
        }

        private static byte[] FromHex(string hex)
        {
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>
        /// Writes a one-page PDF with one line of Helvetica text for each given line.
        /// </summary>
        private static byte[] Pdf(IEnumerable<string> lines)
        {
            var content = "BT /F1 11 Tf 14 TL 50 800 Td\n"
                + string.Concat(lines.Select(l => "(" + l.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n"))
                + "ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                $"<< /Length {Latin1.GetByteCount(content)} >>\nstream\n{content}\nendstream",
            };

            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }

            var xref = pdf.Length;
            pdf.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
            offsets.ForEach(o => pdf.Append($"{o:D10} 00000 n \n"));
            pdf.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");

            return Latin1.GetBytes(pdf.ToString());
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
