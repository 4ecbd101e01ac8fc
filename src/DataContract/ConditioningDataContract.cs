/*
 * Carries one assessment history record as a flat set of text values: client, module, player,
 * assessment, assessor, test and type codes, creator and version, plus the user and role codes
 * that go with it. Every value, the assessment date and version included, is a string, so any
 * parsing or formatting happens outside this class.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel.Web;

namespace ALRILIX.DataContract
{
    public class History_History_DC
    {
        [DataMember(Name = "Clientcode")]
        public string Clientcode { get; set; }

        [DataMember(Name = "Modulecode")]
        public string Modulecode { get; set; }

        [DataMember(Name = "Modulename")]
        public string Modulename { get; set; }

        [DataMember(Name = "Playercode")]
        public string Playercode { get; set; }

        [DataMember(Name = "Playername")]
        public string Playername { get; set; }

        [DataMember(Name = "Assessmentcode")]
        public string Assessmentcode { get; set; }

        [DataMember(Name = "Assessmentname")]
        public string Assessmentname { get; set; }

        [DataMember(Name = "Assessername")]
        public string Assessername { get; set; }

        /// <summary>
        /// The date is kept as text. Its format is whatever the sender supplies, and nothing here
        /// checks or converts it.
        /// </summary>
        [DataMember(Name = "Assessmentdate")]
        public string Assessmentdate { get; set; }

        [DataMember(Name = "Assessmenttestcode")]
        public string Assessmenttestcode { get; set; }

        [DataMember(Name = "Assessmenttesttypecode")]
        public string Assessmenttesttypecode { get; set; }

        [DataMember(Name = "Createdby")]
        public string Createdby { get; set; }

        [DataMember(Name = "Version")]
        public string Version { get; set; }

        [DataMember(Name = "UserCode")]
        public string UserCode { get; set; }

        [DataMember(Name = "RoleCode")]
        public string RoleCode { get; set; }


    }
}
