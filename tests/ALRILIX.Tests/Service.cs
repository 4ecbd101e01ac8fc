/*
 * Runs the service end to end for xUnit tests. A shared collection fixture launches a database
 * process, a mail process and the built service, then waits until each one accepts TCP
 * connections. Tests use Service to write each stored procedure's result sets as JSON files into
 * the shared data folder and to POST JSON or multipart bodies. They then read back the calls
 * recorded in calls.jsonl. Each test calls Rows first, since Rows also wipes the previous test's
 * files.
 */
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace ALRILIX.Tests;

// Starts the SQL Server and mail server stand-ins on a fresh data folder and the built service under Mono, once per run.
public sealed class ServiceFixture : IDisposable
{
    readonly Process database;
    readonly Process mail;
    readonly Process service;

    public ServiceFixture()
    {
        string root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "ALRILIX.csproj"))) root = Path.GetDirectoryName(root);
        Directory.CreateDirectory(Service.Data);
        // The build configuration is taken from a Release folder in the test's own path, otherwise
        // Debug, so each process comes from the matching build.
        string configuration = AppContext.BaseDirectory.Contains($"{Path.DirectorySeparatorChar}Release{Path.DirectorySeparatorChar}") ? "Release" : "Debug";
        database = Start("dotnet", $"\"{Path.Combine(root, "stubs/SqlServer/bin", configuration, "net10.0/SqlServer.dll")}\" 14330 \"{Service.Data}\"");
        mail = Start("dotnet", $"\"{Path.Combine(root, "stubs/MailServer/bin", configuration, "net10.0/MailServer.dll")}\" 2525 \"{Service.Data}\"");
        service = Start("mono", $"\"{Path.Combine(root, "bin", configuration, "net48/ALRILIX.exe")}\"");
        // The waits start only after all three processes are launched, so they start up in
        // parallel.
        WaitFor(14330);
        WaitFor(2525);
        WaitFor(8733);
    }

    static Process Start(string program, string arguments)
    {
        ProcessStartInfo start = new ProcessStartInfo(program, arguments)
        {
            WorkingDirectory = Service.Data,
            RedirectStandardInput = true,
            UseShellExecute = false
        };
        // A fixed locale and time zone for every child keep number and date handling the same on
        // any machine.
        start.Environment["LANG"] = "C";
        start.Environment["TZ"] = "UTC";
        return Process.Start(start);
    }

    static void WaitFor(int port)
    {
        // This polls up to 300 times at 100 ms intervals, about 30 seconds, before giving up.
        for (int i = 0; i < 300; i++)
        {
            try
            {
                using TcpClient client = new TcpClient("127.0.0.1", port);
                return;
            }
            catch (SocketException)
            {
                Thread.Sleep(100);
            }
        }
        throw new TimeoutException("nothing listens on port " + port);
    }

    public void Dispose()
    {
        foreach (Process process in new[] { service, database, mail })
        {
            // Each process has its standard input closed and gets five seconds to exit; otherwise
            // it is killed together with its child processes.
            process.StandardInput.Close();
            if (!process.WaitForExit(5000)) process.Kill(true);
        }
    }
}

[CollectionDefinition("service")]
public class ServiceCollection : ICollectionFixture<ServiceFixture>
{
}

// What a job's test does: give procedures their result sets, POST a request, read the calls.
public static class Service
{
    /// <summary>
    /// Each run gets its own temporary folder, so parallel runs never share result or call files.
    /// </summary>
    public static readonly string Data = Path.Combine(Path.GetTempPath(), "alrilix-tests-" + Guid.NewGuid().ToString("N"));
    static readonly HttpClient client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8733/AlriLix.svc/"), Timeout = TimeSpan.FromSeconds(60) };

    // Clears the data folder, then gives each procedure its result sets (a JSON array of arrays of rows).
    public static void Rows(params (string Procedure, string ResultSets)[] procedures)
    {
        foreach (string file in Directory.GetFiles(Data)) File.Delete(file);
        foreach ((string procedure, string resultSets) in procedures) File.WriteAllText(Path.Combine(Data, procedure + ".json"), resultSets);
    }

    public static HttpResponseMessage Send(string operation, object body)
    {
        // A string body is sent as it is; any other object is serialized with System.Text.Json.
        StringContent content = new StringContent(body as string ?? JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
        return client.PostAsync(operation, content).Result;
    }

    public static HttpResponseMessage Send(string operation, MultipartFormDataContent body) => client.PostAsync(operation, body).Result;

    public static JsonNode Post(string operation, object body) => Read(Send(operation, body));

    public static JsonNode Read(HttpResponseMessage response)
    {
        string text = response.Content.ReadAsStringAsync().Result;
        // A failing status fails the test, with the response body as the message.
        Assert.True(response.IsSuccessStatusCode, text);
        Assert.Equal("application/json", response.Content.Headers.ContentType.MediaType);
        return JsonNode.Parse(text);
    }

    // The parameters of each call of the procedure, in order; "batch": each SQL batch as {"text": ...};
    // "bulk": each bulk copy as {"bulk": TABLE, "rows": [...]}.
    public static List<JsonObject> Calls(string procedure)
    {
        string file = Path.Combine(Data, "calls.jsonl");
        if (!File.Exists(file)) return new List<JsonObject>();
        // A line matches if it names the procedure or has a key with that name, such as batch or
        // bulk. It is reduced to its parameters, to a text object for a batch, or otherwise kept
        // whole.
        return File.ReadAllLines(file).Select(line => JsonNode.Parse(line).AsObject())
            .Where(call => (string)call["procedure"] == procedure || call[procedure] != null)
            .Select(call => call["parameters"]?.AsObject() ?? (call["batch"] != null ? new JsonObject { ["text"] = (string)call["batch"] } : call)).ToList();
    }
}
