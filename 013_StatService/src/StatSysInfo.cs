/*
 * Builds an OS record describing the local machine and never throws. Version and processor count
 * come from Environment. Processor architecture and the product name, edition and service pack
 * come from WMI, queried through a COM SWbemLocator object. Any failure in the WMI part is
 * swallowed, and whatever fields were already filled are returned.
 */
using System;
using System.Runtime.InteropServices.Automation;


namespace StatService
{
    static partial class StatSysInfo
    {
        /// <summary>
        /// Fills the record in stages: version fields first, then architecture from
        /// Win32_Processor, then name and edition from Win32_OperatingSystem. Later steps read
        /// ProcessorArchitecture, which the earlier processor query leaves behind.
        /// </summary>
        public static OS GetOSInfo()
        {
            // Names start null and OSBits starts at 32; OSBits is raised to 64 only when the
            // processor query reports architecture 9 or 6.
            OS aos = new OS { OSName = null, OSEdition = null, OSBits = 32 };

            Version WindowsVersion = Environment.OSVersion.Version;
            // Version 6.1.7601, for example, becomes the string "6.1.7601".
            aos.OSVersion = WindowsVersion.Major + "." + WindowsVersion.Minor + "." + WindowsVersion.Build;
            aos.ProcessorCount = (uint)Environment.ProcessorCount;

            try
            {
                // The locator is a late-bound COM object, so every member access below is resolved
                // at run time through dynamic, and a missing member throws into the empty catch.
                using (dynamic l_o_wmi_org = AutomationFactory.CreateObject("WbemScripting.SWbemLocator"))//create the SWbemLocator object
                {
                    l_o_wmi_org.Security_.ImpersonationLevel = 3;//set impersonation level to impersonate, this is needed to have proper permissions to get information from WMI
                    l_o_wmi_org.Security_.AuthenticationLevel = 4;//set the authentication level.

                    // "." targets the local machine and root\cimv2 is the namespace that holds
                    // both classes queried below.
                    dynamic l_o_wmi_svc = l_o_wmi_org.ConnectServer(".", "root\\cimv2");

                    dynamic l_o_query1 = l_o_wmi_svc.ExecQuery("SELECT Architecture FROM Win32_Processor");
                    uint ProcessorArchitecture = 0;
                    // With several processors, each row overwrites the result, so the last
                    // processor's architecture is the one kept.
                    foreach (var l_o_item in l_o_query1)
                    {
                        ProcessorArchitecture = (uint)l_o_item.Architecture;
                        switch (ProcessorArchitecture)
                        {
                            case 9:
                                aos.ProcessorArchitecture = "x64";
                                aos.OSBits = 64;
                                break;
                            case 6:
                                aos.ProcessorArchitecture = "Itanium";
                                aos.OSBits = 64;
                                break;
                            case 0:
                                aos.ProcessorArchitecture = "x86";
                                break;
                            // An architecture value not listed here leaves ProcessorArchitecture
                            // null and OSBits at 32.
                            default:
                                aos.ProcessorArchitecture = null;
                                break;
                        }
                    }

                    dynamic l_o_query2 = l_o_wmi_svc.ExecQuery("SELECT * FROM Win32_OperatingSystem");
                    dynamic l_o_IsWorkstation;

                    foreach (var l_o_item in l_o_query2)
                    {
                        // The whole naming block runs only when OSType equals 18 and the major
                        // version is above 4; otherwise only version, processor count,
                        // architecture and bits are set.
                        l_o_IsWorkstation = l_o_item.OSType == 18;

                        if (l_o_IsWorkstation && WindowsVersion.Major > 4)
                        {
                            if (WindowsVersion.Major >= 6)
                            {
                                if (WindowsVersion.Major == 6 && WindowsVersion.Minor == 0)
                                {
                                    aos.OSName = l_o_item.ProductType == 1 ? "Windows Vista" : "Windows Server 2008";
                                }
                                else if (WindowsVersion.Major == 6 && WindowsVersion.Minor == 1)
                                {
                                    aos.OSName = l_o_item.ProductType == 1 ? "Windows 7" : "Windows Server 2008 R2";
                                }
                                else
                                {
                                    // Any other 6.x or later version takes the WMI Caption string
                                    // unchanged instead of a hard-coded name.
                                    aos.OSName = (String)l_o_item.Caption;
                                }

                                // Edition is looked up from OperatingSystemSKU; a SKU value with
                                // no case here leaves OSEdition null.
                                switch ((uint)l_o_item.OperatingSystemSKU)
                                {
                                    case 1:
                                        aos.OSEdition = "Ultimate Edition";
                                        break;
                                    case 3:
                                        aos.OSEdition = "Home Premium Edition";
                                        break;
                                    case 2:
                                        aos.OSEdition = "Home Basic Edition";
                                        break;
                                    case 4:
                                        aos.OSEdition = "Enterprise Edition";
                                        break;
                                    case 6:
                                        aos.OSEdition = "Business Edition";
                                        break;
                                    case 0x0B:
                                        aos.OSEdition = "Starter Edition";
                                        break;
                                    case 0x12:
                                        aos.OSEdition = "Cluster Server Edition";
                                        break;
                                    case 8:
                                        aos.OSEdition = "Datacenter Edition";
                                        break;
                                    case 0x0C:
                                        aos.OSEdition = "Datacenter Edition (core installation)";
                                        break;
                                    case 0x0A:
                                        aos.OSEdition = "Enterprise Edition";
                                        break;
                                    case 0x0E:
                                        aos.OSEdition = "Enterprise Edition (core installation)";
                                        break;
                                    case 0x0F:
                                        aos.OSEdition = "Enterprise Edition for Itanium-based Systems";
                                        break;
                                    case 9:
                                        aos.OSEdition = "Small Business Server";
                                        break;
                                    case 0x19:
                                        aos.OSEdition = "Small Business Server Premium Edition";
                                        break;
                                    case 7:
                                        aos.OSEdition = "Standard Edition";
                                        break;
                                    case 0x0D:
                                        aos.OSEdition = "Standard Edition (core installation)";
                                        break;
                                    case 0x11:
                                        aos.OSEdition = "Web Server Edition";
                                        break;
                                } //end switch
                            }

                            // For 5.2 the name is assembled by appending: a base name first, then,
                            // for a ProductType other than 1, an edition suffix chosen by
                            // architecture and suite bits. OSName is still null here, and C#
                            // concatenation treats null as empty. Example: ProductType 3,
                            // architecture 9, suite bit 0x80 set gives "Windows Server 2003,
                            // Datacenter x64 Edition".
                            if (WindowsVersion.Major == 5 && WindowsVersion.Minor == 2)
                            {
                                if (l_o_item.OtherTypeDescription != null && ((String)l_o_item.OtherTypeDescription).Equals("R2", System.StringComparison.OrdinalIgnoreCase))
                                    aos.OSName += "Windows Server 2003 R2, ";
                                else if ((l_o_item.OSProductSuite & 0x00002000u) != 0)
                                    aos.OSName += "Windows Storage Server 2003";
                                else if ((l_o_item.OSProductSuite & 0x00008000u) != 0)
                                    aos.OSName += "Windows Home Server";
                                else if (l_o_item.ProductType == 1 && ProcessorArchitecture == 9)
                                    aos.OSName += "Windows XP Professional x64 Edition";
                                else
                                    aos.OSName += "Windows Server 2003, ";
                                // ProductType 1 keeps the base name alone, so the XP x64 name gets
                                // no suffix.
                                if (l_o_item.ProductType != 1)
                                {
                                    if (ProcessorArchitecture == 6)
                                    {
                                        // On architecture 6, if neither suite bit tested here is
                                        // set, nothing is appended and the name ends with ", ".
                                        if ((l_o_item.OSProductSuite & 0x00000080u) != 0)
                                            aos.OSName += "Datacenter Edition for Itanium-based Systems";
                                        else if ((l_o_item.OSProductSuite & 0x00000002u) != 0)
                                            aos.OSName += "Enterprise Edition for Itanium-based Systems";
                                    }
                                    else if (ProcessorArchitecture == 9)
                                    {
                                        if ((l_o_item.OSProductSuite & 0x00000080u) != 0)
                                            aos.OSName += "Datacenter x64 Edition";
                                        else if ((l_o_item.OSProductSuite & 0x00000002u) != 0)
                                            aos.OSName += "Enterprise x64 Edition";
                                        else
                                            aos.OSName += "Standard x64 Edition";
                                    }
                                    else
                                    {
                                        if ((l_o_item.OSProductSuite & 0x00004000u) != 0)
                                            aos.OSName += "Compute Cluster Edition";
                                        else if ((l_o_item.OSProductSuite & 0x00000080u) != 0)
                                            aos.OSName += "Datacenter Edition";
                                        else if ((l_o_item.OSProductSuite & 0x00000002u) != 0)
                                            aos.OSName += "Enterprise Edition";
                                        else if ((l_o_item.OSProductSuite & 0x00000400u) != 0)
                                            aos.OSName += "Web Edition";
                                        else
                                            aos.OSName += "Standard Edition";
                                    }
                                }
                            }
                            if (WindowsVersion.Major == 5 && WindowsVersion.Minor == 1)
                            {
                                aos.OSName = "Windows XP ";
                                // The DBNull check comes first because the bitwise test on a
                                // DBNull value would throw and abandon the rest of the record.
                                if (l_o_item.OSProductSuite != DBNull.Value && (l_o_item.OSProductSuite & 0x00000200u) != 0)
                                    aos.OSEdition = "Home Edition";
                                else
                                    aos.OSEdition = "Professional";
                            }
                            if (WindowsVersion.Major == 5 && WindowsVersion.Minor == 0)
                            {
                                // The trailing space is kept in OSName; the edition goes into
                                // OSEdition, which is null before this block, so += yields just
                                // the edition text, for example "Professional".
                                aos.OSName = "Windows 2000 ";
                                if (l_o_item.ProductType == 1)
                                    aos.OSEdition += "Professional";
                                else
                                {
                                    if ((l_o_item.OSProductSuite & 0x00000080u) != 0)
                                        aos.OSEdition += "Datacenter Server";
                                    else if ((l_o_item.OSProductSuite & 0x00000002u) != 0)
                                        aos.OSEdition += "Advanced Server";
                                    else
                                        aos.OSEdition += "Server";
                                }
                            }
                            // Service pack fields are filled only inside the workstation branch. A
                            // service pack 2.0 gives SPVersion "2.0", and when both numbers are 0
                            // SPVersion stays unset.
                            aos.SPName += l_o_item.CSDVersion;
                            if (l_o_item.ServicePackMajorVersion > 0 || l_o_item.ServicePackMinorVersion > 0)
                            {
                                aos.SPVersion += l_o_item.ServicePackMajorVersion + "." + l_o_item.ServicePackMinorVersion;
                            }
                        } //end if
                    }
                }
            }
            catch { }

            // Reached both on success and after a swallowed exception, so callers must expect null
            // name, edition and architecture fields.
            return aos;
        }

    }

}
