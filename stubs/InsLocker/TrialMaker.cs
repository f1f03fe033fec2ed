// Stand-in for the InsLocker trial component (InsLocker.dll), outside code that can't be had
// here. It has no key, so it checks no password and never answers RealVersion: it counts each
// user's trial days and runs and answers Test while the trial lasts and Expired after it. It
// shows no window.
using System;
using System.Globalization;
using System.IO;

namespace InsLocker
{
    public class TrialMaker
    {
        public enum RunTypes { Test, RealVersion, Expired }

        private readonly int trialDays;
        private readonly int trialRuns;
        private readonly string group;

        public TrialMaker(string serialNumber, string password, string product, string message,
                          int trialDays, int trialRuns, string group)
        {
            this.trialDays = trialDays;
            this.trialRuns = trialRuns;
            this.group = group;
            Password = password;
        }

        public byte[] TripleDESKey { get; set; }

        public string Password { get; private set; }

        /// <summary>
        /// One run of the trial: the first run's date and the run count are kept in
        /// InsLocker/&lt;group&gt;.trial in the user's application-data folder. A file that can't
        /// be read counts as an ended trial.
        /// </summary>
        public RunTypes ShowDialog()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                                       "InsLocker", group + ".trial");
            DateTime firstRun = DateTime.UtcNow;
            int runs = 0;
            try
            {
                if (File.Exists(path))
                {
                    string[] lines = File.ReadAllLines(path);
                    firstRun = DateTime.Parse(lines[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                    runs = int.Parse(lines[1], CultureInfo.InvariantCulture);
                }
                runs++;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllLines(path, new[] { firstRun.ToString("o"), runs.ToString(CultureInfo.InvariantCulture) });
            }
            catch (Exception)
            {
                return RunTypes.Expired;
            }
            bool inTrial = (DateTime.UtcNow - firstRun).TotalDays < trialDays && runs <= trialRuns;
            return inTrial ? RunTypes.Test : RunTypes.Expired;
        }
    }
}
