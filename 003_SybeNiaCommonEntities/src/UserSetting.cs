/*
 * A NameValuePair under its own type, so profile entries serialize as UserSetting data contracts.
 */
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
    [DataContract]
    public class UserSetting:NameValuePair
    {
        public UserSetting()
        {
        }
        public UserSetting(string name,string aValue):base(name,aValue)
        {
        }
    }
}
