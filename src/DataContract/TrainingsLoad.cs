/*
 * Holds one training-load row as strings for activity, time, RPE and bowling time, plus label,
 * legend and value members for charting.
 */
using System.Runtime.Serialization;

namespace ALRILIX.DataContract
{
    public class TrainingsLoad
    {
        [DataMember(Name = "Activity")]
        public string Activity { get; set; }

        [DataMember(Name = "ActivityName")]
        public string ActivityName { get; set; }

        [DataMember(Name = "Time")]
        public string Time { get; set; }

        [DataMember(Name = "RPE")]
        public string RPE { get; set; }

        [DataMember(Name = "label")]
        public string label { get; set; }

        [DataMember(Name = "legend")]
        public string legend { get; set; }

        /// <summary>
        /// legendvalue and value are typed object, so they accept any runtime type; a data-contract
        /// serializer must know that type to read it back.
        /// </summary>
        [DataMember(Name = "legendvalue")]
        public object legendvalue { get; set; }

        [DataMember(Name = "value")]
        public object value { get; set; }

        [DataMember(Name = "Row")]
        public string Row { get; set; }

        [DataMember(Name = "Bowltime")]
        public string Bowltime { get; set; }
    }
}
