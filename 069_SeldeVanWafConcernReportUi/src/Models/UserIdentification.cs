/*
 * Holds a user's contact details; IsEmpty is true as soon as any one of Name, Phone or Email is
 * missing, and it ignores UserId.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public class UserIdentification
    {
        public string UserId { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(this.Name) || string.IsNullOrEmpty(this.Phone) || string.IsNullOrEmpty(this.Email);
        }
    }
}
