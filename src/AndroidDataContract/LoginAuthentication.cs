/*
 * Holds one login's client, user, role and reference codes, photo path and Status; without
 * DataContract, serializers take every public property.
 */
namespace ALRILIX.AndroidDataContract
{
    public class LoginAuthentication
    {
        public string ClientCode { get; set; }
        public string PhotoPath { get; set; }
        public string Username { get; set; }
        public string UserCode { get; set; }
        public string RoleCode { get; set; }
        public string UserReferenceCode { get; set; }
        public bool Status { get; set; }
    }
}
