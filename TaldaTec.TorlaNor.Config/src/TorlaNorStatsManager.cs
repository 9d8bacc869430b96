/*
 * Keeps one lazily created instance that owns a table of statistic fields keyed by name. Each
 * field is built with a loader method of this class that returns a fixed test string, a plugin
 * file version, or an antivirus engine version or definition date. Callers take Instance, then ask
 * GetStatistic<T> for a field by name and the type it was registered with; reading that field's
 * StatValue runs its loader once. LoadStatAssembliesVersion separately reports file versions for a
 * list of file names the caller provides.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Diagnostics;
using System.Reflection;
using TaldaTec.TorlaNor.Plugin.Antivirus;

namespace TaldaTec.TorlaNor.Config
{
    public class TorlaNorStatsManager : MarshalByRefObject
    {
        /// <summary>
        /// Volatile, so the unlocked null check in Instance sees an instance fully published by
        /// another thread.
        /// </summary>
        private static volatile TorlaNorStatsManager m_instance = null;
        private static volatile Object m_instSync = new Object();

        /// <summary>
        /// Static, yet filled by the private constructor. Because Instance builds the object only
        /// once, each key is added once; a second construction would make Dictionary.Add throw
        /// ArgumentException on the repeated key.
        /// </summary>
        private static Dictionary<String, object> m_statsDict = new Dictionary<string, object>();

        public const string TEST = "Test";
        public const string ANTISPAM_ENGINE_VERSION = "Antispam_Engine_Version";
        public const string ANTIVIRUS_ENGINE_VERSION = "Antivirus_Engine_Version";
        public const string ANTIVIRUS_ENGINE_DEFINITION = "Antivirus_Engine_Definition";

        private TorlaNorStatsManager()
        {
            CreateStatsFields();
        }

        private void CreateStatsFields()
        {

            m_statsDict.Add(TEST, new TorlaNorStatsField<string>(LoadStatTest));
            m_statsDict.Add(ANTISPAM_ENGINE_VERSION, new TorlaNorStatsField<string>(LoadStatAntispamEngineVersion));
            m_statsDict.Add(ANTIVIRUS_ENGINE_VERSION, new TorlaNorStatsField<string>(LoadStatAntivirusEngineVersion));
            // Registered as DateTime, so it is found only through GetStatistic<DateTime>.
            // GetStatistic<string> on this name returns null.
            m_statsDict.Add(ANTIVIRUS_ENGINE_DEFINITION, new TorlaNorStatsField<DateTime>(LoadStatAntivirusEngineDefinition));

        }

        public static TorlaNorStatsManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    lock (m_instSync)
                    {
                        // Checked again inside the lock, because another thread may have created
                        // the instance between the first check and taking the lock.
                        if (m_instance == null)
                        {
                            m_instance = new TorlaNorStatsManager();
                        }
                    }
                }
                return m_instance;
            }
        }

        public TorlaNorStatsField<T> GetStatistic<T>(string statisticName)
        {
            if (string.IsNullOrEmpty(statisticName))
                return null;

            try
            {
                object setting;

                if (m_statsDict.TryGetValue(statisticName, out setting))
                {
                    // A name that exists but was registered with a different T returns null, the
                    // same result as an unknown name.
                    if (setting is TorlaNorStatsField<T>)
                    {
                        return setting as TorlaNorStatsField<T>;
                    }
                    else
                        return null;
                }
            }
            catch (Exception)
            {

            }

            return null;
        }

        public TorlaNorStatsField<T> GetStatistic<T>(string statisticName, string subKey)
        {
            if (string.IsNullOrEmpty(statisticName))
                return null;

            try
            {
                object setting;

                // The key is the name and subKey joined by the literal separator; for example,
                // ("A", "b") looks up "A&^%b". A null subKey concatenates as an empty string,
                // giving "A&^%".
                if (m_statsDict.TryGetValue(statisticName + "&^%" + subKey, out setting))
                {
                    if (setting is TorlaNorStatsField<T>)
                    {
                        return setting as TorlaNorStatsField<T>;
                    }
                    else
                        return null;
                }
            }
            catch (Exception)
            {

            }

            return null;
        }

        internal object LoadStatTest()
        {
            return "123";
        }

        internal object LoadStatAntispamEngineVersion()
        {
            const string SPAMCOP_ENGINE = "vrcpp.dll";
            // File paths are resolved against the directory of the assembly running this code, not
            // the process's current directory.
            string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            try
            {
                string filePath = Path.Combine(exePath, SPAMCOP_ENGINE);
                FileVersionInfo vinfo = FileVersionInfo.GetVersionInfo(filePath);
                // Returns the version resource string of that file. If reading the file throws,
                // the catch falls through to null.
                return vinfo.FileVersion;

            }
            catch (Exception)
            { }

            return null;
        }

        private FileVersionInfo GetAssemblyVersion(string assemblyName)
        {
            try
            {
                string exePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string filePath = Path.Combine(exePath, assemblyName);
                FileVersionInfo vinfo = FileVersionInfo.GetVersionInfo(filePath);
                return vinfo;

            }
            catch (Exception)
            { }

            return null;
        }

        /// <summary>
        /// A null list gives an empty dictionary. A file whose version cannot be read is still
        /// listed, with a null value.
        /// </summary>
        public Dictionary<string, string> LoadStatAssembliesVersion(List<string> ls)
        {
            Dictionary<string, string> versionList = new Dictionary<string, string>();

            if (ls == null)
                return versionList;

            for (int k = 0; k < ls.Count; k++)
            {
                string filename = ls[k];
                FileVersionInfo vinfo = GetAssemblyVersion(filename);

                try
                {
                    if (vinfo != null)
                    {
                        string version = String.Format("{0}.{1}.{2}.{3}",
                            vinfo.FileMajorPart,
                            vinfo.FileMinorPart,
                            vinfo.FileBuildPart,
                            vinfo.FilePrivatePart);

                        // A repeated file name makes Add throw ArgumentException. The catch skips
                        // it, so the first entry for that name is kept.
                        versionList.Add(filename, version);
                    }
                    else
                    {
                        versionList.Add(filename, null);
                    }

                }
                catch (Exception)
                {

                }
            }
            return versionList;
        }


        private object LoadStatAntivirusEngineVersion()
        {
            try
            {
                return ClamScanner.Instance.GetEngineVersion();
            }
            catch (Exception)
            { }

            return null;
        }

        private object LoadStatAntivirusEngineDefinition()
        {
            try
            {
                return ClamScanner.Instance.GetVirusDefinitionDate();                
            }
            catch (Exception)
            { }

            // Returns DateTime's default rather than null, because this loader feeds a
            // TorlaNorStatsField<DateTime>, and unboxing null to DateTime in the field's cast
            // would throw.
            return default(DateTime);
        }

    }
}
