// Stand-in for the mail server: the SMTP hosts that the service sends its mail through cannot be had
// here. On 127.0.0.1 only, it hands the SMTP work to the NuGet package SmtpServer and writes each
// message it receives, as sent, to MAIL_FOLDER/mailNNNN.eml. It delivers nothing further.
// Usage: dotnet run --project stubs/MailServer -- PORT MAIL_FOLDER
using System.Buffers;
using System.Net;
using SmtpServer;
using SmtpServer.Protocol;
using SmtpServer.Storage;

static class Program
{
    static async Task Main(string[] args)
    {
        Directory.CreateDirectory(args[1]);
        ISmtpServerOptions options = new SmtpServerOptionsBuilder()
            .ServerName("localhost")
            .Endpoint(endpoint => endpoint.Endpoint(new IPEndPoint(IPAddress.Loopback, int.Parse(args[0]))))
            .Build();
        SmtpServer.ComponentModel.ServiceProvider services = new SmtpServer.ComponentModel.ServiceProvider();
        services.Add(new FolderMessageStore(args[1]));
        Console.WriteLine("Mail server stand-in listening on 127.0.0.1:" + args[0]);
        await new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None);
    }
}

// Writes each message to the folder, numbered in the order received.
class FolderMessageStore : MessageStore
{
    readonly string folder;
    int count;

    public FolderMessageStore(string folder) => this.folder = folder;

    public override async Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
    {
        string file = Path.Combine(folder, $"mail{Interlocked.Increment(ref count):D4}.eml");
        await File.WriteAllBytesAsync(file, buffer.ToArray(), cancellationToken);
        return SmtpResponse.Ok;
    }
}
