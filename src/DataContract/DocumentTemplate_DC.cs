/*
 * Holds the payload of a document-template response: four lists of DocumentTemplate items and
 * three result fields (Status, Message, ButtonType). Every member is plain storage with no logic,
 * so readers get exactly what the producer set.
 */
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.Web.Script.Serialization;

namespace ALRILIX.DataContract
{
    public class DocumentTemplate_DC
    {
        /// <summary>
        /// All four lists share one element type and stay null until assigned, so consumers should
        /// null-check each one rather than expect an empty list.
        /// </summary>
        [DataMember(Name = "lstDocument")]
        public List<DocumentTemplate> lstDocument;

        [DataMember(Name = "lstModule")]
        public List<DocumentTemplate> lstModule;

        [DataMember(Name = "lstAction")]
        public List<DocumentTemplate> lstAction;

        [DataMember(Name = "lstDocumentTemplate")]
        public List<DocumentTemplate> lstDocumentTemplate;

        bool _status;
        [DataMember(Name = "Status")]
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

        string _message;
        [DataMember(Name = "Message")]
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        string _buttonType;
        [DataMember(Name = "ButtonType")]
        public string ButtonType
        {
            get { return _buttonType; }
            set { _buttonType = value; }
        }
    }
}
