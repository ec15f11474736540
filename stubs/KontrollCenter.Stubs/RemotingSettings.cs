// Stand-in for the maker's configuration library (Cydemex.CydemexPS.Server.Configuration.RemotingSettings):
// the remote-connection settings of each system, kept in one XML file per system,
// RemotingSettings.<system>.xml in the working directory.
namespace Cydemex.CydemexPS.Server.Configuration.RemotingSettings
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// The remote-connection settings of one system.
    /// </summary>
    public class RemotingSettings
    {
        public enum System { Produktion, Test }

        public enum DelSystem { General, Rekryt }

        /// <summary>
        /// A cluster's identity.
        /// </summary>
        public class RemotingVersion
        {
            public string Name { get; set; } = string.Empty;
            public string Version { get; set; } = string.Empty;
            public string MachineName { get; set; } = string.Empty;
            public string Hostheader { get; set; } = string.Empty;
            public int Priority { get; set; }
            public DelSystem System { get; set; }

            public RemotingVersion()
            {
            }

            public RemotingVersion(string version, string machineName, string hostheader, DelSystem system)
            {
                Version = version;
                MachineName = machineName;
                Hostheader = hostheader;
                System = system;
            }

            public RemotingVersion Clone()
            {
                return (RemotingVersion)MemberwiseClone();
            }

            public override bool Equals(object obj)
            {
                RemotingVersion other = obj as RemotingVersion;
                return other != null && Version == other.Version && MachineName == other.MachineName
                    && Hostheader == other.Hostheader && System == other.System;
            }

            public override int GetHashCode()
            {
                return (Version + "|" + MachineName + "|" + Hostheader + "|" + System).GetHashCode();
            }

            public override string ToString()
            {
                return (Name + " " + Version).Trim();
            }
        }

        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<RemoteServerSettings>));
        private readonly string fileName;

        public List<RemoteServerSettings> RemoteServerSettingsList { get; private set; }

        internal RemotingSettings(System system)
        {
            fileName = "RemotingSettings." + system + ".xml";
            RemoteServerSettingsList = new List<RemoteServerSettings>();
            if (Exists)
                using (Stream stream = File.OpenRead(fileName))
                    RemoteServerSettingsList = (List<RemoteServerSettings>)serializer.Deserialize(stream);
        }

        public bool Exists
        {
            get { return File.Exists(fileName); }
        }

        public void Save()
        {
            using (Stream stream = File.Create(fileName))
                serializer.Serialize(stream, RemoteServerSettingsList);
        }

        public void Delete()
        {
            File.Delete(fileName);
        }

        public void AppendDefaultRemoteServerSetting()
        {
            RemoteServerSettingsList.Add(RemoteServerSettings.CreateDefaultRemoteServerSettings());
        }
    }

    public class RemoteServerSettings
    {
        public RemotingSettings.RemotingVersion DependentBinPath { get; set; }
        public RemoteServer[] RemoteServers { get; set; }

        public RemoteServerSettings Clone()
        {
            RemoteServerSettings clone = new RemoteServerSettings();
            clone.DependentBinPath = DependentBinPath == null ? null : DependentBinPath.Clone();
            clone.RemoteServers = RemoteServers == null ? null : RemoteServers.Select(s => new RemoteServer { Server = s.Server }).ToArray();
            return clone;
        }

        public static RemoteServerSettings CreateDefaultRemoteServerSettings()
        {
            RemoteServerSettings settings = new RemoteServerSettings();
            settings.DependentBinPath = new RemotingSettings.RemotingVersion("*", "*", "*", RemotingSettings.DelSystem.General);
            settings.RemoteServers = new RemoteServer[] { new RemoteServer { Server = "localhost" } };
            return settings;
        }
    }

    public class RemoteServer
    {
        public string Server { get; set; }
    }

    public static class RemotingSettingClientManagement
    {
        private static RemotingSettings currentLoadedRemoteSettings;

        public static RemotingSettings.System AktivtSystem { get; private set; }

        public static RemotingSettings CurrentLoadedRemoteSettings
        {
            get
            {
                if (currentLoadedRemoteSettings == null)
                    ReloadConfiguration();
                return currentLoadedRemoteSettings;
            }
        }

        public static void SetAktivtSystem(RemotingSettings.System system, RemotingSettings.DelSystem delSystem)
        {
            AktivtSystem = system;
            ReloadConfiguration();
        }

        public static void ReloadConfiguration()
        {
            currentLoadedRemoteSettings = new RemotingSettings(AktivtSystem);
        }

        public static RemotingSettings.RemotingVersion[] GetDependentBinPaths()
        {
            return CurrentLoadedRemoteSettings.RemoteServerSettingsList.Select(s => s.DependentBinPath).ToArray();
        }

        /// <summary>
        /// The settings of the given cluster, or null; the plug-in always asks for an exact match.
        /// </summary>
        public static RemoteServerSettings GetRemoteServerSettings(RemotingSettings.RemotingVersion dependentBinPath, bool exactMatch)
        {
            return CurrentLoadedRemoteSettings.RemoteServerSettingsList.Find(s => s.DependentBinPath.Equals(dependentBinPath));
        }
    }
}
