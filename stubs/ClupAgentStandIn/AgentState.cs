// Stands in for the state of the CLUP update agent (a server that can't be had): the registered tracks
// (read from tracks.txt beside the exe), the installation mode, the internet connection settings and the
// activation controls shown per update, all kept in memory.
namespace ClupAgentStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using SeldeVan.CLUP.Agent.Gateway.Contract;

    public class AgentState
    {
        private readonly object sync = new object();
        private readonly List<KeyValuePair<string, string>> tracks = new List<KeyValuePair<string, string>>();
        private readonly Dictionary<int, DisplayActivationControlsRequest> activationControls = new Dictionary<int, DisplayActivationControlsRequest>();

        public List<string> InstallationModeTracks { get; private set; }

        public SetInternetConnectionSettingsRequest InternetConnectionSettings { get; private set; }

        public static AgentState Load(string tracksFile)
        {
            var state = new AgentState();
            if (File.Exists(tracksFile))
            {
                foreach (var line in File.ReadAllLines(tracksFile))
                {
                    var trimmed = line.Trim();
                    var eq = trimmed.IndexOf('=');
                    if (trimmed.Length == 0 || trimmed.StartsWith("#") || eq <= 0)
                    {
                        continue;
                    }
                    state.RegisterTrack(trimmed.Substring(0, eq).Trim(), trimmed.Substring(eq + 1).Trim());
                }
            }
            return state;
        }

        public void RegisterTrack(string applicationGroup, string trackName)
        {
            lock (this.sync)
            {
                this.tracks.Add(new KeyValuePair<string, string>(applicationGroup, trackName));
            }
        }

        public List<string> GetTracks(string applicationGroup)
        {
            lock (this.sync)
            {
                return this.tracks
                    .Where(t => string.IsNullOrEmpty(applicationGroup) || string.Equals(t.Key, applicationGroup, StringComparison.OrdinalIgnoreCase))
                    .Select(t => t.Value).ToList();
            }
        }

        /// <summary>Returns the first track name that is not registered, null when all are; throws when already in installation mode.</summary>
        public string StartInstallationMode(List<string> trackNames)
        {
            lock (this.sync)
            {
                if (this.InstallationModeTracks != null)
                {
                    throw new InvalidOperationException("The agent is already in installation mode for: " + string.Join(", ", this.InstallationModeTracks));
                }
                var names = trackNames ?? new List<string>();
                var unknown = names.FirstOrDefault(n => !this.tracks.Any(t => string.Equals(t.Value, n, StringComparison.OrdinalIgnoreCase)));
                if (unknown != null)
                {
                    return unknown;
                }
                this.InstallationModeTracks = names.ToList();
                return null;
            }
        }

        public void FinishInstallationMode()
        {
            lock (this.sync)
            {
                this.InstallationModeTracks = null;
            }
        }

        public void SetInternetConnectionSettings(SetInternetConnectionSettingsRequest request)
        {
            lock (this.sync)
            {
                this.InternetConnectionSettings = request;
            }
        }

        public void SetActivationControls(DisplayActivationControlsRequest request)
        {
            lock (this.sync)
            {
                var ids = (request.Labels ?? new ActivationLabelList()).Select(l => l.UpdateId)
                    .Concat((request.ProgressBars ?? new ActivationProgressBarList()).Select(p => p.UpdateId)).Distinct();
                foreach (var id in ids)
                {
                    this.activationControls[id] = request;
                }
            }
        }

        public DisplayActivationControlsRequest GetActivationControls(int updateId)
        {
            lock (this.sync)
            {
                DisplayActivationControlsRequest request;
                return this.activationControls.TryGetValue(updateId, out request) ? request : null;
            }
        }
    }
}
