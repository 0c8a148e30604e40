/*
 * Holds a titled rule text with up to three attached files, each stored as a title and URL in
 * matching numbered fields.
 */
using App.Entities.Common;

namespace App.Entities
{
    public class Rules : BaseEntity
    {
        public string Title { get; set; }

        public string Description { get; set; }

        public string FileTitle1 { get; set; }

        public string FileTitle2 { get; set; }

        public string FileTitle3 { get; set; }

        public string FileUrl1 { get; set; }

        public string FileUrl2 { get; set; }

        public string FileUrl3 { get; set; }
    }
}
