/*
 * Works out the effective file-system rights that a SID holds on an existing file or directory.
 * GetRights checks its arguments and hands off to GetEffectiveRights. That method collects the
 * access rules whose identity is the SID, the well-known Everyone SID (S-1-1-0), or any group
 * those belong to. It then removes every denied bit from the allowed bits. Group membership is
 * resolved recursively through the local machine's principal store, so domain groups not visible
 * there are not followed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;

namespace SeldeVan.Installer.RequirementValidator
{
    class FileSystemAccess
    {

        /// <summary>
        /// Throws ArgumentException for a null or empty sid or path, and FileNotFoundException when
        /// the path is neither a directory nor a file.
        /// </summary>
        public FileSystemRights GetRights(string sid, string path)
        {
            if (string.IsNullOrEmpty(sid))
            {
                throw new ArgumentException("sid");
            }
            if (string.IsNullOrEmpty(path))
            {
                throw new ArgumentException("path");
            }

            if (!Directory.Exists(path) && !File.Exists(path))
            {
                throw new FileNotFoundException(string.Format("path: {0}", path));
            }

            try
            {
               return this.GetEffectiveRights(sid, path);
            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// Get effective permissions with deny and allow
        /// </summary>
        FileSystemRights GetEffectiveRights(string userSid, string path)
        {
            // Deny outweighs allow whatever the rule order. For example, allow Read|Write and deny
            // Write gives (Read|Write)^Write = Read. With no matching rules the result is 0,
            // meaning no rights.
            FileSystemRights flagsAllow = 0;
            FileSystemRights flagsDeny = 0;

            foreach (FileSystemAccessRule rule in GetAccessRulesArray(userSid, path))
            {
                if (rule.AccessControlType == AccessControlType.Deny)
                    flagsDeny |= rule.FileSystemRights;
                else
                    flagsAllow |= rule.FileSystemRights;
            }

            // The following logic fits because the user is only permitted 
            // to exercise the rights which are granted by the Discretionary 
            // ACLs (as recorded in the Access Rule) 
            // and not denied by any Deny ACLs (as recorded in the Access Rule),
            // and also those granted access by the user's group.
            return (flagsAllow | flagsDeny) ^ flagsDeny;
        }

        FileSystemAccessRule[] GetAccessRulesArray(string userSid, string path)
        {
            FileInfo fi = new FileInfo(path);
            FileSecurity fs = fi.GetAccessControl();

            // Includes both explicit and inherited rules, with identities given as
            // SecurityIdentifier so that IdentityReference.Value is the SID string compared below.
            AuthorizationRuleCollection rules = fs.GetAccessRules(true, true, typeof(SecurityIdentifier));

            IEnumerable<string> sids = GetSecurityIdentifierArray(userSid);

            // Keeps only the rules whose SID is in the collected list, allow and deny alike.
            return rules.Cast<FileSystemAccessRule>()
                .Where(rule => sids.Contains(rule.IdentityReference.Value))
                .ToArray();
        }

        IEnumerable<string> GetSecurityIdentifierArray(string userSid)
        {
            // The rights granted to Everyone also apply to the user, so its SID is always
            // searched.
            List<string> sids = new List<string>() 
		{ 
			userSid ,
            "S-1-1-0"
		};

            // The user's groups are added first, then Everyone's groups are appended to the same
            // growing list.
            List<string> groupSids = GetSubGroupSids(userSid, sids);
            return GetSubGroupSids("S-1-1-0", groupSids);
        }

        List<string> GetSubGroupSids(string sid, IEnumerable<string> existingSids)
        {
            List<string> validSids = new List<string>();
            validSids.AddRange(existingSids);

            // A SID not found in the machine store is treated as having no groups, and the
            // incoming list is returned unchanged.
            using (PrincipalContext context = new PrincipalContext(ContextType.Machine))
            using (Principal group = Principal.FindByIdentity(
                context,
                IdentityType.Sid,
                sid))
            {
                // Group not found, return existing sids
                if (group == null)
                {
                    return validSids;
                }

                // Find all sub-groups
                using (PrincipalSearchResult<Principal> groups = group.GetGroups())
                {
                    foreach (Principal principal in groups)
                    {
                        // Getting sid as string
                        string gSid = principal.Sid.ToString();

                        // Skipping SIDs already in the list keeps nested or circular group
                        // membership from recursing without end.
                        if (validSids.Contains(gSid))
                        {
                            continue;
                        }

                        // The recursive call returns a new list that includes this group's own
                        // parent groups, and it replaces validSids.
                        validSids.Add(gSid);

                        // Get sub-grups of sub-group
                        validSids = GetSubGroupSids(gSid, validSids);
                    }
                }
            }

            return validSids;
        }

    }
}
