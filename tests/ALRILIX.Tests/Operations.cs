using System.Net;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using MimeKit;
using Xunit;
using static ALRILIX.Tests.Service;

namespace ALRILIX.Tests;

// One case an operation, in Cases/FILE.json (FILE: the piece of AlriLix that holds it). A case names
// the rows each procedure answers ("rows"), files in the service's working folder ("given"), the request ("body"; "multipart" for an upload), and
// what must come back: "expect" (path in the JSON answer: value; "path[#]": count) or "status",
// "calls" (for each procedure, the parameters of each of its calls, in order), "files" (uploaded
// files below the data folder) and "mails" (each mail sent: subject, recipients, texts in its body).
// A key "OPERATION#what" is a further case of OPERATION.
[Collection("service")]
public class Operations
{
    public static IEnumerable<object[]> Cases()
    {
        foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Cases"), "*.json").OrderBy(file => file))
            foreach (KeyValuePair<string, JsonNode> entry in JsonNode.Parse(File.ReadAllText(file)).AsObject())
                yield return new object[] { Path.GetFileNameWithoutExtension(file), entry.Key };
    }

    [Theory]
    [MemberData(nameof(Cases))]
    public void Answers(string piece, string operation)
    {
        JsonObject test = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Cases", piece + ".json")))[operation].AsObject();
        Rows((test["rows"]?.AsObject() ?? new JsonObject()).Select(rows => (rows.Key, rows.Value.ToJsonString())).ToArray());
        foreach (KeyValuePair<string, JsonNode> file in test["given"]?.AsObject() ?? new JsonObject())
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Data, file.Key)));
            File.WriteAllText(Path.Combine(Data, file.Key), (string)file.Value);
        }
        JsonNode body = test["body"];
        HttpResponseMessage response;
        if (body?["multipart"] is JsonObject fields)
        {
            MultipartFormDataContent form = new MultipartFormDataContent();
            foreach (KeyValuePair<string, JsonNode> field in fields) form.Add(new StringContent((string)field.Value), field.Key);
            response = Send(operation.Split('#')[0], form);
        }
        else
        {
            response = Send(operation.Split('#')[0], body?.ToJsonString() ?? "{}");
        }
        if (test["status"] != null)
        {
            Assert.Equal((HttpStatusCode)(int)test["status"], response.StatusCode);
        }
        else
        {
            JsonNode answer = Read(response);
            foreach (KeyValuePair<string, JsonNode> expected in test["expect"]?.AsObject() ?? new JsonObject())
            {
                JsonNode actual = At(answer, expected.Key);
                Assert.True(JsonNode.DeepEquals(expected.Value, actual), $"{expected.Key}: expected {expected.Value?.ToJsonString()}, got {actual?.ToJsonString()}");
            }
        }
        foreach (KeyValuePair<string, JsonNode> procedure in test["calls"]?.AsObject() ?? new JsonObject())
        {
            List<JsonObject> calls = Calls(procedure.Key);
            JsonArray expected = procedure.Value.AsArray();
            Assert.True(expected.Count == calls.Count, $"{procedure.Key}: {expected.Count} calls expected, {calls.Count} made");
            for (int i = 0; i < calls.Count; i++)
                foreach (KeyValuePair<string, JsonNode> parameter in expected[i].AsObject())
                    Assert.True(JsonNode.DeepEquals(parameter.Value, calls[i][parameter.Key]), $"{procedure.Key} call {i} {parameter.Key}: expected {parameter.Value?.ToJsonString()}, got {calls[i][parameter.Key]?.ToJsonString()}");
        }
        foreach (KeyValuePair<string, JsonNode> file in test["files"]?.AsObject() ?? new JsonObject())
            Assert.Equal((string)file.Value, File.ReadAllText(Path.Combine(Data, file.Key)));
        if (test["mails"] is JsonArray mails)
        {
            string[] sent = Directory.GetFiles(Data, "*.eml").OrderBy(file => file).ToArray();
            Assert.Equal(mails.Count, sent.Length);
            for (int i = 0; i < sent.Length; i++)
            {
                MimeMessage message = MimeMessage.Load(sent[i]);
                Assert.Equal((string)mails[i]["subject"], message.Subject);
                Assert.Equal(mails[i]["to"].AsArray().Select(to => (string)to), message.To.Mailboxes.Select(to => to.Address));
                foreach (JsonNode text in mails[i]["body"].AsArray()) Assert.Contains((string)text, message.HtmlBody);
            }
        }
    }

    // "a.b[1].c" walks the answer; a last "[#]" counts the array.
    static JsonNode At(JsonNode node, string path)
    {
        foreach (Match step in Regex.Matches(path, @"[^.\[\]]+|\[(\d+|#)\]"))
        {
            if (node == null) return null;
            if (step.Value == "[#]") return node.AsArray().Count;
            node = step.Groups[1].Success ? node.AsArray()[int.Parse(step.Groups[1].Value)] : node.AsObject()[step.Value];
        }
        return node;
    }
}
