/*
 * Holds the program's single licence state: a numeric code given to SetLicenceWithCode is cast to
 * CredentialType and turned into boolean feature flags plus a display string made of a fixed
 * prefix and a suffix naming the tier and add-ons. Callers reach the object only through Instance,
 * which creates it lazily under a lock, and read the flags through public getters whose setters
 * are private. The DemoTo* and DemoSwitch* methods change the same flags later, so the flags
 * reflect both the code given and any later switch calls. SetLicenceWithCode only ever sets flags
 * to true; only the Demo methods set a flag back to false.
 */
using System;
using System.Windows.Forms;

namespace WelleNex.BusinessLayer.Common
{
    /// <summary>
    /// Sealed, with a private constructor, so Instance is the only way to get an object and all
    /// callers share the same one.
    /// </summary>
    public sealed class Credential
    {
        /// <summary>
        /// volatile, so a thread that sees a non-null reference outside the lock in Instance also
        /// sees the fully constructed object, not a reference published before construction
        /// finished.
        /// </summary>
        private static volatile Credential instance;
        /// <summary>
        /// Lock object used only by Instance; because it is private, no outside code can lock on it
        /// and hold up creation.
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// These nine fields back the flag properties below in the same order (hj for Demo, hk for
        /// Smart, and so on to hr for NotSet); all start false, so every feature reads as off until
        /// a code or a Demo switch sets it.
        /// </summary>
        bool hj = false;
        bool hk = false;
        bool hl = false;
        bool hm = false;
        bool hn = false;
        bool ho = false;
        bool hp = false;
        bool hq = false;
        bool hr = false;


        /// <summary>
        /// Backing value for LicenceString; empty until SetLicenceWithCode runs.
        /// </summary>
        string hs = string.Empty;
        /// <summary>
        /// Backing value for codeID; 0 until SetLicenceWithCode stores the raw code, which it keeps
        /// even when that code matches no case.
        /// </summary>
        int ht = 0;

