// Stands in for the maker's Popcorn service (SOAP SendRequest) and its file server.
namespace PopcornServiceStub
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Xml.Linq;
    using PopcornLib;

    /// <summary>
    /// Popcorn service stand-in: an HttpListener on http://*:PORT/ serving FOLDER
    /// </summary>
    public static class Program
    {
        private static readonly XNamespace Ns = "http://www.popcornservice.example/";

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Usage: PopcornService.exe PORT FOLDER
        /// </summary>
        public static void Main(string[] args)
        {
            Start(int.Parse(args[0]), args[1]);
            Console.WriteLine("PopcornService on port {0}, folder {1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts serving on a background thread; Close the returned listener to stop.
        /// </summary>
        public static HttpListener Start(int port, string folder)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://*:{0}/", port));
            listener.Start();
            new Thread(() => Serve(listener, folder)) { IsBackground = true }.Start();
            return listener;
        }

        private static void Serve(HttpListener listener, string folder)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }

                try
                {
                    Answer(context, folder);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private static void Answer(HttpListenerContext context, string folder)
        {
            var response = context.Response;
            string updater = Path.Combine(folder, "PopcornUpdater", "PopcornUpdater.exe");
            if (context.Request.HttpMethod == "GET")
            {
                bool found = context.Request.Url.AbsolutePath == "/PopcornFiles/PopcornUpdater/PopcornUpdater.exe" && File.Exists(updater);
                Write(response, found ? 200 : 404, "application/octet-stream", found ? File.ReadAllBytes(updater) : new byte[0]);
                return;
            }

            XElement body;
            try
            {
                var request = XDocument.Load(context.Request.InputStream).Descendants(Ns + "request").FirstOrDefault();
                if (request == null)
                {
                    throw new InvalidOperationException("No SendRequest request in the body");
                }

                string command = Cryptic.Decrypt((string)request.Element(Ns + "Command"));
                string contents;
                if (command == "PVERSION" || command == "UVERSION")
                {
                    Version v = AssemblyName.GetAssemblyName(command == "PVERSION" ? Path.Combine(folder, "Popcorn.exe") : updater).Version;
                    contents = Serializer.Serialize(new PopcornVersion(v.Major, v.Minor, v.Build, v.Revision));
                }
                else if (command == "POSTFB")
                {
                    var post = Serializer.Deserialize<PopcornPost>(Cryptic.Decrypt((string)request.Element(Ns + "Contents")));
                    File.AppendAllText(Path.Combine(folder, "history.txt"), string.Join("\t", DateTime.Now.ToString("s"), post.UserId, post.Provider, post.VideoUrl) + Environment.NewLine);
                    contents = "The Dominion";
                }
                else
                {
                    throw new InvalidOperationException("Unknown command: " + command);
                }

                body = new XElement(Ns + "SendRequestResponse", new XElement(Ns + "SendRequestResult",
                    request.Element(Ns + "Command"), new XElement(Ns + "Contents", Cryptic.Encrypt(contents))));
            }
            catch (Exception ex)
            {
                response.StatusCode = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message));
            }

            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
            Write(response, response.StatusCode, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope));
        }

        private static void Write(HttpListenerResponse response, int status, string type, byte[] data)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
        }
    }
}
