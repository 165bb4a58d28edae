/*
 * Sets a tray icon's tooltip by writing NotifyIcon's private text field through reflection. Text
 * of 128 or more characters is rejected first. The icon is told to update only when its private
 * added flag is true.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace ServiceManager
{
    public class Fixes
    {
        public static void SetNotifyIconText( NotifyIcon ni , string text)
        {
            if (text.Length >= 128)
                throw new ArgumentOutOfRangeException("Text limited to 127 characters");
            Type t = typeof(NotifyIcon);
            BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
            t.GetField("text", hidden ).SetValue(ni, text);
            if ((bool)t.GetField("added", hidden).GetValue(ni))
                t.GetMethod("UpdateIcon", hidden ).Invoke(ni, new object[] { true });
        }
    }
}
