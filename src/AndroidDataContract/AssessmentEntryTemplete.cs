/*
 * Wraps a single template string in a data contract, serialized under the key Templete.
 */
using System.Runtime.Serialization;


namespace ALRILIX.AndroidDataContract
{
    [DataContract]
    public class AssessmentEntryTemplete
    {
        private string templete;
       

        [DataMember(Name = "Templete")]
        public string Templete
        {
            get { return templete; }
            set { templete = value; }
        }

        
    }
}
