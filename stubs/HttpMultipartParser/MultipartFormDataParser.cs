// Stand-in for the outside library HttpMultipartParser (NuGet here does not serve it): a small
// multipart/form-data reader with the members the project calls, on the project's own
// ParameterPart and SubsequenceFinder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace HttpMultipartParser
{
    public class MultipartFormDataParser
    {
        public List<ParameterPart> Parameters = new List<ParameterPart>();

        public MultipartFormDataParser(Stream stream)
        {
            MemoryStream buffer = new MemoryStream();
            stream.CopyTo(buffer);
            byte[] body = buffer.ToArray();
            int lineEnd = SubsequenceFinder.Search(body, Encoding.ASCII.GetBytes("\r\n"));
            if (lineEnd <= 0)
            {
                return;
            }
            byte[] boundary = Encoding.ASCII.GetBytes("\r\n" + Encoding.ASCII.GetString(body, 0, lineEnd));
            byte[] headerEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
            int start = lineEnd + 2;
            while (start < body.Length)
            {
                byte[] rest = new byte[body.Length - start];
                System.Array.Copy(body, start, rest, 0, rest.Length);
                int end = SubsequenceFinder.Search(rest, boundary);
                int headersLength = SubsequenceFinder.Search(rest, headerEnd);
                if (end < 0 || headersLength < 0 || headersLength > end)
                {
                    break;
                }
                string headers = Encoding.UTF8.GetString(rest, 0, headersLength);
                string name = null;
                foreach (string header in headers.Split('\n'))
                {
                    if (header.TrimStart().StartsWith("Content-Disposition", System.StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (string field in header.Split(';'))
                        {
                            if (field.Trim().StartsWith("name="))
                            {
                                name = field.Trim().Substring(5).Trim('"');
                            }
                        }
                    }
                }
                if (name != null)
                {
                    // Every named part, file parts included, is added here as UTF-8 text.
                    // HttpMultipartParser itself puts parts that carry a filename in Files, with
                    // their content as a stream, not in Parameters.
                    Parameters.Add(new ParameterPart(name, Encoding.UTF8.GetString(rest, headersLength + 4, end - headersLength - 4)));
                }
                start += end + boundary.Length + 2;
            }
        }

        public string GetParameterValue(string name)
        {
            foreach (ParameterPart part in Parameters)
            {
                if (part.Name == name)
                {
                    return part.Data;
                }
            }
            return null;
        }
    }
}
