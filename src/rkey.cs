/*
 * Derives a registration code from an identifying string and checks it against a code stored under
 * the current user's registry, and also records a first-run date there. GenCode sums the input's
 * character codes three times, as given, lowercased and uppercased, each with its own weight, and
 * turns each sum into uppercase hex cut to four digits. IsRegistered compares the stored code with
 * GenCode applied to the text that getComputerID takes from frmNag. makeregEntry writes the code
 * from frmRegCode to the same registry value that IsRegistered reads.
 */
using System;
using System.Data;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Microsoft.Win32;


namespace testingTyping
{
    class rkey
    {
        internal static class Module1
        {

            public static string GenCode(string strUN)
            {

                Int64 lUN1 = 0;
                Int64 lUN2 = 0;
                Int64 lUN3 = 0;
                string sUN1;
                string sUN2;
                string sUN3;
                int i;

                // Each character adds its code times 93, so "ab" gives (97+98)*93 = 18135, which
                // is hex 46D7.
                for (i = 1; i <= strUN.Length; i++)
                    lUN1 = lUN1 + (Strings.Asc(strUN.Substring(i - 1, 1)) * 93);

                // Only this first sum depends on the input's case; the next two sums see the same
                // text whatever its case.
                strUN = strUN.ToLower();
                for (i = 1; i <= strUN.Length; i++)
                    lUN2 = lUN2 + (Strings.Asc(strUN.Substring(i - 1, 1)) * 73);

                strUN = strUN.ToUpper();
                for (i = 1; i <= strUN.Length; i++)
                    lUN3 = lUN3 + (Strings.Asc(strUN.Substring(i - 1, 1)) * 54);

                // Continuing "ab": the sums 18135, 14235 and 7074 become 46D7, 379B and 1BA2, so
                // the code is "46D7-379B-1BA2".
                sUN1 = Convert.ToString(Convert.ToString(lUN1, 16).ToUpper());
                sUN2 = Convert.ToString(Convert.ToString(lUN2, 16).ToUpper());
                sUN3 = Convert.ToString(Convert.ToString(lUN3, 16).ToUpper());

                // Longer hex keeps its four leading digits, and shorter hex is not padded, so
                // empty input yields "0-0-0".
                if (sUN1.Length > 4)
                {
                    sUN1 = sUN1.Substring(0, 4);
                }
                if (sUN2.Length > 4)
                {
                    sUN2 = sUN2.Substring(0, 4);
                }
                if (sUN3.Length > 4)
                {
                    sUN3 = sUN3.Substring(0, 4);
                }

                return sUN1 + "-" + sUN2 + "-" + sUN3;
            }

            public static string getComputerID()
            {
                return frmNag.passtext;
            }

            public static string makeregEntry()
            {
                // Creating Registry Entry of Registration Code
                Registry.CurrentUser.CreateSubKey("MyTestKey");
                // The path and value name match the ones IsRegistered reads, so a code saved here
                // is the one checked later.
                Registry.SetValue("HKEY_CURRENT_USER\\Software\\ObnoliaPad2\\Registration", "RegCode", frmRegCode.regkey);

                return null;

            }

            public static bool IsRegistered()
            {
                // Checking that equipment is registed or not
                bool checkRegistration = false;
                string regCode = Convert.ToString(Registry.GetValue("HKEY_CURRENT_USER\\Software\\ObnoliaPad2\\Registration", "RegCode", ""));
                // A missing key or value comes back as empty text, which counts as not registered.
                if (string.IsNullOrEmpty(regCode))
                {
                    return false;
                }
                else
                {
                    // GenCode always returns uppercase hex, so uppercasing lets a lowercase entry
                    // still match.
                    regCode = regCode.ToUpper();

                    // call to GenCode and Pass computer ID
                    if (GenCode(getComputerID()) != regCode)
                    {
                        return false;
                    }
                    else
                    {
                        checkRegistration = true;
                        return checkRegistration;
                    }
                }

            }

            public static string getInstallDate()
            {
                // Reading HKEY_CURRENT_USER of registry
                DateTime dt = Convert.ToDateTime(Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\MyProg", "FirstRun", null));
                // A missing value converts to the default DateTime, so the first call stores the
                // current time.
                if (dt.Equals(default(DateTime)))
                {
                    dt = System.DateTime.Now;
                    Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\Microsoft\\MyProg", "FirstRun", dt);
                }
                else
                {
                    // Days counts whole elapsed days, so 5 days and 23 hours gives 5, which meets
                    // neither condition.
                    if ((DateTime.Now - dt).Days > 5)
                    {
                    }
                    else if ((System.DateTime.Now - dt).Days < 5)
                    {
                    }

                }

                return null;
            }

            public static object setLastUse()
            {
                // Reading HKEY_LOCAL_MACHINE of registry
                string lastDate = Convert.ToString(Registry.GetValue("HKEY_LOCAL_MACHINE\\Software\\usedt", "Nowdt", ""));
                return null;

            }
        }

    }
}
