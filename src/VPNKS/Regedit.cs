/*
 * Stores settings as values under HKEY_CURRENT_USER\Software\VPNKS and opens the key on each get
 * and set, so nothing is cached. Missing values fall back to defaults, and Convert turns the
 * stored text or DWORD back into the property type. HotKeysToString builds the hotkey text from
 * the stored key and modifier.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace VPNKS
{
    public class Regedit
    {
        const string KeyName = @"Software\VPNKS";

        public bool Update
        {
            // Bools are stored as the text True or False, which Convert.ToBoolean reads back.
            get { return Convert.ToBoolean(Read("Update", true)); }
            set { Write("Update", value); }
        }

        public int SoundLevel // the alert volume, 0 (off) to 10 as the Config track bar
        {
            // Clamped on read: a stored 15 reads as 10 and -2 as 0, while the setter stores any
            // value.
            get { return Math.Max(0, Math.Min(10, Convert.ToInt32(Read("SoundLevel", 5)))); }
            set { Write("SoundLevel", value); }
        }

        public bool Autostart
        {
            get { return Convert.ToBoolean(Read("Autostart", false)); }
            set { Write("Autostart", value); }
        }

        public bool ManualStart // run minimized
        {
            get { return Convert.ToBoolean(Read("ManualStart", false)); }
            set { Write("ManualStart", value); }
        }

        public bool ProcessProtect
        {
            get { return Convert.ToBoolean(Read("ProcessProtect", false)); }
            set { Write("ProcessProtect", value); }
        }

        public bool BrowserControl
        {
            get { return Convert.ToBoolean(Read("BrowserControl", false)); }
            set { Write("BrowserControl", value); }
        }

        public string NetAdapterId
        {
            get { return Read("NetAdapterId", "").ToString(); }
            set { Write("NetAdapterId", value); }
        }

        public int HotKeyModifier // MOD_ALT 1, MOD_CONTROL 2, MOD_SHIFT 4
        {
            get { return Convert.ToInt32(Read("HotKeyModifier", 0)); }
            set { Write("HotKeyModifier", value); }
        }

        public int HotKey
        {
            get { return Convert.ToInt32(Read("HotKey", 0)); }
            // Keeps the low 16 bits: Keys.K | Keys.Control (0x2004B) is stored as 0x4B.
            set { Write("HotKey", value & (int)Keys.KeyCode); } // Mono's KeyValue holds the modifiers too
        }

        public string MacAddress
        {
            get { return Read("MacAddress", "").ToString(); }
            set { Write("MacAddress", value); }
        }

        public string HotKeysToString()
        {
            if (HotKey == 0)
                return "Click to set HotKeys...";
            int modifier = HotKeyModifier;
            // The order is always SHIFT, CTRL, ALT: modifier 3 with HotKey 0x4B gives "CTRL + ALT
            // + K".
            return ((modifier & 4) != 0 ? "SHIFT + " : "") + ((modifier & 2) != 0 ? "CTRL + " : "") + ((modifier & 1) != 0 ? "ALT + " : "")
                + GetCharsFromKeys((Keys)HotKey).ToUpper();
        }

        public static string GetCharsFromKeys(Keys keys)
        {
            // letters and digits are their own character codes, other keys keep their names (F1, Home...)
            keys &= Keys.KeyCode;
            // Keys.D5 (0x35) casts to '5'. NumPad5 lies outside both ranges and shows as NumPad5.
            if ((keys >= Keys.A && keys <= Keys.Z) || (keys >= Keys.D0 && keys <= Keys.D9))
                return ((char)keys).ToString();
            return keys.ToString();
        }

        private object Read(string name, object defaultValue)
        {
            // CreateSubKey also creates the key, so the first read on a new profile returns the
            // default.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                return key.GetValue(name, defaultValue);
            }
        }

        private void Write(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyName))
            {
                // An int is stored as a DWORD and anything else as its string form.
                key.SetValue(name, value);
            }
        }
    }
}