        /// <summary>
        /// Starts at NoSet and is overwritten with the cast code on each SetLicenceWithCode call;
        /// its only reader is that method's switch.
        /// </summary>
        CredentialType _userCode = CredentialType.NoSet;
        private Credential()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer null test skips the lock on every call after creation,
        /// and the inner test stops a thread that waited on the lock from creating a second object
        /// once the first thread has finished.
        /// </summary>
        public static Credential Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new Credential();
                    }
                }

                return instance;
            }
        }


        /// <summary>
        /// Set true only by the Demo code; the DemoTo* and DemoSwitch* methods leave it as it is.
        /// </summary>
        public bool Demo
        {
            get { return hj; }
            private set { hj = value; }
        }

        public bool Smart
        {
            get { return hk; }
            private set { hk = value; }
        }
        public bool Plus
        {
            get { return hl; }
            private set { hl = value; }
        }

        public bool Premium
        {
            get { return hm; }
            private set { hm = value; }
        }

        public bool Statistik
        {
            get { return hn; }
            private set { hn = value; }
        }

        public bool Lager
        {
            get { return ho; }
            private set { ho = value; }
        }

        public bool Teamwork
        {
            get { return hp; }
            private set { hp = value; }
        }

        public bool Kassenbuch
        {
            get { return hq; }
            private set { hq = value; }
        }

        /// <summary>
        /// True only after SetLicenceWithCode received a code that no case matches; the tier and
        /// add-on flags are then left as they were.
        /// </summary>
        public bool NotSet
        {
            get { return hr; }
            private set { hr = value; }
        }

        /// <summary>
        /// Built by SetLicenceWithCode; a code that matches no case leaves it as the prefix alone,
        /// with no suffix.
        /// </summary>
        public string LicenceString
        {
            get { return hs; }
            private set { hs = value; }
        }

        /// <summary>
        /// The raw integer passed to SetLicenceWithCode, stored before the switch, so it is set
        /// even for codes that fall into default.
        /// </summary>
        public int codeID
        {
            get { return ht; }
            private set { ht = value; }
        }

        /// <summary>
        /// Leaves Smart as the only true flag among Smart, Plus and Premium; Demo, the add-on
        /// flags, NotSet, LicenceString and codeID are not touched.
        /// </summary>
        public void DemoToSmart()
        {
            Smart = true;
            Plus = false;
            Premium = false;
        }

        /// <summary>
        /// Same pattern as DemoToSmart, with Plus as the one tier left true.
        /// </summary>
        public void DemoToPlus()
        {
            Smart = false;
            Plus = true;
            Premium = false;
        }

        /// <summary>
        /// Same pattern as DemoToSmart, with Premium as the one tier left true.
        /// </summary>
        public void DemoToPremium()
        {
            Smart = false;
            Plus = false;
            Premium = true;
        }

        /// <summary>
        /// Sets Lager to the given value, true or false, without looking at any other flag; the
        /// other DemoSwitch methods do the same for their own flag.
        /// </summary>
        public void DemoSwitchLager(bool swichTo)
        {
            Lager = swichTo;
        }

        public void DemoSwitchStatistik(bool swichTo)
        {
            Statistik = swichTo;
        }

        public void DemoSwitchTeamwork(bool swichTo)
        {
            Teamwork = swichTo;
        }

        public void DemoSwitchKassenbuch(bool swichTo)
        {
            Kassenbuch = swichTo;
        }


        /// <summary>
        /// Resets LicenceString to the prefix and casts the code to CredentialType without range
        /// checks. It then stores the cast value and the raw code, sets the flags of the matching
        /// case to true, and appends that case's suffix. No flag is cleared here, so flags set by
        /// an earlier call or by the Demo methods stay true after a later call.
        /// </summary>
        public void SetLicenceWithCode(int code)
        {
            // Assigned rather than appended, so each call starts again from the prefix and the
            // suffix from any earlier call is dropped.
            LicenceString = "WelleNex 2012 • ";
            // The cast accepts any int; a value with no matching case below, NoSet included,
            // reaches default.
            _userCode = (CredentialType)code;
            codeID = code;
            // Each case sets exactly one of Demo, Smart, Plus or Premium, together with the add-on
            // flags its name lists, and appends the matching suffix. Demo takes no add-ons, and no
            // case combines Smart with Lager.
            switch (_userCode)
            {
                // The only case that sets Demo, and it sets no tier with it, so Smart, Plus and
                // Premium stay false until a DemoTo* method picks one.
                case CredentialType.Demo:
                    {
                        Demo = true;
                        LicenceString += "Demo";
                        break;
                    }
                case CredentialType.Smart:
                    {
                        Smart = true;
                        LicenceString += "Smart";
                        break;
                    }
                case CredentialType.Plus:
                    {
                        Plus = true;
                        LicenceString += "Plus";
                        break;
                    }
                case CredentialType.Premium:
                    {
                        Premium = true;
                        LicenceString += "Premium";
                        break;
                    }
                // From here the tier in the suffix is written in capitals (SMART, PLUS, PREMIUM),
                // except in the three tier-plus-Kassenbuch cases further down, which keep the
                // mixed case of the single-tier names; code that compares LicenceString text must
                // use each exact spelling.
                case CredentialType.SmartStatistik:
                    {
                        Smart = true;
                        Statistik = true;
                        LicenceString += "SMART +Statistik";
                        break;
                    }
                case CredentialType.PlusStatistik:
                    {
                        Plus = true;
                        Statistik = true;
                        LicenceString += "PLUS +Statistik";
                        break;
                    }
                case CredentialType.PlusLager:
                    {
                        Plus = true;
                        Lager = true;
                        LicenceString += "PLUS +Lager";
                        break;
                    }
                // Example: code PlusStatistikLager makes Plus, Statistik and Lager true and gives
                // a LicenceString of the prefix followed by "PLUS +Statistik +Lager".
                case CredentialType.PlusStatistikLager:
                    {
                        Plus = true;
                        Statistik = true;
                        Lager = true;
                        LicenceString += "PLUS +Statistik +Lager";
                        break;
                    }
                case CredentialType.PremiumStatistik:
                    {
                        Premium = true;
                        Statistik = true;
                        LicenceString += "PREMIUM +Statistik";
                        break;
                    }
                case CredentialType.PremiumLager:
                    {
                        Premium = true;
                        Lager = true;
                        LicenceString += "PREMIUM +Lager";
                        break;
                    }
                case CredentialType.PremiumStatistikLager:
                    {
                        Premium = true;
                        Statistik = true;
                        Lager = true;
                        LicenceString += "PREMIUM +Statistik +Lager";
                        break;
                    }
                case CredentialType.SmartTeamwork:
                    {
                        Smart = true;
                        Teamwork = true;
                        LicenceString += "SMART +Teamwork";
                        break;
                    }
                case CredentialType.PlusTeamwork:
                    {
                        Plus = true;
                        Teamwork = true;
                        LicenceString += "PLUS +Teamwork";
                        break;
                    }
                case CredentialType.PremiumTeamwork:
                    {
                        Premium = true;
                        Teamwork = true;
                        LicenceString += "PREMIUM +Teamwork";
                        break;
                    }
                case CredentialType.SmartStatistikTeamwork:
                    {
                        Smart = true;
                        Statistik = true;
                        Teamwork = true;
                        LicenceString += "SMART +Statistik +Teamwork";
                        break;
                    }
                case CredentialType.PlusStatistikTeamwork:
                    {
                        Plus = true;
                        Statistik = true;
                        Teamwork = true;
                        LicenceString += "PLUS +Statistik +Teamwork";
                        break;
                    }
                case CredentialType.PlusLagerTeamwork:
                    {
                        Plus = true;
                        Lager = true;
                        Teamwork = true;
                        LicenceString += "PLUS +Lager +Teamwork";
                        break;
                    }
                case CredentialType.PlusStatistikLagerTeamwork:
                    {
                        Plus = true;
                        Statistik = true;
                        Lager = true;
                        Teamwork = true;
                        LicenceString += "PLUS +Statistik +Lager +Teamwork";
                        break;
                    }
                case CredentialType.PremiumStatistikTeamwork:
                    {
                        Premium = true;
                        Statistik = true;
                        Teamwork = true;
                        LicenceString += "PREMIUM +Statistik +Teamwork";
                        break;
                    }
                case CredentialType.PremiumLagerTeamwork:
                    {
                        Premium = true;
                        Lager = true;
                        Teamwork = true;
                        LicenceString += "PREMIUM +Lager +Teamwork";
                        break;
                    }
                case CredentialType.PremiumStatistikLagerTeamwork:
                    {
                        Premium = true;
                        Statistik = true;
                        Lager = true;
                        Teamwork = true;
                        LicenceString += "PREMIUM +Statistik +Lager +Teamwork";
                        break;
                    }
                // The three cases that pair one tier with Kassenbuch alone use the mixed-case
                // suffixes such as "Plus +Kassenbuch"; the Kassenbuch cases after them go back to
                // capitals.
                case CredentialType.SmartKassenbuch:
                    {
                        Smart = true;
                        Kassenbuch = true;
                        LicenceString += "Smart +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusKassenbuch:
                    {
                        Plus = true;
                        Kassenbuch = true;
                        LicenceString += "Plus +Kassenbuch";
                        break;
                    }
                case CredentialType.PremiumKassenbuch:
                    {
                        Premium = true;
                        Kassenbuch = true;
                        LicenceString += "Premium +Kassenbuch";
                        break;
                    }
                case CredentialType.SmartStatistikKassenbuch:
                    {
                        Smart = true;
                        Statistik = true;
                        Kassenbuch = true;
                        LicenceString += "SMART +Statistik +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusStatistikKassenbuch:
                    {
                        Plus = true;
                        Statistik = true;
                        Kassenbuch = true;
                        LicenceString += "PLUS +Statistik +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusLagerKassenbuch:
                    {
                        Plus = true;
                        Lager = true;
                        Kassenbuch = true;
                        LicenceString += "PLUS +Lager +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusStatistikLagerKassenbuch:
                    {
                        Plus = true;
                        Statistik = true;
                        Lager = true;
                        Kassenbuch = true;
                        LicenceString += "PLUS +Statistik +Lager +Kassenbuch";
                        break;
                    }
                case CredentialType.PremiumStatistikKassenbuch:
                    {
                        Premium = true;
                        Statistik = true;
                        Kassenbuch = true;
                        LicenceString += "PREMIUM +Statistik +Kassenbuch";
                        break;
                    }
                case CredentialType.PremiumLagerKassenbuch:
                    {
                        Premium = true;
                        Lager = true;
                        Kassenbuch = true;
                        LicenceString += "PREMIUM +Lager +Kassenbuch";
                        break;
                    }
                case CredentialType.PremiumStatistikLagerKassenbuch:
                    {
                        Premium = true;
                        Statistik = true;
                        Lager = true;
                        Kassenbuch = true;
                        LicenceString += "PREMIUM +Statistik +Lager +Kassenbuch";
                        break;
                    }
                case CredentialType.SmartTeamworkKassenbuch:
                    {
                        Smart = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "SMART +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusTeamworkKassenbuch:
                    {
                        Plus = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PLUS +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.PremiumTeamworkKassenbuch:
                    {
                        Premium = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PREMIUM +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.SmartStatistikTeamworkKassenbuch:
                    {
                        Smart = true;
                        Statistik = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "SMART +Statistik +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusStatistikTeamworkKassenbuch:
                    {
                        Plus = true;
                        Statistik = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PLUS +Statistik +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusLagerTeamworkKassenbuch:
                    {
                        Plus = true;
                        Lager = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PLUS +Lager +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.PlusStatistikLagerTeamworkKassenbuch:
                    {
                        Plus = true;
                        Statistik = true;
                        Lager = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PLUS +Statistik +Lager +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.PremiumStatistikTeamworkKassenbuch:
                    {
                        Premium = true;
                        Statistik = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PREMIUM +Statistik +Teamwork +Kassenbuch";
                        break;
                    }
                case CredentialType.PremiumLagerTeamworkKassenbuch:
                    {
                        Premium = true;
                        Lager = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PREMIUM +Lager +Teamwork +Kassenbuch";
                        break;
                    }
                // The largest combination: five flags become true, Premium and all four add-ons.
                case CredentialType.PremiumStatistikLagerTeamworkKassenbuch:
                    {
                        Premium = true;
                        Statistik = true;
                        Lager = true;
                        Teamwork = true;
                        Kassenbuch = true;
                        LicenceString += "PREMIUM +Statistik +Lager +Teamwork +Kassenbuch";
                        break;
                    }
                // Reached by any code that matches no case: only NotSet is set, LicenceString
                // keeps the bare prefix, and codeID still holds the code.
                default:
                    {
                        NotSet = true;
                        break;
                    }
            }
        }
    }
}
