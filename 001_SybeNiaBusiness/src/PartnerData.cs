using System;
using SybeNia.Common.Entities;
using SybeNia.Data;

namespace SybeNia.Business
{
  public class PartnerData
  {
    /// <summary>
    /// Retrieves the partner's profile from the data-store.
    /// </summary>
    /// <returns>A <see cref="PartnerProfile"/>.</returns>
    public PartnerProfile GetProfile()
    {
      try
      {
        PartnerProfileDataAccess dal = new PartnerProfileDataAccess();
       
        return dal.Get();
      }
      catch (Exception)
      {
        return new PartnerProfile();
      }
    }

    /// <summary>
    /// Retrieves the partner's settings from the data-store.
    /// </summary>
    /// <returns>A <see cref="PartnerSettings"/>.</returns>
    public PartnerSettings GetSettings()
    {
      try
      {
        PartnerSettingsDataAccess dal = new PartnerSettingsDataAccess();

        return dal.Get();
      }
      catch (Exception)
      {
        return new PartnerSettings();
      }
    }

    public BusinessAreas GetBusinessAreas()
    {
      try
      {
        BusinessAreaDataAccess dal = new BusinessAreaDataAccess();

        return dal.Get();
      }
      catch (Exception)
      {
        return new BusinessAreas();
      }
    }

    /// <summary>
    /// Retrieves the applicationIdentities from the data-store.
    /// </summary>
    /// <returns>A <see cref="ApplicationIdentities"/>.</returns>
    public ApplicationIdentities GetApplicationIdentities()
    {
      try
      {
        ApplicationIdentityDataAccess applicationIdentityDataAccess = new ApplicationIdentityDataAccess();

        return applicationIdentityDataAccess.Get();
      }
      catch (Exception)
      {
        return new ApplicationIdentities();
      }
    }

    public static bool IsDatabaseEmpty
    {
      get
      {
        PartnerProfileDataAccess dal = new PartnerProfileDataAccess(null);
        return dal.IsDatabaseEmpty();
      }
    }
  }
}
