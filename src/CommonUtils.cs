using System;
using System.Configuration;
using System.IO;
using System.ServiceModel.Web;
using System.Text;
using System.Web.Script.Serialization;

namespace ALRILIX
{
    /// <summary>
    /// Helpers that every operation of AlriLix returns through.
    /// </summary>
    public static class CommonUtils
    {
        /// <summary>
        /// Writes the object as JSON in a stream and sets the response's content type to JSON.
        /// </summary>
        public static Stream WriteJson(object value)
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            serializer.MaxJsonLength = int.MaxValue;
            if (WebOperationContext.Current != null)
            {
                WebOperationContext.Current.OutgoingResponse.ContentType = "application/json; charset=utf-8";
            }
            return new MemoryStream(Encoding.UTF8.GetBytes(serializer.Serialize(value)));
        }

        /// <summary>
        /// Stores an uploaded file, sent base64-encoded in a multipart field, under the folder that the setting UploadPath names;
        /// a field that was not sent stores no file.
        /// </summary>
        public static void storeFile(string value, string fileName, string folder)
        {
            if (value == null) return;
            string path = Path.Combine(ConfigurationManager.AppSettings["UploadPath"], folder.Trim('\\', '/').Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(path);
            File.WriteAllBytes(Path.Combine(path, fileName), Convert.FromBase64String(value));
        }

        /// <summary>
        /// Stand-in for the push notifications that were sent to the app's users: the push service is a
        /// host that is not rebuilt here, so a notification is accepted and nothing is sent.
        /// </summary>
        public static class NotificationOperation
        {
            public static void SendNotification(string clientCode, string createdBy, string message, string type, string module, string path) { }
        }
    }
}
