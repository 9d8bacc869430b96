/*
 * Defines the abstract contract every mail domain implements: its name, settings, users, aliases,
 * group policies and hierarchies, folders and storage statistics. Instances are passed by
 * reference across AppDomains. The static comparers, chosen through GetCompareDelegate, let
 * callers such as the configuration manager sort domain lists by name in either direction. The
 * nested enums state which field a search inspects and how the search string must match it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Mail;
using System.Xml.Serialization;

namespace TaldaTec.TorlaNor.Config
{
	/// <summary>
	/// Marked Serializable while also deriving from MarshalByRefObject; across remoting boundaries
	/// the by-reference marshalling applies.
	/// </summary>
	[Serializable]
	public abstract class TorlaNorDomainBase : MarshalByRefObject, ITorlaNorFolderOwner
	{
		/// <summary>
		/// Message of the InvalidOperationException thrown when an add that checks the license
		/// would exceed the domain limit.
		/// </summary>
		public const string DOMAIN_LIMIT_EXCEPTION = "You have reached the limit of number of domains supported by the license.";

		/// <summary>
		/// This assigns the abstract DomainName property, so the derived setter runs before the
		/// derived constructor body and must not rely on fields that body sets.
		/// </summary>
		public TorlaNorDomainBase(string DomainName)
		{
			this.DomainName = DomainName;
		}

		#region Comparers

		/// <summary>
		/// Ascending order by name, ignoring case, with null domains placed first. Example: b,
		/// null, A sorts to null, A, b.
		/// </summary>
		public static int CompareByDomainName (TorlaNorDomainBase d1, TorlaNorDomainBase d2)
		{
			// one is null, the other is not => non equal
			if (d1 == null)
			{
				// both are null => equal
				if (d2 == null)
				{
					return 0;
				}
				return -1;
			}
			if (d2 == null)
			{
				return 1;
			}
			// compare DomainName
			return String.Compare(d1.DomainName, d2.DomainName, System.StringComparison.OrdinalIgnoreCase);
		}
		/// <summary>
		/// Mirror of CompareByDomainName: the names are compared in swapped order and null domains
		/// go last. Example: b, null, A sorts to b, A, null.
		/// </summary>
		public static int CompareByDomainNameDesc (TorlaNorDomainBase d1, TorlaNorDomainBase d2)
		{
			// one is null, the other is not => non equal
			if (d1 == null)
			{
				// both are null => equal
				if (d2 == null)
				{
					return 0;
				}
				return 1;
			}
			if (d2 == null)
			{
				return -1;
			}
			// compare DomainName
			return String.Compare(d2.DomainName, d1.DomainName, System.StringComparison.OrdinalIgnoreCase);
		}

		#endregion Comparers

		#region Comparer matrixes

		/// <summary>
		/// Any sortBy other than DomainName, including None, falls back to ascending name order
		/// whatever sortDir is.
		/// </summary>
		public static Comparison<TorlaNorDomainBase> GetCompareDelegate (TorlaNorDomainBase.SortBy sortBy, SortingDirection sortDir)
		{
			switch (sortBy)
			{
				case TorlaNorDomainBase.SortBy.DomainName:
					if (sortDir == SortingDirection.Ascending)
					{
						return new Comparison<TorlaNorDomainBase>(CompareByDomainName);
					}
					else
					{
						return new Comparison<TorlaNorDomainBase>(CompareByDomainNameDesc);
					}
			}
			return new Comparison<TorlaNorDomainBase>(CompareByDomainName);
		}
		#endregion

		/// <summary>
		/// None keeps the list's current order; TorlaNorConfigManager.GetDomain sorts only for
		/// DomainName.
		/// </summary>
		public enum SortBy : int
		{
			None = 0,
			DomainName = 1
		}

		#region existing declarations

		/// <summary>
		/// Selects which user field GetUser compares with the search string.
		/// </summary>
		public enum GetUserBy : int
		{
			AllFields = 0,
			AccountName = 1,
			FirstName = 2,
			MiddleName = 3,
			LastName = 4
		}
		public enum GetAliasBy : int
		{
			AllFields = 0,
			AliasName = 1,
			Description = 2,
			Members = 3
		}
		public enum GetGroupPolicyBy : int
		{
			AllFields = 0,
			GroupPolicyName = 1,
			Description = 2
		}
		public enum GetGroupHierarchyBy : int
		{
			AllFields = 0,
			GroupHierarchyName = 1,
			Description = 2
		}
		/// <summary>
		/// How the search string must match a field: at its start, anywhere in it, or in full. The
		/// configuration manager passes Anywhere with an empty string when it fetches a domain's
		/// group policies for deletion.
		/// </summary>
		public enum MatchingCondition : int
		{
			Beginning = 0,
			Anywhere = 1,
			Exact = 2
		}

		/// <summary>
		/// The configuration manager matches this name ignoring case and uses it as the folder name
		/// under the users directory. EditDomain sets it and restores it on failure.
		/// </summary>
		public abstract string DomainName { get; set; }
		/// <summary>
		/// TorlaNorConfigManager.NoOfUsers sums this value over all domains.
		/// </summary>
		public abstract int NoOfUsers { get; }
		public abstract int NoOfGroupPolicies { get; }
		public abstract int NoOfAliases { get; }
		public abstract int NoOfGroupHierarchies { get; }
		/// <summary>
		/// The configuration manager sets this object's Parent to the system-level settings when
		/// the domain is registered and clears it when the domain is deleted.
		/// </summary>
		public abstract TorlaNorSettingsDomainLevel Settings { get; }

		#region User functions
		public abstract List<TorlaNorUser> GetUser(GetUserBy field, MatchingCondition condition, string searchString);
		public abstract List<TorlaNorUser> GetUser(GetUserBy field, MatchingCondition condition, string searchString, TorlaNorUser.SortBy sortBy, SortingDirection sortDir);
		public abstract ReadOnlyCollection<TorlaNorUser> GetReservedUser();
		public abstract TorlaNorUser GetUser(string accountName);
		/// <summary>
		/// The reserved-user overloads are internal, so only code in this assembly can read, add or
		/// delete reserved accounts.
		/// </summary>
		internal abstract TorlaNorUser GetReservedUser(string accountName);
		/// <summary>
		/// The configuration manager passes the full email address as username, not only the local
		/// part.
		/// </summary>
		public abstract bool Authenticate(string username, string password);
		/// <summary>
		/// The batch overloads take a ref list for the entries they report back.
		/// </summary>
		public abstract bool AddUser(List<TorlaNorUser> inputList, ref List<TorlaNorUser> failedList);
		internal abstract bool AddReservedUser(List<TorlaNorUser> inputList, ref List<TorlaNorUser> failedList);
		public abstract bool AddUser(TorlaNorUser input);
		internal abstract bool AddReservedUser(TorlaNorUser input);
		public abstract bool DeleteUser(List<string> inputList, ref List<string> failedList);
		public abstract bool DeleteUser(string accountName);
		internal abstract bool DeleteReservedUser(string accountName);
		/// <summary>
		/// DeleteDomain calls this and DeleteAllAliases after the domain's folder has already been
		/// deleted.
		/// </summary>
		public abstract void DeleteAllUsers();
		#endregion

		#region Alias functions
		public abstract bool AddAlias(TorlaNorAlias Alias);
		public abstract bool AddAlias(List<TorlaNorAlias> inputList, ref List<TorlaNorAlias> outputList);
		public abstract bool DeleteAlias(string aliasName);
		public abstract bool DeleteAlias(List<string> inputList, ref List<string> outputList);
		public abstract List<TorlaNorAlias> GetAlias(GetAliasBy field, MatchingCondition condition, string searchString);
		public abstract List<TorlaNorAlias> GetAlias(GetAliasBy field, MatchingCondition condition, string searchString, TorlaNorAlias.SortBy sortBy, SortingDirection sortDir);
		public abstract TorlaNorAlias GetAlias(string aliasName);
		#endregion
		#region Group functions
		public abstract bool AddGroupPolicy(TorlaNorGroupPolicy groupPolicy);
		public abstract bool AddGroupPolicy(List<TorlaNorGroupPolicy> inputList, ref List<TorlaNorGroupPolicy> outputList);
		public abstract bool AddGroupPolicy(TorlaNorGroupPolicy groupPolicy, string parentGroupPolicyName);
		public abstract bool AddGroupPolicy(List<TorlaNorGroupPolicy> inputList, ref List<TorlaNorGroupPolicy> outputList, string parentGroupPolicyName);
		public abstract bool AddGroupHierarchy(TorlaNorGroupHierarchy group);
		public abstract bool AddGroupHierarchy(List<TorlaNorGroupHierarchy> inputList, ref List<TorlaNorGroupHierarchy> outputList);
		public abstract bool AddGroupHierarchy(TorlaNorGroupHierarchy group, string parentGroupName);
		public abstract bool AddGroupHierarchy(List<TorlaNorGroupHierarchy> inputList, ref List<TorlaNorGroupHierarchy> outputList, string parentGroupName);
		public abstract void DeleteAllAliases();
		/// <summary>
		/// DeleteDomain calls this with deleteChildGroupPolicies set to true for every policy of
		/// the domain.
		/// </summary>
		public abstract bool DeleteGroupPolicy(string groupPolicyName, bool deleteChildGroupPolicies);
		public abstract bool DeleteGroupHierarchy(string groupHierarchyName);
		public abstract TorlaNorGroupPolicy GetGroupPolicy(string groupPolicyName);
		/// <summary>
		/// The search overloads take a field, a MatchingCondition and a search string; the
		/// five-argument forms also order the result by sortBy and sortDir.
		/// </summary>
		public abstract List<TorlaNorGroupPolicy> GetGroupPolicy(GetGroupPolicyBy field, MatchingCondition condition, string searchString);
		public abstract List<TorlaNorGroupPolicy> GetGroupPolicy(GetGroupPolicyBy field, MatchingCondition condition, string searchString, TorlaNorGroupPolicy.SortBy sortBy, SortingDirection sortDir);
		public abstract List<TorlaNorGroupHierarchy> GetTopLevelGroupHierarchy();
		public abstract TorlaNorGroupHierarchy GetGroupHierarchy(string groupHierarchyName);
		public abstract List<TorlaNorGroupHierarchy> GetGroupHierarchy(GetGroupHierarchyBy field, MatchingCondition condition, string searchString);
		public abstract List<TorlaNorGroupHierarchy> GetGroupHierarchy(GetGroupHierarchyBy field, MatchingCondition condition, string searchString, TorlaNorGroupHierarchy.SortBy sortBy, SortingDirection sortDir);
		#endregion

		#region statistics functions
		/// <summary>
		/// Return the total size of the users
		/// </summary>
		public abstract ulong GetUsersSizeInBytes(TorlaNorFoldersManager.FolderItemType folderType);
		/// <summary>
		/// Return the total items of the users (including reserved)
		/// </summary>
		public abstract int GetUsersItemsCount(TorlaNorFoldersManager.FolderItemType folderType);
		/// <summary>
		/// Return the total number of unique folders
		/// </summary>
		public abstract int GetUsersFoldersCount(TorlaNorFoldersManager.FolderItemType folderType);
		#endregion
		#region general folder functions

		#region folder adding

		/// <summary>
		/// Adds a new folder to the collection of folders
		/// </summary>
		/// <typeparam name="T">Type of folder</typeparam>
		/// <param name="folderName">Name of folder to add</param>
		/// <returns>the added folder</returns>
		public abstract ITorlaNorFolder AddFolder<T>(string folderName) where T : ITorlaNorFolderItem;

		#endregion

		#region folder deleting
		/// <summary>
		/// Deletes a folder from the collection of folders
		/// </summary>
		/// <typeparam name="T">Type of folder</typeparam>
		/// <param name="folderName">Name of folder to delete</param>
		/// <returns>whether folder was deleted</returns>
		public abstract bool DeleteFolder<T>(string folderName) where T: ITorlaNorFolderItem;
		#endregion

		#region folder information
		/// <summary>
		/// Retrieves a folder based on the name given
		/// </summary>
		/// <typeparam name="T">type of folder</typeparam>
		/// <param name="folderName">parent name</param>
		/// <returns>a folder contained under the given parent</returns>
		public abstract ITorlaNorFolder GetFolder<T>(string folderName) where T : ITorlaNorFolderItem;
		/// <summary>
		/// Retrieves a list of folder names by type of folder and folder scope: catch-all or user folder
		/// </summary>
		/// <param name="folderType">type of folder</param>
		/// <param name="permanencyType">permanent or catch-all or both</param>
		/// <returns>the list of folders provided with the given criteria</returns>
		public abstract List<ITorlaNorFolder> GetFolderNames(TorlaNorFoldersManager.FolderItemType folderType, TorlaNorFoldersManager.FolderPermanencyType permanencyType);

		#region statistics functions
		/// <summary>
		/// Return the total number of folders in the domain including users folders
		/// </summary>
		public abstract int GetFoldersCount(TorlaNorFoldersManager.FolderItemType folderType);
		/// <summary>
		/// Return the total number of items in the domain including users folders
		/// </summary>
		public abstract int GetItemsCount(TorlaNorFoldersManager.FolderItemType folderType);
		/// <summary>
		/// Return the total sizes of the domain including users folders
		/// </summary>
		public abstract ulong GetSizeInBytes(TorlaNorFoldersManager.FolderItemType folderType);
		#endregion
		#endregion

		#region folder renaming
		/// <summary>
		/// Renamed a folder based on the name given
		/// </summary>
		/// <typeparam name="T">type of folder</typeparam>
		/// <param name="existingName">existing folder name</param>
		/// <param name="newName">new folder name</param>
		/// <returns>whether the rename operation was successful</returns>
		public abstract bool RenameFolder<T>(string existingName, string newName) where T : ITorlaNorFolderItem;
		#endregion

		#endregion

		#endregion existing declarations
	}
}
