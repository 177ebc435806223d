using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Kiosko.Tests;

/// <summary>A network receipt printer on a free loopback port that keeps what each connection sent.</summary>
public sealed class TestPrinter : IDisposable
{
    private readonly TcpListener listener = new(IPAddress.Loopback, 0);
    private readonly List<byte[]> jobs = new();

    public TestPrinter()
    {
        listener.Start();
        _ = Task.Run(async () =>
        {
            while (true)
            {
                using var client = await listener.AcceptTcpClientAsync();
                var job = new MemoryStream();
                await client.GetStream().CopyToAsync(job);
                lock (jobs) jobs.Add(job.ToArray());
            }
        });
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    /// <summary>Each job's bytes read one character a byte, control sequences included.</summary>
    public List<string> Jobs
    {
        get { lock (jobs) return jobs.Select(Encoding.Latin1.GetString).ToList(); }
    }

    public void Dispose() => listener.Stop();
}
