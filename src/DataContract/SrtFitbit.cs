/*
 * Holds data contracts for activity and heart-rate reports. fibitReport is a single catch-all type
 * whose nested lists hold more fibitReport objects, so the same class serves as the outer request
 * or response and as each row inside it. fibitHeartChart carries heart-rate zone rows, and
 * fibitReportChart carries a date/value pair. No logic runs here, and the shown members hold every
 * reading as a string.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;

namespace ALRILIX.DataContract {
	/// <summary>
	/// Only members marked DataMember are serialized. A member with a Name is written under that
	/// exact key, and the rest use the member name. The serializer leaves a member that is missing
	/// from the input at its default, which is null for every list and string here.
	/// </summary>
	[DataContract]
	public class fibitReport
	{

		/// <summary>
		/// Lists of the same type make the contract recursive. An item may fill any of these lists
		/// itself, and nothing here limits how deep the nesting goes.
		/// </summary>
		[DataMember(Name = "lstplayerFitbitDetails")]
		public List<fibitReport> lstplayerFitbitDetails;

		[DataMember(Name = "lstVideoGridDetails")]
		public List<fibitReport> lstVideoGridDetails;
		[DataMember(Name = "fitbitDeviceDetails")]
		public List<fibitReport> fitbitDeviceDetails;
		
		[DataMember(Name = "Userreferencecode")]
		public String Userreferencecode { get; set; }
		/// <summary>
		/// These are parallel series of text values. Nothing here ties lstDates[i] to
		/// lstcalories[i], so any pairing by index is up to the code that fills them.
		/// </summary>
		[DataMember]
		public List<string> lstcalories { get; set; }
		[DataMember]
		public List<string> lstdistance { get; set; }
		[DataMember]
		public List<string> lststeps { get; set; }
		[DataMember]
		public List<string> lstfloors { get; set; }
		[DataMember]
		public List<string> lstminutesVeryActive { get; set; }
		[DataMember]
		public List<string> lstDates { get; set; }

		/// <summary>
		/// These activity lists are public fields rather than properties. The serializer handles
		/// both the same way once they carry DataMember.
		/// </summary>
		[DataMember(Name = "activitiesdistance")]
		public List<fibitReport> activitiesdistance;

		[DataMember(Name = "activitiescalories")]
		public List<fibitReport> activitiescalories;

		[DataMember(Name = "activitiessteps")]
		public List<fibitReport> activitiessteps;

		[DataMember(Name = "activitiesfloors")]
		public List<fibitReport> activitiesfloors;

		[DataMember(Name = "activitiesminutesVeryActive")]
		public List<fibitReport> activitiesminutesVeryActive;

		[DataMember(Name = "activitiesheart")]
		public List<fibitReport> activitiesheart;

		[DataMember(Name = "customHeartRateZones")]
		public List<fibitReport> customHeartRateZones;

		[DataMember(Name = "heartRateZones")]
		public List<fibitReport> heartRateZones;

		[DataMember(Name = "playerDetails")]
		public List<fibitReport> playerDetails;
		[DataMember(Name = "clientCode")]
		public String clientCode { get; set; }
		[DataMember(Name = "moduleCode")]
		public String moduleCode { get; set; }


		[DataMember(Name = "Createdby")]
		public String Createdby { get; set; }
		
		[DataMember(Name = "Module")]
		public String Module { get; set; }
		
		[DataMember(Name = "ModuleName")]
		public String ModuleName { get; set; }
		
		/// <summary>
		/// PlayerCode and playerCode are separate members whose keys differ only by case.
		/// Deserializing sets whichever key the input uses and leaves the other null.
		/// </summary>
		[DataMember(Name = "PlayerCode")]
		public String PlayerCode { get; set; }
		[DataMember(Name = "playerCode")]
		public String playerCode { get; set; }
		[DataMember(Name = "PlayerName")]
		public String PlayerName { get; set; }

		[DataMember(Name = "clientId")]
		public String clientId { get; set; }

		[DataMember(Name = "secretId")]
		public String secretId { get; set; }
		[DataMember(Name = "callbackURI")]
		public String callbackURI { get; set; }
		[DataMember(Name = "authorizationURI")]
		public String authorizationURI { get; set; }
		[DataMember(Name = "refreshTokenURI")]
		public String refreshTokenURI { get; set; }



		/// <summary>
		/// Numeric readings such as max, min, minutes and caloriesOut are strings. The serialized
		/// form carries them as text, and any code that needs numbers must parse them.
		/// </summary>
		[DataMember(Name = "max")]
		public String max { get; set; }
		[DataMember(Name = "min")]
		public String min { get; set; }
		[DataMember(Name = "minutes")]
		public String minutes { get; set; }
		[DataMember(Name = "name")]
		public String name { get; set; }
		[DataMember(Name = "caloriesOut")]
		public String caloriesOut { get; set; }
		[DataMember(Name = "dateTime")]
		public String dateTime { get; set; }
		[DataMember(Name = "value")]
		public String value { get; set; }




		/// <summary>
		/// Heart-rate zone rows use the narrower fibitHeartChart type, whose five keys match the
		/// zone members of the same names on this class.
		/// </summary>
		[DataMember(Name = "lstheartRates")]
		public List<fibitHeartChart> lstheartRates;

		[DataMember(Name = "activityDate")]
		public String activityDate { get; set; }
		[DataMember(Name = "activityValue")]
		public String activityValue { get; set; }
		[DataMember(Name = "status")]
		public String status { get; set; }
		[DataMember(Name = "restingHeartRate")]
		public String restingHeartRate { get; set; }
	}

	/// <summary>
	/// Its member names match activityDate and activityValue on fibitReport. Because no Name is
	/// given, the serialized keys are the member names.
	/// </summary>
	[DataContract]
	public class fibitReportChart
	{
		[DataMember]
		public String activityDate { get; set; }
		[DataMember]
		public String activityValue { get; set; }
	}

	/// <summary>
	/// It declares no members, so it serializes to an empty object.
	/// </summary>
	[DataContract]
	public class fibitHeartValues    
	{
	}

	[DataContract]
	public class fibitHeartChart
	{
		[DataMember(Name = "caloriesOut")]
		public String caloriesOut { get; set; }
		[DataMember(Name = "max")]
		public String max { get; set; }
		[DataMember(Name = "min")]
		public String min { get; set; }
		[DataMember(Name = "minutes")]
		public String minutes { get; set; }
		[DataMember(Name = "name")]
		public String name { get; set; }
	}
}
