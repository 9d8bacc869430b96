/*
 * Models a named alias with member email addresses, a description and an internal-visibility flag,
 * and keeps users of its owning domain linked back to it. Member lists go through SetMembers,
 * which unlinks the old members' users and then links the new ones, but linking only happens once
 * Domain is set; the internal Domain setter links the current members itself. GetAlias reads the
 * same child elements that SaveToFile writes, so a saved alias can be read back with its name,
 * description, flag and member addresses. Group hierarchies are kept unique by case-insensitive
 * name, and the static comparers supply sort delegates for lists of aliases.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;

namespace TaldaTec.TorlaNor.Config
{
	[Serializable]
	public class TorlaNorAlias : MarshalByRefObject
	{
		/// <summary>
		/// Chooses the key for GetCompareDelegate; None falls to its default branch, which sorts by
		/// AliasName ascending whatever direction is asked for.
		/// </summary>
		public enum SortBy
		{
			None = 0,
			AliasName = 1,
			Description = 2
		}

		private string m_aliasName;
		private string m_description;
		/// <summary>
		/// Addresses in "user@domain" form; SetMembers stores the caller's list itself, so later
		/// edits to that list show up here.
		/// </summary>
		private List<string> m_members;
		private bool m_visibleInternally = false;
		/// <summary>
		/// Kept free of duplicate names (ignoring case) by AssociateWithGroupHierarchy.
		/// </summary>
		private List<TorlaNorGroupHierarchy> m_grhierarchy;
		/// <summary>
		/// Assigned only through the internal Domain setter; while it is null, AssociateUser and
		/// DisassociateUser return at once.
		/// </summary>
		private TorlaNorDomainBase m_domain;

		/// <summary>
		/// Domain is still null here, so SetMembers only stores the list and no users are linked
		/// until Domain is assigned.
		/// </summary>
		public TorlaNorAlias(string aliasName, List<string> membersList)
		{
			AliasName = aliasName;
			SetMembers(membersList);
			m_grhierarchy = new List<TorlaNorGroupHierarchy>();
		}

		public TorlaNorAlias(string aliasName, List<string> membersList, string description)
		{
			AliasName = aliasName;
			SetMembers(membersList);
            Description = description;
			m_grhierarchy = new List<TorlaNorGroupHierarchy>();
		}

		public string AliasName
		{
			get
			{
				return m_aliasName;
			}
			set
			{
                m_aliasName = value;
			}
		}

		public string Description
		{
			get
			{
				return m_description;
			}
			set
			{
				m_description = value;
			}
		}

		/// <summary>
		/// Returns the live list rather than a read-only view; internal code that edits it bypasses
		/// user linking.
		/// </summary>
		internal List<string> Members
		{
			get
			{
				return m_members;
			}
		}

		/// <summary>
		/// Null when no list is set, for example after SetMembers(null); otherwise a read-only view
		/// that still reflects later changes to the list.
		/// </summary>
		public ReadOnlyCollection<string> GetMembers()
		{
			if (m_members == null)
			{
				return null;
			}

			return m_members.AsReadOnly();
		}

		/// <summary>
		/// Old users are unlinked before new ones are linked, so an address present in both lists
		/// ends up linked again; passing null unlinks the old members and leaves no list.
		/// </summary>
		public void SetMembers(List<string> members)
		{
			DisassociateUser(m_members);
			AssociateUser(members);
			m_members = members;
		}

		/// <summary>
		/// Users are unlinked first, then the list is emptied in place, so a GetMembers view taken
		/// earlier also becomes empty.
		/// </summary>
		public void ClearMembers()
		{
			DisassociateUser(m_members);
			if (m_members != null)
			{
				m_members.Clear();
			}
		}

		public bool VisibleInternally
		{
			get
			{
				return m_visibleInternally;
			}
			set
			{
				m_visibleInternally = value;
			}
		}

		public TorlaNorDomainBase Domain
		{
			get
			{
				return m_domain;
			}
			// Setting the domain links each member whose address has exactly one '@' and whose
			// part after it matches DomainName ignoring case, looking the user up by the part
			// before it.
			internal set
			{
				m_domain = value;
				if (Members != null)
				{

					foreach(string email in Members)
					{
						// For example "ann@Sales" splits into "ann" and "Sales" and matches a
						// domain named "sales"; "a@b@c" yields three tokens and is skipped.
						string[] tokens =  email.Split((char) '@');
						if (tokens != null && tokens.Length == 2 && tokens[1].Equals(m_domain.DomainName, StringComparison.OrdinalIgnoreCase))
						{
							TorlaNorUser user = m_domain.GetUser(tokens[0]);
							if (user != null)
							{
								user.AssociateWithAlias(this);
							}
						}
					}
				}
			}
		}

		public ReadOnlyCollection<TorlaNorGroupHierarchy> GroupHierarchies
		{
			get
			{
				return m_grhierarchy.AsReadOnly();
			}
		}

		/// <summary>
		/// Returns null when node is null, or when AliasName, Description or VisibleInternally is
		/// missing or the flag is not a boolean, because the resulting exception is caught. A
		/// missing Members element gives an empty list, and every child of Members contributes its
		/// InnerText whatever its element name.
		/// </summary>
		internal static TorlaNorAlias GetAlias(XmlNode node)
		{
			if (node == null)
			{
				return null;
			}
			try
			{
				XmlNode membersNode = node.SelectSingleNode("Members");
				List<string> members = new List<string>();
				if (membersNode != null)
				{
					foreach(XmlNode memberNode in membersNode.ChildNodes)
					{
						members.Add(memberNode.InnerText);
					}
				}

				// The alias is built without a Domain, so no users are linked while loading.
				TorlaNorAlias retVal = new TorlaNorAlias(node["AliasName"].InnerText, members, 
					node["Description"].InnerText);
				retVal.VisibleInternally = Convert.ToBoolean(node["VisibleInternally"].InnerText);
				return retVal;
			}
			catch(Exception)
			{
			}

			return null;
		}

		/// <summary>
		/// Writes nothing for a null writer; the Members element is left out when the list is null,
		/// which GetAlias reads back as an empty list.
		/// </summary>
		public void SaveToFile(XmlWriter writer)
		{
			if (writer == null)
			{
				return;
			}

			writer.WriteStartElement("TorlaNorAlias");
				writer.WriteElementString("AliasName", AliasName);
				writer.WriteElementString("Description", Description);
				writer.WriteStartElement("VisibleInternally");
					// WriteValue emits the boolean as "true" or "false", which Convert.ToBoolean
					// in GetAlias accepts.
					writer.WriteValue(VisibleInternally);
				writer.WriteEndElement();

				if (Members != null)
				{
					writer.WriteStartElement("Members");
						foreach(string member in Members)
						{
							writer.WriteElementString("Email", member);
						}
					writer.WriteEndElement();
				}
			writer.WriteEndElement();
		}

		private void AssociateUser(List<string> memberList)
		{
			if (Domain == null)
			{
				return;
			}

			if (memberList != null)
			{
				foreach(string member in memberList)
				{
					string[] tokens =  member.Split((char) '@');
					if (tokens != null && tokens.Length == 2 && tokens[1].Equals(m_domain.DomainName, StringComparison.OrdinalIgnoreCase))
					{
						TorlaNorUser user = m_domain.GetUser(tokens[0]);
						if (user != null)
						{
							user.AssociateWithAlias(this);
						}
					}
				}
			}
		}

		/// <summary>
		/// Mirrors AssociateUser's address matching but unlinks the user instead.
		/// </summary>
		private void DisassociateUser(List<string> memberList)
		{
			if (Domain == null)
			{
				return;
			}

			if (memberList != null)
			{
				for(int i=0; i< memberList.Count; i++)
				{
					string email = memberList[i];
					string[] tokens =  email.Split((char) '@');
					if (tokens != null && tokens.Length == 2 && tokens[1].Equals(m_domain.DomainName, StringComparison.OrdinalIgnoreCase))
					{
						TorlaNorUser user = m_domain.GetUser(tokens[0]);
						// A true result steps i back, so the next pass reads index i again.
						if (user != null && user.DisassociateWithAlias(this))
						{
							i--;
						}
					}
				}
			}
			
		}

		/// <summary>
		/// Returns false for a null or unnamed hierarchy, or one whose name is already present
		/// ignoring case ("Sales" and "SALES" count as the same); true only when it was added.
		/// </summary>
		internal bool AssociateWithGroupHierarchy(TorlaNorGroupHierarchy groupHierarchy)
		{
			if (groupHierarchy == null)
			{
				return false;
			}
			if (string.IsNullOrEmpty(groupHierarchy.GroupHierarchyName))
			{
				return false;
			}
			if (m_grhierarchy.Exists(
				delegate(TorlaNorGroupHierarchy grhierarchy)
				{
					return (grhierarchy != null && !string.IsNullOrEmpty(grhierarchy.GroupHierarchyName) &&
						grhierarchy.GroupHierarchyName.Equals(groupHierarchy.GroupHierarchyName, StringComparison.OrdinalIgnoreCase));
				}))
			{
				return false;
			}
			
			m_grhierarchy.Add(groupHierarchy);
			return true;
		}

		/// <summary>
		/// Removes the first entry whose name matches ignoring case; false when the argument is
		/// null or unnamed or no entry matches.
		/// </summary>
		internal bool DisassociateWithGroupHierarchy(TorlaNorGroupHierarchy groupHierarchy)
		{
			if (groupHierarchy == null)
			{
				return false;
			}
			if (string.IsNullOrEmpty(groupHierarchy.GroupHierarchyName))
			{
				return false;
			}
			int index = m_grhierarchy.FindIndex(
				delegate(TorlaNorGroupHierarchy grhierarchy)
				{
					return (grhierarchy != null && !string.IsNullOrEmpty(grhierarchy.GroupHierarchyName) &&
						grhierarchy.GroupHierarchyName.Equals(groupHierarchy.GroupHierarchyName, StringComparison.OrdinalIgnoreCase));
				});

			if (index < 0)
			{
				return false;
			}

			try
			{
				m_grhierarchy.RemoveAt(index);
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
        #region For sorting
        /// <summary>
        /// A null alias sorts before any alias and two nulls are equal; names are compared
        /// ordinally ignoring case, so "alpha" and "ALPHA" give 0.
        /// </summary>
        public static int CompareByAliasName(TorlaNorAlias a1, TorlaNorAlias a2)
        {
            if (a1 == null)
            {
                if (a2 == null)
                {
                    // Make the search more robust by having a special case for them.
                    return 0;
                }
                else  // a2 != null
                {
                    // If x is null and y is not null, y is greater. 
                    return -1;
                }
            }
            else // a1 != null
            {
                if (a2 == null)
                {
                    // ...and y is null, x is greater.
                    return 1;
                }
            }
            //AliasName is ID here.
            return String.Compare(a1.AliasName, a2.AliasName, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Swaps the arguments and flips the null results, so descending order puts null aliases
        /// last.
        /// </summary>
        public static int CompareByAliasNameDesc(TorlaNorAlias a1, TorlaNorAlias a2)
        {
            if (a1 == null)
            {
                if (a2 == null)
                {
                    // Make the search more robust by having a special case for them.
                    return 0;
                }
                else  // a2 != null
                {
                    // If x is null and y is not null, y is greater. 
                    return 1;
                }
            }
            else // a1 != null
            {
                if (a2 == null)
                {
                    // ...and y is null, x is greater.
                    return -1;
                }
            }
            //AliasName is ID here.
            return String.Compare(a2.AliasName, a1.AliasName, StringComparison.OrdinalIgnoreCase);
        }
        /// <summary>
        /// Same null handling as CompareByAliasName, applied to Description.
        /// </summary>
        public static int CompareByDescription(TorlaNorAlias a1, TorlaNorAlias a2)
        {
            if (a1 == null)
            {
                if (a2 == null)
                {
                    // Make the search more robust by having a special case for them.
                    return 0;
                }
                else  // a2 != null
                {
                    // If x is null and y is not null, y is greater. 
                    return -1;
                }
            }
            else // a1 != null
            {
                if (a2 == null)
                {
                    // ...and y is null, x is greater.
                    return 1;
                }
            }

            return String.Compare(a1.Description, a2.Description, StringComparison.OrdinalIgnoreCase);
        }
        public static int CompareByDescriptionDesc(TorlaNorAlias a1, TorlaNorAlias a2)
        {
            if (a1 == null)
            {
                if (a2 == null)
                {
                    // Make the search more robust by having a special case for them.
                    return 0;
                }
                else  // a2 != null
                {
                    // If x is null and y is not null, y is greater. 
                    return 1;
                }
            }
            else // a1 != null
            {
                if (a2 == null)
                {
                    // ...and y is null, x is greater.
                    return -1;
                }
            }

            return String.Compare(a2.Description, a1.Description, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Any direction other than Ascending gives descending order; None and unlisted SortBy
        /// values give ascending by AliasName. The result fits List&lt;T&gt;.Sort.
        /// </summary>
        public static Comparison<TorlaNorAlias> GetCompareDelegate(SortBy sortBy, SortingDirection sortDir)
        {
            switch (sortBy)
            {
                case SortBy.AliasName:
                    if (sortDir == SortingDirection.Ascending)
                    {
                        return delegate(TorlaNorAlias a1, TorlaNorAlias a2) { return CompareByAliasName(a1, a2); };
                    }
                    return delegate(TorlaNorAlias a1, TorlaNorAlias a2) { return CompareByAliasNameDesc(a1, a2); };

                case SortBy.Description:
                    if (sortDir == SortingDirection.Ascending)
                    {
                        return delegate(TorlaNorAlias a1, TorlaNorAlias a2) { return CompareByDescription(a1, a2); };
                    }
                    return delegate(TorlaNorAlias a1, TorlaNorAlias a2) { return CompareByDescriptionDesc(a1, a2); };
                default:
                    return delegate(TorlaNorAlias a1, TorlaNorAlias a2) { return CompareByAliasName(a1, a2); };
            }
        }
        #endregion

	}
}
