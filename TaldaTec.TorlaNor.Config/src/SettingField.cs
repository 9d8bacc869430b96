using System;
using System.Xml;
using System.Net.Mail;
using System.Security.Principal;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Config
{
    [Serializable()]
    internal class DefaultSettingFieldProperties
    {
        private string m_fieldName;
        private string m_description;
        private bool m_overriding;
        private bool m_locked;
        private bool m_visible;

        internal DefaultSettingFieldProperties(string fieldName, string description, bool overriding, bool locked, bool visible)
        {
            m_fieldName = fieldName;
            m_description = description;
            m_overriding = overriding;
            m_locked = locked;
            m_visible = visible;
        }

        public string Description
        {
            get
            {
                return m_description;
            }
        }

        public string FieldName
        {
            get
            {
                return m_fieldName;
            }
        }

        public bool Locked
        {
            get
            {
                return m_locked;
            }
        }

        public bool Overriding
        {
            get
            {
                return m_overriding;
            }
        }

        public bool Visible
        {
            get
            {
                return m_visible;
            }
        }
    }

    [Serializable()]
    public class TorlaNorSettingField<T> : MarshalByRefObject
    {
        private T m_settingValue;
        private bool m_overridingOrInheriting;
        private bool m_visible;
        private string m_fieldName;
        protected TorlaNorSettings m_container;
        private bool m_locked;
        private string m_lockedBy;
        private TorlaNorUser.AccessLevel m_lockedAccessLevel;
        private bool m_manuallyUnlocked;

        #region Constructors
        internal TorlaNorSettingField(T initialValue, TorlaNorSettings container, string fieldName)
        {
            // The field name must exist in the factory defaults, because the defaults supply its
            // initial flags and description.
            if (!TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary.ContainsKey(fieldName))
            {
                throw new ArgumentException("The field name supplied is not recognised");
            }

            m_settingValue = initialValue;
            m_container = container;
            m_fieldName = fieldName;
            m_overridingOrInheriting = TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[fieldName].Overriding;
            m_locked = TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[fieldName].Locked;
            m_visible = TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[fieldName].Visible;
            m_lockedAccessLevel = TorlaNorUser.AccessLevel.NormalUser;

            if (m_locked)
            {
                m_lockedAccessLevel = TorlaNorUser.AccessLevel.SystemAdmin;
                m_lockedBy = TorlaNorConfigManager.ADMIN;
            }

            // Settings at system level have no parent to inherit from, so they are always forced
            // to override.
            if (!m_overridingOrInheriting && m_container is TorlaNorSettingsSystemLevel)
            {
                m_overridingOrInheriting = true;
            }
        }
        #endregion

        #region Properties
        public string FieldName
        {
            get
            {
                return m_fieldName;
            }
        }

        public string Description
        {
            get
            {
                return TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Description;
            }
        }

        public T SettingValue
        {
            get
            {
                return m_settingValue;
            }
            set
            {
                if (!OverridingOrInheriting)
                {
                    throw new InvalidOperationException("This setting field is currently set to inherit from its parent, therefore you are not allowed to change its value. Set it to override first");
                }

                m_settingValue = value;
            }
        }

        public bool OverridingOrInheriting
        {
            get
            {
                return m_overridingOrInheriting;
            }
            set
            {
                if (Locked)
                {
                    throw new InvalidOperationException("This setting is currently locked, you cannot change its OverridingOrInheriting value");
                }

                // A system-level field refuses to inherit for the same reason.
                if ((m_container is TorlaNorSettingsSystemLevel && !value))
                {
                    throw new InvalidOperationException("This is a system level setting. It cannot be set to inherit");
                }

                m_overridingOrInheriting = value;
            }
        }

        public bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                if (Locked)
                {
                    throw new InvalidOperationException("This setting is currently locked, you cannot change its Visible value");
                }

                m_visible = value;
            }
        }

        public T EffectiveValue
        {
            get
            {
                // Inheriting fields resolve their value recursively up the tree, so a chain of
                // inheriting fields returns the first overriding ancestor's value.
                if (!m_overridingOrInheriting)
                {
                    TorlaNorSettingField<T> parentField = GetParentField();
                    if (parentField == null)
                    {
                        throw new Exception("We are inheriting but there's no similar setting in the parent settings. The code that sets the setting type to inheriting did not check this properly.");
                    }
                    return parentField.EffectiveValue;
                }
                else
                {
                    return m_settingValue;
                }
            }
        }

        public bool Locked
        {
            get
            {
                // A manual unlock at this level masks a lock held by a parent.
                if (m_manuallyUnlocked)
                {
                    return false;
                }

                // A field that is not locked itself reports its parent's lock state, so locking an
                // ancestor makes every descendant read as locked.
                if (!m_locked)
                {
                    TorlaNorSettingField<T> parentField = GetParentField();
                    if (parentField != null)
                    {
                        return parentField.Locked;
                    }
                }
                return m_locked;
            }
        }

        public string LockedBy
        {
            get
            {
                if (!m_locked)
                {
                    TorlaNorSettingField<T> parentField = GetParentField();
                    if (parentField != null)
                    {
                        return parentField.LockedBy;
                    }
                }
                return m_lockedBy;
            }
        }

        public TorlaNorUser.AccessLevel LockedAccessLevel
        {
            get
            {
                if (!m_locked)
                {
                    TorlaNorSettingField<T> parentField = GetParentField();
                    if (parentField != null)
                    {
                        return parentField.LockedAccessLevel;
                    }
                }
                return m_lockedAccessLevel;
            }
        }

        public object InheritFrom
        {
            get
            {
                // Walks up the tree until an overriding field is found, then returns that field's
                // owner. If the chain runs out, the topmost field reached is used.
                if (!m_overridingOrInheriting)
                {
                    TorlaNorSettingField<T> parentField = GetParentField();
                    TorlaNorSettingField<T> oldParentField = null;
                    while (parentField != null)
                    {
                        oldParentField = parentField;
                        if (parentField.m_overridingOrInheriting)
                        {
                            break;
                        }

                        parentField = parentField.GetParentField();
                    }


                    if (oldParentField == null)
                    {
                        throw new Exception("We are inheriting but this setting has no parent. Design bug!");
                    }

                    return oldParentField.m_container.Owner;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        protected TorlaNorSettingField<T> GetParentField()
        {
            if (m_container.Parent == null)
            {
                return null;
            }

            // If the immediate parent lacks this field, the search continues through further
            // ancestors, so a level that does not define the field is skipped.
            TorlaNorSettingField<T> parentField = m_container.Parent.GetSettingField<T>(
                m_fieldName);
            if (parentField == null)
            {
                // The container is not containing the specified field, we must go up more
                TorlaNorSettings topLevelSettings = m_container.Parent.Parent;
                while (topLevelSettings != null)
                {
                    parentField = topLevelSettings.GetSettingField<T>(m_fieldName);
                    if (parentField != null)
                    {
                        break;
                    }
                    topLevelSettings = topLevelSettings.Parent;
                }
            }
            return parentField;
        }

        public bool IsDefault()
        {
            bool defaultIsOverriding;
            // The system-level forcing is mirrored here so that a freshly built system field
            // counts as default.
            if (!TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Overriding && m_container is TorlaNorSettingsSystemLevel)
            {
                defaultIsOverriding = true;
            }
            else
            {
                defaultIsOverriding = TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Overriding;
            }

            return OverridingOrInheriting == defaultIsOverriding &&
                Locked == TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Locked &&
                Visible == TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Visible;
        }

        #region Serializing and Deserializing
        internal void SaveToFile(XmlWriter writer)
        {
            // Nothing is written for a null value, so a field whose value is null does not appear
            // in the file at all.
            if (writer == null || SettingValue == null)
            {
                return;
            }

            writer.WriteStartElement("Setting");
            writer.WriteElementString("Name", FieldName);
            if (!String.IsNullOrEmpty(m_lockedBy))
            {
                writer.WriteElementString("LockedBy", m_lockedBy);
                writer.WriteElementString("AccessLevel", m_lockedAccessLevel.ToString());
            }
            writer.WriteStartElement("Value");
            writer.WriteValue(SettingValue);
            writer.WriteEndElement();
            writer.WriteElementString("Properties", GetProperties());
            writer.WriteEndElement();
        }

        internal void SaveToFileSettingValue(XmlWriter writer)
        {
            if (writer == null || SettingValue == null)
            {
                return;
            }

            writer.WriteStartElement("Setting");
            writer.WriteElementString("Name", FieldName);
            writer.WriteStartElement("Value");
            writer.WriteValue(SettingValue);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }

        internal void SaveToFileWithoutSettingValue(XmlWriter writer)
        {
            if (writer == null)
            {
                return;
            }

            writer.WriteStartElement("Setting");
            writer.WriteElementString("Name", FieldName);
            if (!String.IsNullOrEmpty(m_lockedBy))
            {
                writer.WriteElementString("LockedBy", m_lockedBy);
                writer.WriteElementString("AccessLevel", m_lockedAccessLevel.ToString());
            }
            writer.WriteElementString("Properties", GetProperties());
            writer.WriteEndElement();
        }

        internal string GetProperties()
        {
            // The format is four characters in the order overriding, visible, manually unlocked,
            // locked, each '1' or '0'. For example, "1100" means overriding, visible, not manually
            // unlocked and not locked.
            char chInheriting = (m_overridingOrInheriting ? '1' : '0');
            char chVisible = (m_visible ? '1' : '0');
            char chManuallyUnlocked = (m_manuallyUnlocked ? '1' : '0');
            char chLocked = (m_locked ? '1' : '0');
            string ret = String.Format("{0}{1}{2}{3}", chInheriting, chVisible, chManuallyUnlocked, chLocked);
            return ret;
        }

        internal void SetProperties(string val)
        {
            if (String.IsNullOrEmpty(val))
            {
                return;
            }

            // Only the first four characters are used. A shorter string leaves the remaining flags
            // as they are.
            for (int i = 0; i < val.Length && i < 4; i++)
            {
                try
                {
                    switch (i)
                    {
                        case 0:
                            m_overridingOrInheriting = (val[i] == '1');
                            break;
                        case 1:
                            m_visible = (val[i] == '1');
                            break;
                        case 2:
                            m_manuallyUnlocked = (val[i] == '1');
                            break;
                        case 3:
                            // A stored lock is restored through Lock, which needs m_lockedBy to be
                            // set already. SetLockedBy must therefore run before SetProperties, or
                            // the lock flag is dropped.
                            bool locked = (val[i] == '1');
                            if (locked && m_lockedBy != null && m_lockedBy != "" && !Locked)
                            {
                                Lock(m_lockedBy);
                            }
                            break;
                        default:
                            // the other values are just ignored for now. this is to allow for future expandability
                            break;
                    }
                }
                catch
                {
                }
            }
        }

        internal void SetLockedBy(XmlElement e1, XmlElement e2)
        {
            if (e1 == null || e2 == null)
            {
                return;
            }

            string emailAddress = e1.InnerText;
            string accessLevelString = e2.InnerText;

            if (String.IsNullOrEmpty(emailAddress) || String.IsNullOrEmpty(accessLevelString))
            {
                return;
            }

            m_lockedBy = emailAddress;

            // Access-level text other than DomainAdmin or SystemAdmin keeps the current level.
            if (accessLevelString == TorlaNorUser.AccessLevel.DomainAdmin.ToString())
            {
                m_lockedAccessLevel = TorlaNorUser.AccessLevel.DomainAdmin;
            }
            if (accessLevelString == TorlaNorUser.AccessLevel.SystemAdmin.ToString())
            {
                m_lockedAccessLevel = TorlaNorUser.AccessLevel.SystemAdmin;
            }
        }
        #endregion

        #region Lock and Unlock Methods
        public bool Lock(string emailAddress, string password)
        {
            if (Locked)
            {
                return false;
            }

            bool passFlag = TorlaNorConfigManager.Instance.Authenticate(emailAddress, password);
            if (!passFlag)
            {
                return false;
            }

            return Lock(emailAddress);
        }

        public bool Lock(IIdentity identity)
        {
            if (Locked)
            {
                return false;
            }

            if (!identity.IsAuthenticated)
            {
                return false;
            }

            return Lock(identity.Name);
        }

        private bool Lock(string emailAddress)
        {
            bool right = false;

            if (Locked)
            {
                return false;
            }

            // Start by checking if its an admin and its in the authorized domain
            TorlaNorUser user = null;
            TorlaNorUser.AccessLevel newAccessLevel = TorlaNorUser.AccessLevel.SystemAdmin;
            // The ADMIN account is matched exactly here, while Unlock matches it without regard to
            // case.
            if (TorlaNorConfigManager.ADMIN == emailAddress)
            {
                newAccessLevel = TorlaNorUser.AccessLevel.SystemAdmin;
                right = true;
            }
            else
            {
                user = TorlaNorConfigManager.Instance.GetUser(emailAddress);
                if (user == null)
                {
                    return false;
                }

                if (user.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin)
                {
                    newAccessLevel = user.PermissionLevel;
                    right = true;
                }
                else if (user.PermissionLevel == TorlaNorUser.AccessLevel.DomainAdmin)
                {
                    // A domain admin may lock only settings whose owner belongs to the admin's own
                    // mail domain, compared without regard to case. This throws if the address
                    // cannot be parsed.
                    MailAddress mailAddress = new MailAddress(emailAddress);
                    TorlaNorDomainBase domain = GetDomain(m_container.Owner);
                    if (domain == null)
                    {
                        return false;
                    }
                    if (String.Compare(mailAddress.Host, domain.DomainName, true) == 0)
                    {
                        newAccessLevel = user.PermissionLevel;
                        right = true;
                    }
                    else
                    {
                        right = false;
                    }
                }
                else
                {
                    right = false;
                }
            }

            // check if this object is allowed to lock, if it is then lock it and all its children who are not locked.
            // Any children who are locked have their inheriting state changed
            if (!right)
            {
                return false;
            }


            // Locking clears any manual unlock, then spreads down to child settings.
            m_locked = true;
            m_lockedAccessLevel = newAccessLevel;
            m_lockedBy = emailAddress;
            m_manuallyUnlocked = false;

            LockAllChildren(emailAddress, m_container.Children);

            return true;
        }

        public bool Unlock(string emailAddress, string password)
        {
            if (!Locked)
            {
                return false;
            }


            bool passFlag = TorlaNorConfigManager.Instance.Authenticate(emailAddress, password);
            if (!passFlag)
            {
                return false;
            }

            return Unlock(emailAddress);
        }

        public bool Unlock(IIdentity identity)
        {
            if (!Locked)
            {
                return false;
            }

            if (!identity.IsAuthenticated)
            {
                return false;
            }

            return Unlock(identity.Name);
        }

        private bool Unlock(string emailAddress)
        {
            bool right = false;


            if (!Locked)
            {
                return false;
            }
            // Check if this user is allowed to unlock
            if (string.Compare(emailAddress, TorlaNorConfigManager.ADMIN, true) == 0)
            {
                right = true;
            }
            else
            {
                TorlaNorUser user = TorlaNorConfigManager.Instance.GetUser(emailAddress);
                if (user == null)
                {
                    return false;
                }

                if (user.PermissionLevel == TorlaNorUser.AccessLevel.SystemAdmin)
                {
                    right = true;
                }
                else if (user.PermissionLevel == TorlaNorUser.AccessLevel.DomainAdmin)
                {
                    MailAddress mailAddress = new MailAddress(emailAddress);
                    TorlaNorDomainBase domain = GetDomain(m_container.Owner);
                    if (domain == null)
                    {
                        return false;
                    }
                    if (String.Compare(mailAddress.Host, domain.DomainName, true) == 0)
                    {
                        // A domain admin can remove only locks placed at domain-admin level.
                        // System-admin locks need a system admin.
                        if (m_lockedAccessLevel == TorlaNorUser.AccessLevel.DomainAdmin)
                        {
                            right = true;
                        }
                        else
                        {
                            right = false;
                        }
                    }
                    else
                    {
                        right = false;
                    }
                }
                else
                {
                    right = false;
                }
            }

            // check if this object is allowed to unlock, if it is then unlock it and all its children who are locked.
            if (!right)
            {
                return false;
            }


            // if the current setting is a fake lock of a locked parent, then silently return success
            TorlaNorSettingField<T> parentField = GetParentField();
            // When the lock comes from a locked parent, only this level is marked as manually
            // unlocked, and the parent stays locked.
            if (parentField != null && parentField.Locked)
            {
                m_manuallyUnlocked = true;
            }
            else
            {
                m_locked = false;
                m_lockedAccessLevel = TorlaNorUser.AccessLevel.NormalUser;
                m_lockedBy = "";
            }

            UnlockAllChildren(emailAddress, m_container.Children);

            return true;
        }

        private TorlaNorDomainBase GetDomain(object obj)
        {
            TorlaNorUser user = obj as TorlaNorUser;
            if (user != null)
            {
                return user.Domain;
            }

            TorlaNorAlias alias = obj as TorlaNorAlias;
            if (alias != null)
            {
                return alias.Domain;
            }

            TorlaNorGroupPolicy policy = obj as TorlaNorGroupPolicy;
            if (policy != null)
            {
                return policy.Domain;
            }

            TorlaNorDomainBase domain = obj as TorlaNorDomainBase;
            if (domain != null)
            {
                return domain;
            }

            return null;
        }

        // Utility functions for Lock and Unlock
        private void LockAllChildren(string emailAddress, List<TorlaNorSettings> childrenSettings)
        {
            // Each unlocked child is locked and made to inherit. A child that is already locked is
            // also made to inherit, and the descent continues below it.
            foreach (TorlaNorSettings child in childrenSettings)
            {
                TorlaNorSettingField<T> field = child.GetSettingField<T>(m_fieldName);
                if (field != null)
                {
                    if (!field.Locked)
                    {
                        bool success = field.Lock(emailAddress);
                        if (success)
                        {
                            field.m_overridingOrInheriting = false;
                        }
                    }
                    else
                    {
                        field.m_overridingOrInheriting = false;
                        LockAllChildren(emailAddress, field.m_container.Children);
                    }
                }
            }
        }

        private void UnlockAllChildren(string emailAddress, List<TorlaNorSettings> childrenSettings)
        {
            foreach (TorlaNorSettings child in childrenSettings)
            {
                TorlaNorSettingField<T> field = child.GetSettingField<T>(m_fieldName);
                if (field != null)
                {
                    // Unlocking a locked child also recurses through that child's own Unlock.
                    // Unlocked children are skipped over, but the descent still goes below them.
                    if (field.Locked)
                    {
                        field.Unlock(emailAddress);
                    }
                    else
                    {
                        UnlockAllChildren(emailAddress, field.m_container.Children);
                    }
                }
            }
        }
        #endregion

        #region Set Default
        /// <summary>
        /// This resets both the value and the flags to the factory defaults. The lock holder is
        /// left unchanged.
        /// </summary>
        public void SetDefault(T val)
        {
            m_settingValue = val;
            SetDefaultProperties();
        }

        public void SetDefaultProperties()
        {
            m_overridingOrInheriting = TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Overriding;
            m_locked = TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Locked;
            m_visible = TorlaNorSettingsFactory.DefaultSettingPropertiesDictionary[m_fieldName].Visible;
            m_lockedAccessLevel = TorlaNorUser.AccessLevel.NormalUser;
            m_manuallyUnlocked = false;

            if (!m_overridingOrInheriting && m_container is TorlaNorSettingsSystemLevel)
            {
                m_overridingOrInheriting = true;
            }
        }
        #endregion
    }

    [Serializable()]
    public abstract class TorlaNorSettingFieldMaximumLimit<T> : TorlaNorSettingField<T>, ITestableSetting
    {
        private bool m_disabled;

        internal TorlaNorSettingFieldMaximumLimit(T initialValue, TorlaNorSettings container
            , string fieldName)
            : base(initialValue, container, fieldName)
        {
            // The type check is done at run time on the instance, so a null initial value throws
            // NullReferenceException here.
            if (initialValue.GetType().GetInterface("IComparable", true) == null)
            {
                throw new Exception("The type of this setting must be IComparable to that comparison can be done");
            }
        }


        public bool Disabled
        {
            get
            {
                return m_disabled;
            }
            set
            {
                m_disabled = value;
            }
        }

        /// <summary>
        /// Passes when the input is not greater than the effective maximum, and it also passes when
        /// the check is disabled. An input that is not comparable fails, while a type mismatch
        /// throws.
        /// </summary>
        public bool TestCondition(object input)
        {
            if (input.GetType().GetInterface("IComparable", true) == null)
            {
                return false;
            }

            if (input.GetType() != typeof(T))
            {
                throw new ArgumentException("The input type does not match the type of this setting");
            }

            if (Disabled)
            {
                return true;
            }

            if (((IComparable)input).CompareTo(EffectiveValue) > 0)
            {
                return false;
            }

            return true;
        }
    }

    [Serializable()]
    public class TorlaNorSettingFieldMaximumLimitInt : TorlaNorSettingFieldMaximumLimit<int>
    {
        internal TorlaNorSettingFieldMaximumLimitInt(int initialValue, TorlaNorSettings container
            , string fieldName)
            : base(initialValue, container, fieldName)
        {
        }
    }

    [Serializable()]
    public abstract class TorlaNorSettingFieldMinimumLimit<T> : TorlaNorSettingField<T>, ITestableSetting
    {
        private bool m_disabled;

        internal TorlaNorSettingFieldMinimumLimit(T initialValue, TorlaNorSettings container
            , string fieldName)
            : base(initialValue, container, fieldName)
        {
            if (initialValue.GetType().GetInterface("IComparable", true) == null)
            {
                throw new Exception("The type of this setting must be IComparable to that comparison can be done");
            }
        }


        public bool Disabled
        {
            get
            {
                return m_disabled;
            }
            set
            {
                m_disabled = value;
            }
        }

        /// <summary>
        /// Passes when the input is not below the effective minimum. Unlike the maximum limit, a
        /// type mismatch returns false instead of throwing.
        /// </summary>
        public bool TestCondition(object input)
        {
            if (input.GetType() != typeof(T))
            {
                return false;
            }

            if (input.GetType().GetInterface("IComparable", true) == null)
            {
                return false;
            }

            if (Disabled)
            {
                return true;
            }

            if (((IComparable)input).CompareTo(EffectiveValue) < 0)
            {
                return false;
            }

            return true;
        }
    }


    [Serializable()]
    public abstract class TorlaNorSettingFieldList<T> : TorlaNorSettingField<T>, ITestableSetting
    {
        private bool m_disabled;

        internal TorlaNorSettingFieldList(T initialValue, TorlaNorSettings container
            , string fieldName)
            : base(initialValue, container, fieldName)
        { }

        // ITestableSetting interface
        public abstract bool TestCondition(object input);

        public bool Disabled
        {
            get
            {
                return m_disabled;
            }
            set
            {
                m_disabled = value;
            }
        }
    }
}
