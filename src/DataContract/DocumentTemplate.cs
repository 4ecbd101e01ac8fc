/*
 * Holds one document template record that links a client, a module, an action type and a document,
 * pairing each code with a display name, plus audit fields, a status and a message. Every member
 * is a string, including the created and modified dates, so parsing and formatting are left to the
 * code that fills and reads it.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
    public class DocumentTemplate
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }

        [DataMember(Name = "ModuleName")]
        public string ModuleName { get; set; }

        /// <summary>
        /// Identifies the template record itself, apart from the document code it points to.
        /// </summary>
        [DataMember(Name = "Documenttemplatecode")]
        public string Documenttemplatecode { get; set; }

        [DataMember(Name = "Actiontype")]
        public string Actiontype { get; set; }

        /// <summary>
        /// Display name that goes with Actiontype; the code and the name are filled separately.
        /// </summary>
        [DataMember(Name = "ActiontypeName")]
        public string ActiontypeName { get; set; }

        [DataMember(Name = "Documentcode")]
        public string Documentcode { get; set; }

        [DataMember(Name = "DocumentName")]
        public string DocumentName { get; set; }

        [DataMember(Name = "Message")]
        public string Message { get; set; }

        [DataMember(Name = "Recordstatus")]
        public string Recordstatus { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        /// <summary>
        /// A string rather than a date type, so a value like "01/02/2020" is passed through
        /// unchanged.
        /// </summary>
        [DataMember(Name = "Createddate")]
        public string Createddate { get; set; }

        [DataMember(Name = "Modifiedby")]
        public string Modifiedby { get; set; }

        [DataMember(Name = "Modifieddate")]
        public string Modifieddate { get; set; }

        /// <summary>
        /// A string here, unlike the bool Status on the client wrapper.
        /// </summary>
        [DataMember(Name = "Status")]
        public string Status { get; set; }
    }
}
