/*
 * An ArrayList of user settings whose typed indexer getter casts each item to UserSetting and
 * throws InvalidCastException for any other object.
 */
using System.Collections;
using System.Runtime.Serialization;

namespace SybeNia.Common.Entities
{
    [CollectionDataContract]
    public class UserSettings : ArrayList
    {
        public new UserSetting this[int index]
        {
            get
            {
                return (UserSetting)base[index];
            }
        }
    }
}
