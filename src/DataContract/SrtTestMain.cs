/*
 * TestMMT is a data contract for one test row: client and test codes, joint, motion, muscle and
 * side, per-side values and results, and audit fields. lstTestMMTType nests more TestMMT items, so
 * the same type carries both the outer object and its list of rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web;

namespace ALRILIX.DataContract {
	[DataContract]
	public class TestMMT
	{

		/// <summary>
		/// This recursive list field lets a nested item carry its own list in turn.
		/// </summary>
		[DataMember(Name = "lstTestMMTType")]
		public List<TestMMT> lstTestMMTType;
		
		[DataMember(Name = "Clientcode")]
		public String Clientcode { get; set; }

		[DataMember(Name = "Testcode")]
		public String Testcode { get; set; }

		[DataMember(Name = "Joint")]
		public String Joint { get; set; }

		[DataMember(Name = "Motion")]
		public String Motion { get; set; }

		[DataMember(Name = "Muscle")]
		public String Muscle { get; set; }

		[DataMember(Name = "Side")]
		public String Side { get; set; }

		
		[DataMember(Name = "SideName")]
		public String SideName { get; set; }
		[DataMember(Name = "Result")]
		public String Result { get; set; }
		[DataMember(Name = "ResultName")]
		public String ResultName { get; set; }
		
		[DataMember(Name = "Recordstatus")]
		public String Recordstatus { get; set; }

		[DataMember(Name = "Createdby")]
		public String Createdby { get; set; }
		
		/// <summary>
		/// Audit dates are strings, so serialization checks no date format.
		/// </summary>
		[DataMember(Name = "Createddate")]
		public String Createddate { get; set; }
		
		[DataMember(Name = "Modifiedby")]
		public String Modifiedby { get; set; }
		
		[DataMember(Name = "Modifieddate")]
		public String Modifieddate { get; set; }
		
		[DataMember(Name = "Status")]
		public String Status { get; set; }

		/// <summary>
		/// Value-type members cannot be null. Input without isChecked, isIgnored or OrderNo yields
		/// false or 0, which looks the same as a sent false or 0.
		/// </summary>
		[DataMember(Name = "isChecked")]
		public Boolean isChecked { get; set; }

		[DataMember(Name = "OrderNo")]
		public int OrderNo { get; set; }

		/// <summary>
		/// Left, Right and Center sit beside Value, while ResultLeft, ResultRight and ResultCenter
		/// are separate strings. Nothing here fills one set from the other.
		/// </summary>
		[DataMember(Name = "Left")]
		public String Left { get; set; }

		[DataMember(Name = "Right")]
		public String Right { get; set; }

		[DataMember(Name = "Center")]
		public String Center { get; set; }
						
		[DataMember(Name = "Value")]
		public String Value { get; set; }
		[DataMember(Name = "Remarks")]
		public String Remarks { get; set; }
		[DataMember(Name = "Inference")]
		public String Inference { get; set; }

        [DataMember(Name = "ResultRight")]
        public String ResultRight { get; set; }
        [DataMember(Name = "ResultLeft")]
        public String ResultLeft { get; set; }
        [DataMember(Name = "ResultCenter")]
        public String ResultCenter { get; set; }

		[DataMember(Name = "isIgnored")]
		public Boolean isIgnored { get; set; }
	}
}
