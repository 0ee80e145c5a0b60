/*
 * Rejects a null or blank application ID, then returns the first profile the data layer finds for
 * the user and application pair.
 */
using System;
using SybeNia.Common.Entities;
using SybeNia.Common.Entities.Interfaces;
using SybeNia.Data;

namespace SybeNia.Business
{
  public class ApplicationData
  {
    public ApplicationProfile GetApplicationProfile(string userID, string applicationID)
    {
      if (applicationID == null || applicationID.Trim() == "")
      {
        throw new ArgumentException("Must supply argument for applicationID,");
      }
      ApplicationProfile[] profiles = new ApplicationProfileDataAccess().Get(userID, applicationID);
      // Only the first profile is returned; any further ones are ignored.
      return profiles[0];
    }
      
  }
}
