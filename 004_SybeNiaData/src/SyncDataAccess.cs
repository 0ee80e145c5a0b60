/*
 * Replaces the locally cached partner and user data with an authorization response from the
 * central service. ExecuteSync first copies the unit system and language preferences already
 * stored for each existing user into the response, and fills a missing category matrix from the
 * database. It then calls ExecuteInit. ExecuteInit reads the current keys, opens one transaction,
 * clears the tables and creates new keys. It carries synchronization settings over to the new
 * keys, converts each response section into local entities and inserts them with the new keys, and
 * records the sync ID. When one user is synced, it also re-encrypts the other users' rows from the
 * old keys to the new ones. The public ClearDatabase empties the tables in a transaction of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;
using The = SybeNia.Common.Entities;

namespace SybeNia.Data
{
    #region SyncDataAccess
    public class SyncDataAccess : BaseDataAccess
    {
        #region Methods
        /// <summary>
        /// Opens its own connection and transaction. clearAll also empties the synchronization
        /// table, which a sync leaves in place.
        /// </summary>
        public void ClearDatabase(bool clearAll)
        {
            // Always use transaction for table manipulation.
            using (DbConnection cnn = DB.CreateConnection())
            {
                cnn.Open();
                using (DbTransaction tran = cnn.BeginTransaction())
                {
                    // userId is null here, so every user-dependent table is emptied completely,
                    // not just one user's rows.
                    ClearDatabase(tran, clearAll, null);
                    tran.Commit();
                }
            }
        }
        /// <summary>
        /// Deletes run in a fixed order: user-keyed tables first, then partner-level tables, then
        /// the basic tables including the stored keys. A non-empty userId limits only the first
        /// four deletes to that user; every other table is emptied completely.
        /// </summary>
        private void ClearDatabase(DbTransaction tran, bool clearAll, string userId)
        {
            try
            {
                // USER ID DEPENDANT...
                ClearTable(ApplicationProfileDataAccess.Table, tran, userId);
                ClearTable(NavigationStructureDataAccess.Table, tran, userId);
                ClearTable(AuthorityDataAccess.Table, tran, userId);
                ClearTable(UserProfileDataAccess.Table, tran, userId);
                // USER AND PARTNER DEPENDANT...
                ClearTable(PartnerSettingsDataAccess.Table, tran);
                ClearTable(BusinessAreaDataAccess.Table, tran);
                // BASIC...
                ClearTable(ApplicationIdentityDataAccess.Table, tran);
                ClearTable(PartnerProfileDataAccess.Table, tran);
                ClearTable(UserCategoryMatrixDataAccess.Table, tran);
                ClearTable(SyncIdDataAccess.Table, tran);
                ClearTable(SecurityDataAccess.Table, tran);
                // If user is full clear, clear the synchronization as well
                if (clearAll)
                    ClearTable(SynchronizationDataAccess.Table, tran);
            }
            catch (Exception)
            {
                // On any failure the transaction is rolled back and the exception is rethrown, so
                // the caller never reaches its Commit.
                if (tran != null)
                    tran.Rollback();
                throw;
            }
        }
        private void ClearTable(string tableName, DbTransaction tran)
        {
            ClearTable(tableName, tran, null);
        }
        /// <summary>
        /// The table name is formatted into the SQL, so it must come from a Table property. The
        /// user ID is passed as a parameter. For example, UserProfile with a userId produces
        /// "Delete FROM UserProfile WHERE UserId=" followed by the parameter name.
        /// </summary>
        private void ClearTable(string tableName, DbTransaction tran, string userId)
        {
            string sql = string.Format("Delete FROM {0}", tableName);
            if (!string.IsNullOrEmpty(userId))
                sql += string.Format(" WHERE UserId={0}", ParamUserID);
            using (DbCommand cmd = DB.GetSqlStringCommand(sql))
            {
                if (!string.IsNullOrEmpty(userId))
                    DB.AddInParameter(cmd, ParamUserID, System.Data.DbType.String, userId);
                DB.ExecuteNonQuery(cmd, tran);
            }
        }

        /// <summary>
        /// Returns false when the partner ID is null or empty. A null Partner or PartnerProfile
        /// throws instead of returning false.
        /// </summary>
        public bool IsValidSyncData(AuthorizationResponse response)
        {
            if (string.IsNullOrEmpty(response.Partner.PartnerProfile.PartnerId))
                return false;
            if (response.Partner.Users.Length < 0)
                return false;
            return true;
        }
        /// <summary>
        /// Exectute Init (from Config).
        /// </summary>
        /// <param name="response"></param>
        /// <param name="userId"></param>
        public void ExecuteInit(AuthorizationResponse response, string userId)
        {
            // The local time of this call becomes the date stored with the sync ID.
            ExecuteInit(response, DateTime.Now, userId);
        }

        private void ExecuteInit(AuthorizationResponse response, DateTime syncDate, string userId)
        {
            // Get the relevant sections
            PartnerProfile bcPartnerProfile = response.Partner.PartnerProfile;
            PartnerSetting[] bcPartnerSettings = response.Partner.PartnerSettings;
            BusinessArea[] bcBusinessAreas = response.Partner.BusinessAreas;
            // The users are copied into a List so that FindAll can select which of them to write.
            List<User> bcUsers = new List<User>(response.Partner.Users);
           
            string syncId = response.SyncId;
            string userSettings = response.UserCategoryMatrix;

            // An invalid response returns silently, before anything is cleared or written.
            if (!IsValidSyncData(response))
                return;

            // Get stores new keys when there are none; it runs before this transaction takes the write lock.
            SecurityDataAccess securityDataAccess = new SecurityDataAccess();
            // currentKey is kept for later: it is needed to read the synchronization settings and
            // the other users' rows that are still encrypted with it.
            The.SybeNiaData currentKey = securityDataAccess.Get();

            using (DbConnection cnn = DB.CreateConnection())
            {
                cnn.Open();
                using (DbTransaction tran = cnn.BeginTransaction())
                {
                    // The clear, the new keys and every insert below share tran. Nothing becomes
                    // visible until the Commit at the end, and a throw anywhere leaves the
                    // transaction uncommitted.
                    ClearDatabase(tran, false, userId);

                    // The clear emptied the security table, and new keys are created here. From
                    // this point every insert is encrypted with newKey.
                    The.SybeNiaData newKey = securityDataAccess.RecreateKeys(tran);
                    // Synchronization settings survive the clear. When keys existed before, the
                    // settings are read with the old key and written back under the new one. With
                    // no earlier key there is nothing to carry over.
                    if (currentKey != null)
                    {
                        SynchronizationDataAccess synchronizationDataAccess = new SynchronizationDataAccess(currentKey);
                        The.SynchronizationSettings synchronizationSettings = synchronizationDataAccess.Get();
                        if (synchronizationSettings != null)
                        {
                            synchronizationDataAccess = new SynchronizationDataAccess(newKey);
                            synchronizationDataAccess.Update(synchronizationSettings, tran);
                        }
                    }

                    #region PartnerProfile Conversion
                    // The service fields are copied one by one into the local entity. Its
                    // PartnerId is also the key for the partner settings and business area rows
                    // below.
                    The.PartnerProfile partnerProfile = new The.PartnerProfile
                    {
                        PartnerId = bcPartnerProfile.PartnerId,
                        PartnerName = bcPartnerProfile.PartnerName,
                        PartnerStatus = bcPartnerProfile.PartnerStatus,
                        MainBusinessArea = bcPartnerProfile.MainBusinessArea,
                        CountryCode = bcPartnerProfile.CountryCode,
                        TdiMarket = bcPartnerProfile.TdiMarket,
                        TdiDealerNumber = bcPartnerProfile.TdiDealerNumber
                    };
                    PartnerProfileDataAccess partnerProfileDataAccess = new PartnerProfileDataAccess(newKey);
                    partnerProfileDataAccess.Insert(partnerProfile.PartnerId, partnerProfile, tran);
                    #endregion

                    #region PartnerSettings Conversion
                    // All partner settings are collected into one PartnerSettings object, which is
                    // stored as a single row.
                    The.PartnerSettings partnerSettings = new The.PartnerSettings();
                    foreach (The.WelvolioCentral.AuthService.PartnerSetting setting in bcPartnerSettings)
                    {
                        The.PartnerSetting s = new The.PartnerSetting
                            {
                                ID = setting.ID,
                                Value = setting.Value,
                                Description = setting.Description,
                                AppId = setting.AppId
                            };
                        partnerSettings.Add(s);
                    }
                    PartnerSettingsDataAccess partnerSettingsDataAccess = new PartnerSettingsDataAccess(newKey);
                    partnerSettingsDataAccess.Insert(partnerProfile.PartnerId, partnerSettings, tran);
                    #endregion

                    #region BusinessAreas Conversion

                    // As with the settings, all business areas go into one collection stored under
                    // the partner ID.
                    The.BusinessAreas businessAreas = new The.BusinessAreas();
                    foreach (BusinessArea area in bcBusinessAreas)
                    {
                        The.BusinessArea businessArea = new The.BusinessArea
                        {
                            Area = area.Area
                        };
                        businessAreas.Add(businessArea);
                    }
                    BusinessAreaDataAccess businessAreaDataAccess = new BusinessAreaDataAccess(newKey);
                    businessAreaDataAccess.Insert(partnerProfile.PartnerId, businessAreas, tran);

                    #endregion

                    #region for User
                    // With no userId, every user in the response is written. Otherwise only the
                    // user whose ID matches after upper-casing is written; for example, userId
                    // "abc" matches "ABC".
                    foreach (The.WelvolioCentral.AuthService.User u in bcUsers.FindAll(u => string.IsNullOrEmpty(userId) || u.UserProfile.UserID.ToUpper() == userId.ToUpper()))
                    {
                        The.UserProfile userProf = new The.UserProfile
                        {
                            UserID = u.UserProfile.UserID,
                            FirstName = u.UserProfile.FirstName,
                            LastName = u.UserProfile.LastName,
                            Email = u.UserProfile.Email,
                            Phone = u.UserProfile.Phone,
                            AddressLine1 = u.UserProfile.AddressLine1,
                            AddressLine2 = u.UserProfile.AddressLine2,
                            AddressLine3 = u.UserProfile.AddressLine3,
                            City = u.UserProfile.City,
                            CountryCode = u.UserProfile.CountryCode,
                            PreferredLanguageCode = u.UserProfile.PreferredLanguageCode,
                            PreferredLanguageCode2 = u.UserProfile.PreferredLanguageCode2,
                            Authentication = u.UserProfile.Authentication,
                            UnitSystem = u.UserProfile.UnitSystem,
                            ZipCode = u.UserProfile.ZipCode
                        };

                        UserProfileDataAccess userProfileDataAccess = new UserProfileDataAccess(newKey);
                        userProfileDataAccess.Insert(userProf, tran);

                        // Insert navigation structure. This can be null, in which case just skip inserting it.
                        if (u.NavXml != null)
                        {
                            NavigationStructureDataAccess navigationStructureDataAccess = new NavigationStructureDataAccess(newKey);
                            navigationStructureDataAccess.Insert(userProf.UserID, u.NavXml, tran);
                        }

                        // Each application of the user produces one application profile row, with
                        // its settings, and one authority row.
                        foreach (UserApplication uPof in u.Applications)
                        {
                            The.AppSettings appSettings = new The.AppSettings();
                            foreach (The.WelvolioCentral.AuthService.AppSetting s in uPof.ApplicationSettings)
                            {
                                The.AppSetting a = new The.AppSetting
                                {
                                    ID = s.ID,
                                    Value = s.Value,
                                    Description = s.Description
                                };
                                appSettings.Add(a);
                            }
                            The.ApplicationProfile applicationProfile = new The.ApplicationProfile
                            {
                                UserID = userProf.UserID,
                                AppID = uPof.ID,
                                AppSettings = appSettings
                            };
                            ApplicationProfileDataAccess applicationProfileDataAccess = new ApplicationProfileDataAccess(newKey);
                            applicationProfileDataAccess.Insert(applicationProfile, tran);

                            //Insert Authority 
                            The.Authorities authorities = new The.Authorities();
                            foreach (The.WelvolioCentral.AuthService.Authority uAuth in uPof.Authorities)
                            {
                                The.Authority a = new The.Authority
                                {
                                    ID = uAuth.ID,
                                    Description = uAuth.Description
                                };
                                authorities.Add(a);
                            }

                            The.AuthorizationProfile auth = new The.AuthorizationProfile
                            {
                                UserID = userProf.UserID,
                                AppID = uPof.ID,
                                MainApplication = uPof.MainApplicationId
                            };

                            // When the application lists no authorities, Authorities is left unset
                            // instead of holding an empty collection.
                            if (authorities.Count > 0)
                                auth.Authorities = authorities;

                            AuthorityDataAccess authorityDataAccess = new AuthorityDataAccess(newKey);
                            authorityDataAccess.Insert(auth, tran);
                        }
                    }
                    #endregion

                    #region User Category Matrix Conversion
                    // Only a null matrix skips this insert; an empty string is still written.
                    if (userSettings != null)
                    {
                        UserCategoryMatrixDataAccess userCategoryMatrixDataAccess = new UserCategoryMatrixDataAccess(newKey);
                        userCategoryMatrixDataAccess.Insert(userSettings, tran);
                    }
                    #endregion

                    #region Populate SyncId
                    SyncIdDataAccess sdbAccess = new SyncIdDataAccess(newKey);
                    // The clear emptied SyncId, so this is the only row the readers in
                    // SyncIdDataAccess will find.
                    sdbAccess.Insert(syncId, syncDate, tran);
                    #endregion

                    // In a single-user sync the other users' rows were not deleted and are still
                    // encrypted with currentKey. Each of these four tables is therefore rewritten
                    // with newKey; otherwise those rows could not be decrypted after the commit.
                    if (!string.IsNullOrEmpty(userId))
                    {
                        ApplicationProfileDataAccess applicationProfileDataAccess = new ApplicationProfileDataAccess(currentKey);
                        applicationProfileDataAccess.ReencryptAllOtherUsersDataWithNewSecurityKeys(userId, currentKey, newKey, tran);

                        AuthorityDataAccess authorityDataAccess = new AuthorityDataAccess(currentKey);
                        authorityDataAccess.ReencryptAllOtherUsersDataWithNewSecurityKeys(userId, currentKey, newKey, tran);

                        NavigationStructureDataAccess navigationStructureDataAccess = new NavigationStructureDataAccess(currentKey);
                        navigationStructureDataAccess.ReencryptAllOtherUsersDataWithNewSecurityKeys(userId, currentKey, newKey, tran);

                        UserProfileDataAccess userProfileDataAccess = new UserProfileDataAccess(currentKey);
                        userProfileDataAccess.ReencryptAllOtherUsersDataWithNewSecurityKeys(userId, currentKey, newKey, tran);
                    }

                    // Commit makes the clear, the new keys and all inserts visible at the same
                    // moment.
                    tran.Commit();
                }
            }
        }

        /// <summary>
        /// Local preferences win over the response. For each user with a stored profile, the unit
        /// system and both preferred languages are copied into the response object before it is
        /// written.
        /// </summary>
        public void ExecuteSync(AuthorizationResponse response, string userId)
        {
            if (!IsValidSyncData(response))
                return;

            // Built with the keys stored before this sync, which are the keys the existing
            // profiles were encrypted with.
            UserProfileDataAccess userProfileDataAccess = new UserProfileDataAccess();
            foreach (The.WelvolioCentral.AuthService.User user in response.Partner.Users)
            {
                The.UserProfile existingUserProfile = userProfileDataAccess.Get(user.UserProfile.UserID);
                if (existingUserProfile != null)
                {
                    user.UserProfile.UnitSystem = existingUserProfile.UnitSystem;
                    user.UserProfile.PreferredLanguageCode = existingUserProfile.PreferredLanguageCode;
                    user.UserProfile.PreferredLanguageCode2 = existingUserProfile.PreferredLanguageCode2;
                }
            }

            #region Populate Global User Matrix
            // The response is modified in place, so the caller's object keeps these values
            // afterwards.
            if (string.IsNullOrEmpty(response.UserCategoryMatrix))
            {
                SecurityDataAccess securityDataAccess = new SecurityDataAccess();
                UserCategoryMatrixDataAccess userCategoryMatrixDataAccess = new UserCategoryMatrixDataAccess(securityDataAccess.Get());
                response.UserCategoryMatrix = userCategoryMatrixDataAccess.Get();
            }
            #endregion

            ExecuteInit(response, userId);
        }
        #endregion
    }
    #endregion
}
