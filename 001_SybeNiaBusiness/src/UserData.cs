/*
 * Thin pass-through to the user profile and category matrix data-access classes, creating a new
 * access object per call, with no validation or caching.
 */
using SybeNia.Common.Entities;
using SybeNia.Data;

namespace SybeNia.Business
{
  public class UserData
  {

    public UserProfile GetProfile(string userID)
    {
      var dal = new UserProfileDataAccess();
      return dal.Get(userID);
    }

    public void UpdateProfile(UserProfile profile)
    {
      var dal = new UserProfileDataAccess();
      dal.Update(profile);
    }

    /// <summary>
    /// The matrix is returned as a raw string, unparsed.
    /// </summary>
    public string GetUserCategoryMatrix()
    {
      var dal = new UserCategoryMatrixDataAccess();
      return dal.Get();
    }

    public string GetUserId(string userEmail)
    {
      var dal = new UserProfileDataAccess();
      return dal.GetUserId(userEmail);
    }
  }
}
