using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO.IsolatedStorage;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices.Automation;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Xml;


namespace StatService
{
	/// <summary>
	/// Software statistics event.
	/// </summary>
	public class SoftwareStatisticsEvent
	{
		/// <summary>
		/// 'Package' tag.
		/// </summary>
		internal const string TagPackage = "package";

		/// <summary>
		/// 'Event' tag.
		/// </summary>
		internal const string TagEvent = "event";

		/// <summary>
		/// 'param' tag.
		/// </summary>
		internal const string TagParam = "param";

		/// <summary>
		/// 'product' attribute.
		/// </summary>
		internal const string AttrProductKey = "product";

		/// <summary>
		/// 'installation' attribute.
		/// </summary>
		internal const string AttrInstallationKey = "installation";

		/// <summary>
		/// 'execution' attribute.
		/// </summary>
		internal const string AttrExecutionKey = "execution";

		/// <summary>
		/// 'dt' attribute.
		/// </summary>
		internal const string AttrDateTime = "dt";

		/// <summary>
		/// 'order' attribute.
		/// </summary>
		internal const string AttrOrder = "ord";

		/// <summary>
		/// 'name' attribute.
		/// </summary>
		internal const string AttrName = "name";

		/// <summary>
		/// 'type' attribute.
		/// </summary>
		internal const string AttrType = "type";

		/// <summary>
		/// 'value' attribute.
		/// </summary>
		internal const string AttrValue = "value";

		/// <summary>
		/// 'app-start' event.
		/// </summary>
		internal const string AppStartName = "app-start";

		/// <summary>
		/// 'app-finish' event.
		/// </summary>
		internal const string AppFinishName = "app-finish";

		/// <summary>
		/// 'app-failure' event.
		/// </summary>
		internal const string AppFailureName = "app-failure";

		/// <summary>
		/// One counter for all events in the AppDomain. It starts at 0, so the first automatically
		/// numbered event gets order 1.
		/// </summary>
		static int ms_statEventNumber;

		/// <summary>
		/// Event name.
		/// </summary>
		readonly string m_name;

		/// <summary>
		/// Event params.
		/// </summary>
		readonly Collection<SoftwareStatisticsEventParam> m_paramList;

