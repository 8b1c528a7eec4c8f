/*
 * Runs a one-thread HTTP/1.1 responder on a loopback port that the system picks. Tests point
 * programs at it either directly or through http_proxy. The constructor starts listening and
 * launches Serve on a background thread. Serve accepts one connection at a time, records the
 * request head in Requests, maps the request to a path, waits on Release when that path equals
 * sHeld, and answers from Files. Tests fill Files and set sHeld before the program under test
 * asks, then read Requests or Count; Dispose stops the listener, which ends the accept loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace FileDownloader.Tests
{
    /// <summary>
    /// A small HTTP server on 127.0.0.1 for the tests: serves the bytes put into Files by path,
    /// 404 for anything else, and keeps the head of every request. A proxy-style request
    /// ("GET http://host/path") is served by its path, so the server also stands in for a proxy.
    /// </summary>
    public sealed class LocalServer : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port; BaseUrl reads the chosen one back after Start
        /// has run.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        /// <summary>A request for this path waits for Release before it is answered.</summary>
        public string sHeld;
        public readonly ManualResetEvent Release = new ManualResetEvent(false);

        public LocalServer()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/"; }
        }

        public int Count(string sPath)
        {
            lock (Requests)
            {
                return Requests.FindAll(r => r.Split(' ')[1].EndsWith(sPath)).Count;
            }
        }

        private void Serve()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string sHead = "";
                    string sLine;
                    // Reads up to the blank line that ends the headers, or to the end of the
                    // stream; ReadLine drops the CRLF, so each line is kept with a plain newline.
                    while (!String.IsNullOrEmpty(sLine = reader.ReadLine()))
                    {
                        sHead += sLine + "\n";
                    }
                    lock (Requests)
                    {
                        Requests.Add(sHead);
                    }
                    string sPath = sHead.Split(' ')[1];
                    if (sPath.StartsWith("http://"))
                    {
                        sPath = new Uri(sPath).AbsolutePath;
                    }
                    // Connections are handled one after another, so while this waits (up to 20
                    // seconds) no other request is answered either.
                    if (sPath == sHeld)
                    {
                        Release.WaitOne(20000);
                    }
                    byte[] body;
                    bool bFound;
                    lock (Files)
                    {
                        bFound = Files.TryGetValue(sPath, out body);
                    }
                    // Content-Type is chosen from the path's ending: .jpg gives image/jpeg, .htm
                    // gives text/html, anything else is octet-stream.
                    string sType = sPath.EndsWith(".jpg") ? "image/jpeg" : sPath.EndsWith(".htm") ? "text/html" : "application/octet-stream";
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + (bFound ? "200 OK" : "404 Not Found") + "\r\nContent-Type: " + sType +
                        "\r\nContent-Length: " + (bFound ? body.Length : 0) + "\r\nConnection: close\r\n\r\n");
                    // When the client has already closed, Write throws IOException; it is ignored
                    // so the loop can go on to the next connection.
                    try
                    {
                        stream.Write(head, 0, head.Length);
                        if (bFound)
                        {
                            stream.Write(body, 0, body.Length);
                        }
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
