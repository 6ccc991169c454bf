/*
 * Holds tracker settings as a list of name=value strings that is serialized to and parsed from one
 * delimited string. The name indexer finds the first entry whose text starts with the name and
 * '=', ignoring case, and the typed properties read their values through it. Loading through
 * SettingsString moves error_code and send_data out of the list into fields. Other values such as
 * collect_data, wait_timeout and prev_conn_time stay in the list and are parsed on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace StatService
{
    internal class TrackerSettings : List<string>
    {
        private const string mc_settingErrorCode = "error_code";
        private const string mc_settingCollectData = "collect_data";
        private const string mc_settingSendData = "send_data";
        private const string mc_settingWaitTimeout = "wait_timeout";
        private const string mc_settingPrevConnTime = "prev_conn_time";

        private const int mc_settingDefErrorCode = 0;
        private const bool mc_settingDefCollectData = false;
        private const bool mc_settingDefSendData = false;
        private const int mc_settingDefWaitTimeout = 0;

        private const int mc_settingMaxWaitTimeout = 7*24*3600;

        private char m_d;
        [DefaultValue(',')]
        public char Delimiter
        {
            get { return m_d; }
            set { m_d = value; }
        }

        public string this[string name]
        {
            get
            {
                // A missing name gives an empty string, not null; with duplicates the first entry
                // wins.
                for (int i = 0; i < Count; i++) if (this[i].StartsWith(name + "=", StringComparison.OrdinalIgnoreCase))
                        return this[i].Substring(name.Length + 1);
                return string.Empty;
            }
            set
            {
                if (name == null)
                    throw new ArgumentNullException("name");
                for (int i = 0; i < Count; i++) if (this[i].StartsWith(name + "=", StringComparison.OrdinalIgnoreCase))
                {
                    // An empty or null value removes the first matching entry, so assigning null
                    // deletes a setting.
                    if (!string.IsNullOrEmpty(value))
                        this[i] = name + "=" + value;
                    else
                        RemoveAt(i);
                    return;
                }
                if (!string.IsNullOrEmpty(value))
                    Add(name + "=" + value);
            }
        }

        public string DelimitedText
        {
            get
            {
                string res = string.Empty;
                foreach (string setting in this)
                {
                    // Example: entries a=1 and b=2 with ',' as delimiter give "a=1,b=2".
                    if (!string.IsNullOrEmpty(res))
                        res += Delimiter;
                    res += setting;
                }
                return res;
            }
            set
            {
                Clear();
                AddRange(value.Split(Delimiter));
            }
        }

        public string SettingsString
        {
            get
            {
                // Reading stamps the current time into prev_conn_time when it is absent, so this
                // getter changes the list before serializing it.
                if (string.IsNullOrEmpty(this[mc_settingPrevConnTime]))
                    this[mc_settingPrevConnTime] = SoftwareStatisticsUtils.NowSec.ToString();
                return DelimitedText;
            }
            set
            {
                DelimitedText = value;
                // This must run after DelimitedText has refilled the list; each value is copied to
                // its field and then removed, so it won't appear in later output.
                ErrorCode = SoftwareStatisticsUtils.StrToIntDef(this[mc_settingErrorCode], mc_settingDefErrorCode);
                this[mc_settingErrorCode] = null;
                SendData = SoftwareStatisticsUtils.BitStrToBoolDef(this[mc_settingSendData], mc_settingDefSendData);
                this[mc_settingSendData] = null;
            }
        }

        private int m_ec = mc_settingDefErrorCode;
        public int ErrorCode
        {
            get { return m_ec; }
            set { m_ec = value; }
        }
        public bool CollectData
        {
            get
            {
                return SoftwareStatisticsUtils.BitStrToBoolDef(this[mc_settingCollectData], mc_settingDefCollectData);
            }
        }
        private bool m_sd = mc_settingDefSendData;
        public bool SendData
        {
            get { return m_sd; }
            set { m_sd = value; }
        }
        public int WaitTimeout
        {
            get
            {
                int i = SoftwareStatisticsUtils.StrToIntDef(this[mc_settingWaitTimeout], mc_settingDefWaitTimeout);
                // Capped at 7*24*3600 = 604800; e.g. a stored 1000000 returns 604800, while values
                // below the cap pass unchanged.
                if (i > mc_settingMaxWaitTimeout)
                    i = mc_settingMaxWaitTimeout;
                return i;
            }
        }
        public DateTime PrevConnTime
        {
            get
            {
                DateTime nw = SoftwareStatisticsUtils.NowSec;
                DateTime dt = SoftwareStatisticsUtils.StrToDateTimeDef(this[mc_settingPrevConnTime], nw);
                // A stored time later than now is clamped to now, and now is also passed as the
                // fallback default.
                if (dt > nw)
                    dt = nw;
                return dt;
            }
        }
    }
}
