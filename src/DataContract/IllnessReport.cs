/*
 * Describes illness-report data with WCF serialization attributes. IllnessReport_DC groups lists
 * of report rows, multi-illness pairs, causes and main symptoms, along with a Status flag and a
 * Message. Each row class holds only string values. Nothing here has behaviour: callers fill the
 * public lists and properties, and each member carries a DataMember attribute that names its key.
 */
namespace ALRILIX
{
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace DataContract
{
/// <summary>
/// Envelope type. The four lists are public fields with no initializer, so each stays null until a
/// caller assigns it. Status and Message are properties that travel with the lists.
/// </summary>
public class IllnessReport_DC
{
[DataMember(Name = "lstillnessReport")]
public List<IllnessReport> lstillnessReport;

[DataMember(Name = "lstMultiIllness")]
public List<MultiIllness_DC> lstMultiIllness;

[DataMember(Name = "lstMultiIllness")]
public List<MultiIllnessCauseOfIllness> lstIllnessCauseOfIllness;

[DataMember(Name = "lstllnessMainSymptoms")]
public List<MultiIllnessMainSymptoms> lstllnessMainSymptoms;


[DataMember(Name = "Status")]
public bool Status { get; set; }

[DataMember(Name = "Message")]
public string Message { get; set; }


}

/// <summary>
/// One illness record. Every value is a string, including onset, expected recovery, created and
/// modified dates. No date format or numeric range is enforced here, so parsing is left to whatever
/// reads the record.
/// </summary>
public class IllnessReport
{
[DataMember(Name = "Clientcode")]
public string Clientcode { get; set; }
[DataMember(Name = "Illnesscode")]
public string Illnesscode { get; set; }
[DataMember(Name = "Gamecode")]
public string Gamecode { get; set; }
[DataMember(Name = "Teamcode")]
public string Teamcode { get; set; }
[DataMember(Name = "Playercode")]
public string Playercode { get; set; }
[DataMember(Name = "Dateonset")]
public string Dateonset { get; set; }
[DataMember(Name = "Illnessname")]
public string Illnessname { get; set; }
[DataMember(Name = "Chiefcompliant")]
public string Chiefcompliant { get; set; }
[DataMember(Name = "Affectedsystemcode")]
public string Affectedsystemcode { get; set; }
[DataMember(Name = "Mainsymptomcode")]
public string Mainsymptomcode { get; set; }
[DataMember(Name = "Causeofillness")]
public string Causeofillness { get; set; }
[DataMember(Name = "Expertopiniontaken")]
public string Expertopiniontaken { get; set; }
[DataMember(Name = "Xrays")]
public string Xrays { get; set; }
[DataMember(Name = "Ctscans")]
public string Ctscans { get; set; }
[DataMember(Name = "Mriscans")]
public string Mriscans { get; set; }
[DataMember(Name = "Bloodtest")]
public string Bloodtest { get; set; }
[DataMember(Name = "Expecteddateofrecovery")]
public string Expecteddateofrecovery { get; set; }
[DataMember(Name = "Recordstatus")]
public string Recordstatus { get; set; }
[DataMember(Name = "Createdby")]
public string Createdby { get; set; }
[DataMember(Name = "Createddate")]
public string Createddate { get; set; }
[DataMember(Name = "Modifiedby")]
public string Modifiedby { get; set; }
[DataMember(Name = "Modifieddate")]
public string Modifieddate { get; set; }
[DataMember(Name = "PlayerName")]
public string PlayerName { get; set; }
[DataMember(Name = "Assessor")]
public string Assessor { get; set; }
[DataMember(Name = "TeamName")]
public string TeamName { get; set; }
/// <summary>
/// MultiIllness is a single string on the row itself, apart from the MultiIllness_DC list held by
/// the envelope.
/// </summary>
[DataMember(Name = "MultiIllness")]
public string MultiIllness { get; set; }

}


/// <summary>
/// Pairs a client code with an illness code and has no other fields.
/// </summary>
public class MultiIllness_DC
{
[DataMember(Name = "Clientcode")]
public string Clientcode { get; set; }
[DataMember(Name = "Illnesscode")]
public string Illnesscode { get; set; }
}
/// <summary>
/// Holds one symptom text per entry, so several symptoms become several list items.
/// </summary>
public class MultiIllnessMainSymptoms
{
[DataMember(Name = "MainSymptoms")]
public string MainSymptoms { get; set; }
}
public class MultiIllnessCauseOfIllness
{
[DataMember(Name = "CauseOfIllness")]
public string CauseOfIllness { get; set; }
}

}
}
