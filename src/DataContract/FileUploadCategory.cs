/*
 * Holds one category and sub-category pair, each as a code and a display name, all four as plain
 * strings.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ALRILIX.DataContract
{
   public class FileUploadCategory
   {
        [DataMember(Name = "categoryCode")]
        public string categoryCode { get; set; }
        [DataMember(Name = "categoryName")]
        public string categoryName { get; set; }
        [DataMember(Name = "subCategoryCode")]
        public string subCategoryCode { get; set; }
        [DataMember(Name = "subCategoryName")]
        public string subCategoryName { get; set; }
    }
}
