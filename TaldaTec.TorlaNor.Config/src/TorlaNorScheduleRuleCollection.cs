using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TaldaTec.TorlaNor.Config
{
    [Serializable()]
    public class TorlaNorScheduleRuleCollection
    {
        public GetLastExecutionDateTimeDelegate GetLastExecutionDateTime;
        public SetLastExecutionDateTimeDelegate SetLastExecutionDateTime;
        private List<TorlaNorScheduleRule> m_rules;

        #region Constructors
        public TorlaNorScheduleRuleCollection()
        {
            m_rules = new List<TorlaNorScheduleRule>();
        }

        public TorlaNorScheduleRuleCollection(TorlaNorScheduleRuleCollection copy)
        {
            // This is a shallow copy. Both collections share the same rule objects, and the copy's
            // delegates start as null.
            m_rules = new List<TorlaNorScheduleRule>(copy.m_rules);
        }
        #endregion

        public ReadOnlyCollection<TorlaNorScheduleRule> Rules
        {
            get
            {
                return m_rules.AsReadOnly();
            }
        }

        /// <summary>
        /// Adding rejects a rule that overlaps an existing one. It then wires the collection's
        /// delegates into the rule, replacing any the rule already had.
        /// </summary>
        public void Add(TorlaNorScheduleRule rule)
        {
            if (OverlapWithExistingRules(rule) != null)
            {
                throw new ArgumentException("Cannot add rule to this collection because its overlapping with an existing rule in the collection");
            }

            rule.GetLastExecutionDateTime = GetLastExecutionDateTime;
            rule.SetLastExecutionDateTime = SetLastExecutionDateTime;
            m_rules.Add(rule);
        }

        /// <summary>
        /// The delegates are detached even when the rule was not in the list.
        /// </summary>
        public bool Delete(TorlaNorScheduleRule rule)
        {
            bool ret = m_rules.Remove(rule);
            rule.GetLastExecutionDateTime = null;
            rule.SetLastExecutionDateTime = null;
            return ret;
        }

        /// <summary>
        /// Returns the first existing rule reported as overlapping, or null when there is none.
        /// </summary>
        public TorlaNorScheduleRule OverlapWithExistingRules(TorlaNorScheduleRule rule)
        {
            foreach (TorlaNorScheduleRule r in m_rules)
            {
                if (r.Overlaps(rule))
                {
                    return r;
                }
            }
            return null;
        }

        /// <summary>
        /// Every rule is detached from the collection's delegates before the list is emptied.
        /// </summary>
        public void Clear()
        {
            foreach (TorlaNorScheduleRule rule in m_rules)
            {
                rule.GetLastExecutionDateTime = null;
                rule.SetLastExecutionDateTime = null;
            }
            m_rules.Clear();
        }
    }
}
