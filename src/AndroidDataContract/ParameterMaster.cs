/*
 * Holds one named parameter and its numeric value for a client, as plain properties over private
 * fields.
 */
using System;
using System.Web;

namespace ALRILIX.AndroidDataContract
{
    public class ParameterMaster
    {

        private String _ParameterCode;
        private String _ParameterName;
        /// <summary>
        /// A decimal defaults to zero, so an unset value cannot be told apart from an explicit
        /// zero.
        /// </summary>
        private decimal _ParameterValue;
        private String _ClientCode;
        private String _CreatedBy;
        /// <summary>
        /// Kept as a string, not a bool; which text means true is up to callers.
        /// </summary>
        private String _IsSystemGenerated;
        public string ParameterCode { get => _ParameterCode; set => _ParameterCode = value; }
        public string ParameterName { get => _ParameterName; set => _ParameterName = value; }
        public decimal ParameterValue { get => _ParameterValue; set => _ParameterValue = value; }
        public string ClientCode { get => _ClientCode; set => _ClientCode = value; }
        public string CreatedBy { get => _CreatedBy; set => _CreatedBy = value; }
        public string IsSystemGenerated { get => _IsSystemGenerated; set => _IsSystemGenerated = value; }
    }
}
