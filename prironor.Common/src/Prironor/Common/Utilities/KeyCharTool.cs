/*
 * Turns a keyboard key into display text: the character Windows maps its virtual key to. The key's
 * enum name is used instead when that character is whitespace, a line break, or the same as F1's.
 * The WPF Key overload first converts to a Win32 virtual-key code.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace Prironor.Common.Utilities
{
    public class KeyCharTool
    {
        [DllImport("user32.dll")]
        private static extern int MapVirtualKey(uint uCode, uint uMapType);

        private static char KeyCodeToChar(System.Windows.Forms.Keys k)
        {
            uint scanCode = (uint)k;
            // Map type 2 asks MapVirtualKey for the unshifted character of a virtual key, and it
            // returns 0 for keys with none.
            return Convert.ToChar(MapVirtualKey(scanCode, 2));
        }

        public static string KeyCodeToStr(System.Windows.Forms.Keys k)
        {
            char c = KeyCharTool.KeyCodeToChar(k);
            string str = c.ToString();
            // F1 has no character, so comparing with its mapping sends keys that map to nothing to
            // their enum name; for example, Keys.Left gives "Left".
            if (char.IsWhiteSpace(c) || string.IsNullOrEmpty(str) || c == '\r' || c == '\n' || c == KeyCharTool.KeyCodeToChar(System.Windows.Forms.Keys.F1))
            {
                return k.ToString();
            }
            return str != null ? str : "";
        }

        public static string KeyCodeToStr(Key k)
        {
            System.Windows.Forms.Keys key = (System.Windows.Forms.Keys)KeyInterop.VirtualKeyFromKey(k);
            return KeyCharTool.KeyCodeToStr(key);
        }
    }

}
