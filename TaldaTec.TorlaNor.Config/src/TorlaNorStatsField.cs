/*
 * Wraps one statistic that is loaded lazily. The first StatValue read, under a lock on the
 * instance, calls the LoadStatValue delegate and caches the result, and later reads return the
 * cached value.
 */
using System;
namespace TaldaTec.TorlaNor.Config
{
    [Serializable]
    public class TorlaNorStatsField<T> : MarshalByRefObject
    {
        protected T m_statValue;
        protected volatile bool m_valueLoaded = false;
        private LoadStatValue m_valueLoader = null;

        internal TorlaNorStatsField(LoadStatValue loadStatValue)
        {
            m_valueLoader = loadStatValue;
        }

        public T StatValue
        {
           
            get
            {
                T stat;
                
                 lock (this)
                {
                    if (m_valueLoaded == false)
                    {
                        LoadValue();
                    }
                    stat = m_statValue;
                }

                
                return stat;
            }

            set
            {
                lock (this)
                {
                    m_statValue = value;
                }
            }
        }

        private void LoadValue()
        {
            m_statValue = (T)m_valueLoader();
            // The flag is set only after the assignment. If the loader throws, or the cast fails,
            // the flag stays false and the next read calls the loader again.
            m_valueLoaded = true;
        }
       
    }
}
