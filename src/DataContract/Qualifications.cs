/*
 * Defines three qualification record shapes: educational, professional and experience. Each has a
 * code, a description and a from/to pair, all held as strings.
 */
namespace ALRILIX
{
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

namespace DataContract
{
/// <summary>
/// Marked DataContract, so the serializer includes only members that carry DataMember, under the
/// names given. ProQualification and ExpQualification lack this class attribute.
/// </summary>
[DataContract]
public class Qualifications
{
[DataMember(Name = "EduQualCode")]
public string EduQualCode { get; set; }

[DataMember(Name = "EduQualifications")]
public string EduQualifications { get; set; }

[DataMember(Name = "EduFrom")]
public string EduFrom { get; set; }

[DataMember(Name="EduTo")]
public string EduTo{get;set;}
}

public class ProQualification
{
[DataMember(Name = "ProQualCode")]
public string ProQualCode { get; set; }

[DataMember(Name = "ProQualifications")]
public string ProQualifications { get; set; }

[DataMember(Name = "ProFrom")]
public string ProFrom { get; set; }

[DataMember(Name="ProTo")]
public string ProTo{get;set;}
}

public class ExpQualification
{
[DataMember(Name = "ExpQualCode")]
public string ExpQualCode { get; set; }

[DataMember(Name = "ExpQualifications")]
public string ExpQualifications { get; set; }

[DataMember(Name = "ExpFrom")]
public string ExpFrom { get; set; }

[DataMember(Name="ExpTo")]
public string ExpTo{get;set;}
}
}
}