		/// <summary>
		/// Event params.
		/// </summary>
		readonly ReadOnlyCollection<SoftwareStatisticsEventParam> m_readOnlyParamList;

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEvent"/> class.
		/// </summary>
		internal SoftwareStatisticsEvent()
		{
			m_paramList = new Collection<SoftwareStatisticsEventParam>();
			// A live read-only view over m_paramList, so params added later show through ParamList
			// without a copy.
			m_readOnlyParamList = new ReadOnlyCollection<SoftwareStatisticsEventParam>(m_paramList);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEvent"/> class.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="eventTime">Event time.</param>
		/// <param name="order">Order.</param>
		internal SoftwareStatisticsEvent(string name, DateTime eventTime, int? order)
			: this()
		{
			m_name = name;
			// An explicit order is used as given and does not advance the shared counter. Without
			// one, Interlocked.Increment hands out 1, 2, 3… atomically, so events built on
			// different threads never share a number.
			Order = order??Interlocked.Increment(ref ms_statEventNumber);
			EventTime = eventTime;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEvent"/> class.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="eventTime">Event time.</param>
		public SoftwareStatisticsEvent(string name, DateTime eventTime)
			: this(name, eventTime, null)
		{
		}

		/// <summary>
		/// Name.
		/// </summary>
		public string Name
		{
			get { return m_name; }
		}

		/// <summary>
		/// Order.
		/// </summary>
		public int Order { get; private set; }

		/// <summary>
		/// Value.
		/// </summary>
		public string Value { get; protected set; }

		/// <summary>
		/// Event time.
		/// </summary>
		public DateTime EventTime { get; private set; }

		/// <summary>
		/// Event parameters.
		/// </summary>
		public ReadOnlyCollection<SoftwareStatisticsEventParam> ParamList
		{
			get { return m_readOnlyParamList; }
		}

		/// <summary>
		/// Adds a non custom param.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="value">Value.</param>
		internal void AddNonCustomParam(string name, string value)
		{
			// Type None marks system params; see WriteToXml for how they are written.
			m_paramList.Add(new SoftwareStatisticsEventParam(name, value));
		}

		/// <summary>
		/// Adds the param.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="value">Value.</param>
		public void AddParam(string name, string value)
		{
			m_paramList.Add(new SoftwareStatisticsEventParam(name, value, SoftwareStatisticsEventParamType.Text));
		}

		/// <summary>
		/// Adds the param.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="value">Value.</param>
		public void AddParam(string name, int value)
		{
			// Invariant culture keeps digits free of culture-specific signs and separators, e.g.
			// -5 always becomes "-5".
			m_paramList.Add(new SoftwareStatisticsEventParam(name, value.ToString(CultureInfo.InvariantCulture), SoftwareStatisticsEventParamType.Numeric));
		}

		/// <summary>
		/// Adds the log.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="value">Value.</param>
		public void AddLog(string name, string value)
		{
			m_paramList.Add(new SoftwareStatisticsEventParam(name, value, SoftwareStatisticsEventParamType.Log));
		}

		/// <summary>
		/// Adds the exception.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="value">Value.</param>
		public void AddException(string name, string value)
		{
			m_paramList.Add(new SoftwareStatisticsEventParam(name, value, SoftwareStatisticsEventParamType.Error));
		}

		/// <summary>
		/// Writes the statistics to XML file.
		/// </summary>
		/// <param name="xmlWriter">XmlWriter.</param>
		/// <param name="statMgr">SoftwareStatisticsTracker.</param>
		public void WriteToXml(XmlWriter xmlWriter, SoftwareStatisticsTracker statMgr)
		{
			// A null writer or tracker writes nothing and raises no error.
			if (xmlWriter == null || statMgr == null)
			{
				return;
			}
			
			xmlWriter.WriteStartElement(TagEvent);
			xmlWriter.WriteAttributeString(AttrName, Name);
			// The "s" pattern gives yyyy-MM-ddTHH:mm:ss with no fraction and no offset,
			// independent of the user's culture.
			xmlWriter.WriteAttributeString(AttrDateTime, EventTime.ToString("s", CultureInfo.InvariantCulture));
			xmlWriter.WriteAttributeString(AttrOrder, Order.ToString(CultureInfo.InvariantCulture));
			xmlWriter.WriteAttributeString(AttrInstallationKey, statMgr.InstallationKey);
			xmlWriter.WriteAttributeString(AttrExecutionKey, statMgr.ExecutionKey);
			// Only the finish and failure events set Value. Other events write no value attribute.
			if (!string.IsNullOrEmpty(Value))
				xmlWriter.WriteAttributeString(AttrValue, Value);

			foreach (SoftwareStatisticsEventParam param in m_paramList)
			{
				// A param with a null or empty name or value writes no element at all. A system
				// lookup that returns null leaves no trace in the XML.
				if (string.IsNullOrEmpty(param.Name) || string.IsNullOrEmpty(param.Value))
					continue;
				
				xmlWriter.WriteStartElement(TagParam);
				xmlWriter.WriteAttributeString(AttrName, param.Name);
				// Non-custom params have type None and get no type attribute. Custom ones are
				// written as Text, Numeric, Log or Error.
				if (param.ParamType != SoftwareStatisticsEventParamType.None)
					xmlWriter.WriteAttributeString(AttrType, param.ParamType.ToString());
				xmlWriter.WriteAttributeString(AttrValue, param.Value);
				xmlWriter.WriteEndElement();
			}
			
			xmlWriter.WriteEndElement();
		}
	}

	/// <summary>
	/// Application started.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix",
		Justification = "See event names")]
	[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
		Justification = "See event or tag names")]
	internal class SoftwareStatisticsEventAppStart : SoftwareStatisticsEvent
	{
		/// <summary>
		/// Application version.
		/// </summary>
		public const string ParamAppVersion = "app-version";

		//! Operating System attributes.
		/// <summary>
		/// Operating system name.
		/// </summary>
		public const string ParamOSName = "os-name";

		/// <summary>
		/// Operating system edition.
		/// </summary>
		public const string ParamOSEdition = "os-edition";

		/// <summary>
		/// Operating system version.
		/// </summary>
		public const string ParamOSVersion = "os-version";

		/// <summary>
		/// Operating system bitness.
		/// </summary>
		public const string ParamOSBits = "os-bits";

		/// <summary>
		/// Operating system Service Pack name.
		/// </summary>
		public const string ParamSPName = "sp-name";

		/// <summary>
		/// Operating system Service Pack version.
		/// </summary>
		public const string ParamSPVersion = "sp-version";
		
		//! Silverlight attributes.
		/// <summary>
		/// Silverlight plugin version.
		/// </summary>
		public const string ParamPluginVersion = "plugin-version";

		/// <summary>
		/// Silverlight plugin OOB.
		/// </summary>
		public const string ParamPluginOOB = "plugin-OOB";


		//! Hardware info.
		//! Common stats.
		/// <summary>
		/// Operating system platform (Win32, MacOS9, etc).
		/// </summary>
		/// <remarks>To be used with <see cref="PlatformID"/>.</remarks>
		public const string ParamOSPlatformId = "os-platform-id";

		/// <summary>
		/// Processor architecture.
		/// </summary>
		public const string ParamProcessorArchitect = "processor-architect";

		/// <summary>
		/// Processor count.
		/// </summary>
		public const string ParamProcessorCount = "processor-count";

		//! Ext.stats
		/// <summary>
		/// Processor name.
		/// </summary>
		public const string ParamProcessorName = "processor-name";

		/// <summary>
		/// Processor frequency.
		/// </summary>
		public const string ParamProcessorMHz = "processor-MHz";

		/// <summary>
		/// Memory (physical).
		/// </summary>
		public const string ParamMemoryPhysicalMb = "memory-physical-Mb";

		/// <summary>
		/// Memory (virtual).
		/// </summary>
		public const string ParamMemoryVirtualMb = "memory-virtual-Mb";

		/// <summary>
		/// Memory (pagefile).
		/// </summary>
		public const string ParamMemoryPagefileMb = "pagefile-Mb";

		/// <summary>
		/// Memory (total pagefile).
		/// </summary>
		public const string ParamMemoryToalPagefileMb = "total-pagefile-Mb";

		/// <summary>
		/// Monitors count.
		/// </summary>
		public const string ParamMonitorsCount = "monitors-count";

		/// <summary>
		/// Monitor {0} width.
		/// </summary>
		/// <remarks>{0} - monitor index.</remarks>
		public const string ParamMonitorWidth = "monitor-{0}-width";

		/// <summary>
		/// Monitor {0} height.
		/// </summary>
		/// <remarks>{0} - monitor index.</remarks>
		public const string ParamMonitorHeight = "monitor-{0}-height";


		/// <summary>
		/// Language for non-unicode programs.
		/// </summary>
		public const string ParamLanguageForNonUnicode = "language-for-non-unicode";

		// Additional params of Starting Event:
		/// <summary>
		/// Country of non-unicode program locale.
		/// </summary>
		public const string ParamLocationISO2 = "location-ISO2";

		/// <summary>
		/// User's location.
		/// </summary>
		public const string ParamLocationName = "location";

		/// <summary>
		/// Country of fomats locale.
		/// </summary>
		public const string ParamFormatsCountry = "formats-country";

		/// <summary>
		/// Language of UI culture.
		/// </summary>
		public const string ParamLanguageUI = "language-UI";

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEventAppStart"/> class.
		/// </summary>
		/// <param name="appStartTime">Application start time.</param>
		/// <param name="appVersion">Application version</param>
		public SoftwareStatisticsEventAppStart(DateTime appStartTime, string appVersion)
			: base(AppStartName, appStartTime)
		{
			// Added first, so app-version is always the first param of the start event.
			AddNonCustomParam(ParamAppVersion, appVersion);

			AddSystemParameters();
		}

		/// <summary>
		/// Adds the default parameters.
		/// </summary>
		void AddSystemParameters()
		{
			// Only Major.Minor.Build is kept and Revision is dropped, e.g. version 6.1.7601.65536
			// is sent as "6.1.7601".
			AddNonCustomParam(ParamOSVersion,
			                  Environment.OSVersion.Version.Major.ToString(CultureInfo.InvariantCulture) + "."
			                  + Environment.OSVersion.Version.Minor.ToString(CultureInfo.InvariantCulture) + "."
							  + Environment.OSVersion.Version.Build.ToString(CultureInfo.InvariantCulture));
			AddNonCustomParam(ParamOSPlatformId, Environment.OSVersion.Platform.ToString());

			AddNonCustomParam(ParamPluginVersion,
			                  Environment.Version.Major.ToString(CultureInfo.InvariantCulture) + "."
			                  + Environment.Version.Minor.ToString(CultureInfo.InvariantCulture) + "."
			                  + Environment.Version.Build.ToString(CultureInfo.InvariantCulture));

			AddNonCustomParam(ParamProcessorCount, Environment.ProcessorCount.ToString(CultureInfo.InvariantCulture));
			// Application.Current may only be read on the UI thread, so off-thread callers marshal
			// the read through the dispatcher.
			if (Deployment.Current.Dispatcher.CheckAccess())
			{
				// bool.ToString gives "True" or "False".
				AddNonCustomParam(ParamPluginOOB, Application.Current.IsRunningOutOfBrowser.ToString());
			}
			else
			{
				var o = new DispatcherSynchronizationContext(Deployment.Current.Dispatcher);
				// Send blocks this thread until the dispatcher has run the delegate. This
				// constructor must therefore not run on a thread the UI thread is itself waiting
				// for.
				o.Send(delegate
					{
						AddNonCustomParam(ParamPluginOOB, Application.Current.IsRunningOutOfBrowser.ToString());
					}, null);
			}

			// Location
			AddNonCustomParam(ParamLocationISO2, StatSysInfo.GetLocationName(StatSysInfo.LocationEnum.ISO2));
			AddNonCustomParam(ParamLocationName, StatSysInfo.GetLocationName(StatSysInfo.LocationEnum.Friendly));

			// Formats
			AddNonCustomParam(ParamFormatsCountry, StatSysInfo.GetFormatsCountry());

			// UI
			AddNonCustomParam(ParamLanguageUI, StatSysInfo.GetUILanguage());

			// Everything below needs COM automation. Without it, the start event carries only the
			// version, platform, processor count, out-of-browser, locale and UI-language params
			// added above.
			if (!AutomationFactory.IsAvailable) 
				return;
			
			StatSysInfo.OS osInfo = StatSysInfo.GetOSInfo();
			AddNonCustomParam(ParamOSName, osInfo.OSName);
			AddNonCustomParam(ParamOSEdition, osInfo.OSEdition);
			AddNonCustomParam(ParamOSBits, osInfo.OSBits.ToString(CultureInfo.InvariantCulture));
			AddNonCustomParam(ParamSPName, osInfo.SPName);
			AddNonCustomParam(ParamSPVersion, osInfo.SPVersion);
			AddNonCustomParam(ParamProcessorArchitect, osInfo.ProcessorArchitecture);

			AddNonCustomParam(ParamProcessorName, StatSysInfo.GetProcessorName());
			AddNonCustomParam(ParamProcessorMHz, StatSysInfo.GetProcessorMHz().ToString(CultureInfo.InvariantCulture));

			StatSysInfo.Memory memInfo = StatSysInfo.GetMemoryInfo();
			AddNonCustomParam(ParamMemoryPhysicalMb, memInfo.PhysicalMb.ToString(CultureInfo.InvariantCulture));
			AddNonCustomParam(ParamMemoryVirtualMb, memInfo.VirtualMb.ToString(CultureInfo.InvariantCulture));
			AddNonCustomParam(ParamMemoryPagefileMb, memInfo.PageFileMb.ToString(CultureInfo.InvariantCulture));
			AddNonCustomParam(ParamMemoryToalPagefileMb, memInfo.TotalPageFileMb.ToString(CultureInfo.InvariantCulture));

			IList<StatSysInfo.Monitor> monitorsInfo = StatSysInfo.GetMonitorsInfo();
			AddNonCustomParam(ParamMonitorsCount, monitorsInfo.Count.ToString(CultureInfo.InvariantCulture));
			// Monitor indexes start at 0. Two monitors give monitor-0-width, monitor-0-height,
			// monitor-1-width and monitor-1-height after monitors-count "2".
			for (int i = 0; i < monitorsInfo.Count; i++)
			{
				int monitorSize;

				string monitorParamName = string.Format(CultureInfo.InvariantCulture, ParamMonitorWidth, i);
				monitorSize = monitorsInfo[i].Width;
				AddNonCustomParam(monitorParamName, monitorSize.ToString(CultureInfo.InvariantCulture));

				monitorParamName = string.Format(CultureInfo.InvariantCulture, ParamMonitorHeight, i);
				monitorSize = monitorsInfo[i].Height;
				AddNonCustomParam(monitorParamName, monitorSize.ToString(CultureInfo.InvariantCulture));
			}
		}
	}

	/// <summary>
	/// Defines additional information about what happened within the tracker.
	/// </summary>
	public sealed class TrackerExceptionEventArgs : EventArgs
	{
		/// <summary>
		/// Exception describing why event was rised.
		/// </summary>
		public TrackerExceptionEventArgs(Exception exception)
		{
			Exception = exception;
		}

		/// <summary>
		/// Exception describing why event was rised.
		/// </summary>
		public Exception Exception { get; private set; }
	}

	/// <summary>
	/// Utility methods for statistics of software usage.
	/// </summary>
	internal static class SoftwareStatisticsUtils
	{
		/// <summary>
		/// Current time truncated to whole seconds.
		/// </summary>
		/// <value>Current time truncated to whole seconds.</value>
		public static DateTime NowSec
		{
			get
			{
				DateTime now = DateTime.Now;
				// Milliseconds are dropped, so 12:30:45.789 becomes 12:30:45. The result's Kind is
				// Unspecified.
				return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
			}
		}

		/// <summary>
		/// Creates the random key.
		/// </summary>
		/// <returns></returns>
		public static string CreateRandomKey()
		{
			// Guid.ToString gives the 36-character hyphenated form.
			return Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Creates the timed key.
		/// </summary>
		/// <returns></returns>
		public static string CreateTimedKey()
		{
			DateTime now = DateTime.Now;
			// "hh" is a 12-hour clock with no AM/PM marker, so 01 and 13 o'clock give the same
			// field. The suffix is the last six digits of Ticks, the position within 0.1 s in
			// 100-ns steps, printed without leading zeros (…001234 becomes "1234").
			string key = DateTime.Now.ToString("yyMMdd-hhmmss-", CultureInfo.InvariantCulture) + (now.Ticks%1000000).ToString(CultureInfo.InvariantCulture);
			return key;
		}

		/// <summary>
		/// Converts string to Int32.
		/// </summary>
		/// <param name="s">String.</param>
		/// <param name="def">Default value.</param>
		/// <returns>Integer.</returns>
		public static int StrToIntDef(string s, int def)
		{
			int ret;
			// Parsing uses the current culture. Null, empty or out-of-range text returns def.
			return int.TryParse(s, out ret) ? ret : def;
		}

		/// <summary>
		/// Converts string to DateTime.
		/// </summary>
		/// <param name="s">String.</param>
		/// <param name="def">Default value.</param>
		/// <returns>DateTime.</returns>
		public static DateTime StrToDateTimeDef(string s, DateTime def)
		{
			DateTime ret;
			// Parsing uses the current culture, so the same text can yield different dates or fall
			// back to def depending on the user's settings.
			return DateTime.TryParse(s, out ret) ? ret : def;
		}

		/// <summary>
		/// Converts binary string to Boolean.
		/// </summary>
		/// <param name="s">String.</param>
		/// <param name="def">Default value.</param>
		/// <returns>Boolean.</returns>
		public static bool BitStrToBoolDef(string s, bool def)
		{
			// Only the exact strings "0" and "1" are recognised. "true", " 1" and null all return
			// def.
			if (s == "0")
				return false;
			if (s == "1")
				return true;
			return def;
		}
	}

	/// <summary>
	/// Application finished.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix",
		Justification = "See event names")]
	[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
		Justification = "See event or tag names")]
	internal class SoftwareStatisticsEventAppFinish : SoftwareStatisticsEvent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEventAppFinish"/> class.
		/// </summary>
		/// <param name="appStartTime">Application start time.</param>
		/// <param name="appFinishTime">Application finish time.</param>
		public SoftwareStatisticsEventAppFinish(DateTime appStartTime, DateTime appFinishTime)
			: base(AppFinishName, appFinishTime)
		{
			// The duration of the run as TimeSpan text; 1 h 2 min 3 s gives "01:02:03".
			Value = (appFinishTime - appStartTime).ToString();
		}
	}

	/// <summary>
	/// Application failed.
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix",
		Justification = "See event names")]
	[SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores",
		Justification = "See event or tag names")]
	internal class SoftwareStatisticsEventAppFailure : SoftwareStatisticsEvent
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEventAppFailure"/> class.
		/// </summary>
		/// <param name="appStartTime">Application start time.</param>
		/// <param name="appFailureTime">Application failure time.</param>
		public SoftwareStatisticsEventAppFailure(DateTime appStartTime, DateTime appFailureTime)
			: base(AppFailureName, appFailureTime, int.MaxValue)
		{
			// The base call pins Order to int.MaxValue, so a failure sorts after every
			// counter-numbered event. Value is the elapsed TimeSpan text; start 10:00:00 and
			// failure 10:01:30.5 give "00:01:30.5000000", and a failure time before the start
			// gives a leading "-".
			Value = (appFailureTime - appStartTime).ToString();
		}
	}

	/// <summary>
	/// Statistic event param.
	/// </summary>
	public class SoftwareStatisticsEventParam
	{
		/// <summary>
		/// Event param name.
		/// </summary>
		readonly string m_name;

		/// <summary>
		/// Event param type.
		/// </summary>
		readonly SoftwareStatisticsEventParamType m_paramType;

		/// <summary>
		/// Event param value.
		/// </summary>
		readonly string m_value;

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEventParam"/> class.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="value">Value.</param>
		/// <param name="type">Parameter type.</param>
		public SoftwareStatisticsEventParam(string name, string value, SoftwareStatisticsEventParamType type)
		{
			m_name = name;

			// Values longer than 255 characters keep only their first 255, so a 300-character log
			// becomes 255 characters. Null and empty values are stored unchanged and are later
			// dropped by WriteToXml.
			if (!string.IsNullOrEmpty(value) && value.Length > 255)
			{
				m_value = value.Remove(255);
			}
			else
			{
				m_value = value;				
			}

			m_paramType = type;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsEventParam"/> class.
		/// </summary>
		/// <param name="name">Name.</param>
		/// <param name="value">Value.</param>
		public SoftwareStatisticsEventParam(string name, string value)
			: this(name, value, SoftwareStatisticsEventParamType.None)
		{
		}

		/// <summary>
		/// Name.
		/// </summary>
		public string Name
		{
			get { return m_name; }
		}

		/// <summary>
		/// Value.
		/// </summary>
		public string Value
		{
			get { return m_value; }
		}

		/// <summary>
		/// Param type.
		/// </summary>
		public SoftwareStatisticsEventParamType ParamType
		{
			get { return m_paramType; }
		}
	}

	/// <summary>
	/// Software statistics proxy settings.
	/// </summary>
	public sealed class SoftwareStatisticsProxySettings : IEquatable<SoftwareStatisticsProxySettings>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="SoftwareStatisticsProxySettings"/> class.
		/// </summary>
		public SoftwareStatisticsProxySettings()
		{
			// Empty strings rather than null by default, so UserNameString and IsAvailable work on
			// a fresh instance.
			UserName = string.Empty;
			Password = string.Empty;
			Domain = string.Empty;
			AuthenticationType = AuthenticationType.Basic;
		}

		/// <summary>
		/// Gets or sets the name of the user.
		/// </summary>
		/// <value>The name of the user.</value>
		[DefaultValue("")]
		public string UserName { get; set; }

		/// <summary>
		/// Gets the string of the user name including the domain.
		/// </summary>
		/// <value>The user name string.</value>
		[DefaultValue("")]
		public string UserNameString
		{
			get { return string.IsNullOrEmpty(Domain) ? UserName : string.Format(CultureInfo.InvariantCulture, "{0}\\{1}", Domain, UserName); }
		}

		/// <summary>
		/// Gets or sets the password.
		/// </summary>
		/// <value>The password.</value>
		[DefaultValue("")]
		public string Password { get; set; }

		/// <summary>
		/// Gets or sets the domain.
		/// </summary>
		/// <value>The domain.</value>
		[DefaultValue("")]
		public string Domain { get; set; }

		/// <summary>
		/// Gets or sets the type of the authentication.
		/// </summary>
		/// <value>The type of the authentication.</value>
		[DefaultValue(AuthenticationType.Basic)]
		public AuthenticationType AuthenticationType { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance
		/// has provided user name, password and has trusted application privileges.
		/// </summary>
		/// <value>true if this instance is available; otherwise, false.</value>
		internal bool IsAvailable
		{
			get
			{
				var hasElevatedPermissions = false;
				// HasElevatedPermissions is read on the UI thread, the same as
				// IsRunningOutOfBrowser in the start event.
				if (Deployment.Current.Dispatcher.CheckAccess())
				{
					hasElevatedPermissions = Application.Current.HasElevatedPermissions;
				}
				else
				{
					var o = new DispatcherSynchronizationContext(Deployment.Current.Dispatcher);
					// Send blocks until the UI thread has read HasElevatedPermissions. The getter
					// must not be used from a thread the UI thread is waiting on.
					o.Send(delegate
						{
							hasElevatedPermissions = Application.Current.HasElevatedPermissions;
						}, null);
				}
				// Elevated permissions, a user name and a password are all required. Domain is
				// optional.
				return hasElevatedPermissions && !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password);
			}
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// Null and empty strings hash alike because both are skipped. Equals still tells them
			// apart, which is allowed because equal objects still hash equal. Fields that are
			// XORed together give the same hash if their values are swapped. Changing a property
			// after the instance is used as a dictionary key breaks lookup.
			int hashCode = 0;
			if (!string.IsNullOrEmpty(UserName))
			{
				hashCode = hashCode ^ UserName.GetHashCode();
			}
			if (!string.IsNullOrEmpty(Password))
			{
				hashCode = hashCode ^ Password.GetHashCode();
			}
			if (!string.IsNullOrEmpty(Domain))
			{
				hashCode = hashCode ^ Domain.GetHashCode();
			}
			hashCode = hashCode ^ AuthenticationType.GetHashCode();
			return hashCode;
		}

		/// <summary>
		/// Determines whether the specified <see cref="Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="Object"/> to compare with the current <see cref="Object"/>.</param>
		/// <returns>true if the specified <see cref="Object"/> is equal to the current <see cref="Object"/>; otherwise, false.</returns>
		public override bool Equals(object obj)
		{
			return Equals(obj as SoftwareStatisticsProxySettings);
		}

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		/// </returns>
		public bool Equals(SoftwareStatisticsProxySettings other)
		{
			// A null argument, including a non-matching type passed through Equals(object), is
			// never equal.
			if (ReferenceEquals(other, null))
			{
				return false;
			}
			if (ReferenceEquals(this, other))
			{
				return true;
			}
			// The comparison is ordinal and case-sensitive, and a null field does not equal an
			// empty one.
			return string.Equals(UserName, other.UserName, StringComparison.Ordinal) &&
				   string.Equals(Password, other.Password, StringComparison.Ordinal) &&
				   string.Equals(Domain, other.Domain, StringComparison.Ordinal) &&
				   AuthenticationType.Equals(other.AuthenticationType);
		}
	}
}
