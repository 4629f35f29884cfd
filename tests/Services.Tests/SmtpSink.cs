/*
 * Runs a loopback SMTP listener on a background thread, accepting connections one after another
 * and answering each command line. The server thread fills Sender, Recipients and Data, and
 * signals Received once a DATA block is complete; tests read the fields after waiting on that
 * event. Dispose stops the listener, so the blocked accept throws and the thread ends in the
 * catch.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

/// <summary>
/// A minimal SMTP server on 127.0.0.1 for the mail tests: it accepts one mail per connection
/// and keeps its envelope (MAIL FROM, RCPT TO) and its DATA text.
/// </summary>
public sealed class SmtpSink : IDisposable
{
    /// <summary>
    /// Port 0 lets the system pick a free port, which Port reports once the listener is started.
    /// </summary>
    private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
    private readonly Thread _thread;

    /// <summary>
    /// Recipients keeps growing across connections, while Sender and Data are overwritten by each
    /// mail.
    /// </summary>
    public readonly List<string> Recipients = new List<string>();
    public string Sender, Data;
    public readonly ManualResetEvent Received = new ManualResetEvent(false);

    public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

    public SmtpSink()
    {
        _listener.Start();
        // As a background thread it does not keep the test process alive.
        _thread = new Thread(Serve) { IsBackground = true };
        _thread.Start();
    }

    private void Serve()
    {
        try
        {
            while (true)
            {
                using (TcpClient client = _listener.AcceptTcpClient())
                using (var reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                using (var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
                {
                    writer.WriteLine("220 localhost SMTP");
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // The verb is the first word, upper-cased. Commands not handled here, such
                        // as EHLO, just get "250 ok".
                        string verb = line.Split(' ')[0].ToUpperInvariant();
                        if (verb == "MAIL") Sender = line.Substring(line.IndexOf(':') + 1).Trim();
                        if (verb == "RCPT") Recipients.Add(line.Substring(line.IndexOf(':') + 1).Trim());
                        if (verb == "DATA")
                        {
                            writer.WriteLine("354 go ahead");
                            var data = new StringBuilder();
                            // The DATA text ends at a line holding only ".", which is not stored.
                            while ((line = reader.ReadLine()) != null && line != ".")
                                data.AppendLine(line);
                            Data = data.ToString();
                            // The event is set only after Data is assigned, so a waiting test sees
                            // the whole text.
                            Received.Set();
                        }
                        if (verb == "QUIT")
                        {
                            writer.WriteLine("221 bye");
                            // QUIT leaves the command loop before the "250" reply; the connection
                            // is closed and the outer loop accepts the next one.
                            break;
                        }
                        writer.WriteLine("250 ok");
                    }
                }
            }
        }
        catch (Exception)
        {
            // the listener was stopped or the client went away
        }
    }

    public void Dispose()
    {
        // Stopping the listener makes AcceptTcpClient throw, which ends Serve.
        _listener.Stop();
    }
}
