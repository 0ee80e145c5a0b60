/*
 * Describes the SAE J1939 protocol by name and description through one shared instance.
 */
using SeldeVan.Waf.VehicleCom.Entities;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
    public class SaeJ1939 : IProtocol
    {
        private SaeJ1939()
        {
        }

        /// <summary>
        /// The private constructor and this eagerly created field make Protocol return the same
        /// object on every call.
        /// </summary>
        private static SaeJ1939 instance = new SaeJ1939();

        #region properties
        public string Description
        {
            get
            {
                return "SAE J1939 network layer protocol";
            }
        }

        public string Name
        {
            get
            {
                return "SAE J1939";
            }
        }

        public static SaeJ1939 Protocol
        {
            get
            {
                return instance;
            }
        }
        #endregion
    }
}
