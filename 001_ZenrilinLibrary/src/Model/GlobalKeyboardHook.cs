using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Zenrilin.Library.Extensions;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Zenrilin.Library.Model
{
    /// <summary>
    /// Installs a low-level keyboard hook that tracks which keys are down. While the system lock is
    /// on, it swallows shell shortcuts, hides the taskbar and sets the DisableTaskMgr policy.
    /// </summary>
    public class GlobalKeyboardHook
    {
        /// <summary>
        /// Field order and sizes must match the structure the hook receives, because it is read by
        /// position.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct keyboardHookStruct
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public int dwExtraInfo;
        }

        public delegate int keyboardHookProc(int code, int wParam, ref keyboardHookStruct lParam);
        /// <summary>
        /// Kept static so the delegate stays reachable while native code holds a pointer to it. As
        /// a result there is one hook per process, and Start on any instance returns early once it
        /// is set.
        /// </summary>
        static keyboardHookProc callbackDelegate;

        const int WH_KEYBOARD_LL = 13;
        const int WM_KEYDOWN = 0x100;
        const int WM_KEYUP = 0x101;
        const int WM_SYSKEYDOWN = 0x104;
        const int WM_SYSKEYUP = 0x105;

        private const int SW_HIDE = 0;
        private const int SW_SHOW = 1;

        [DllImport("user32.dll")]
        static extern IntPtr SetWindowsHookEx(int idHook, keyboardHookProc callback, IntPtr hInstance, uint threadId);

        [DllImport("user32.dll")]
        static extern bool UnhookWindowsHookEx(IntPtr hInstance);

        [DllImport("user32.dll")]
        static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, ref keyboardHookStruct lParam);

        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("user32.dll")]
        private static extern int FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int command);

        private bool isActive;
        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public List<Keys> HookedKeys = new List<Keys>();

        IntPtr hhook = IntPtr.Zero;

        /// <summary>
        /// Has one entry per Keys value, so the indexer reads in KeyCheckHandled never hit a
        /// missing key.
        /// </summary>
        private Dictionary<Keys, bool> keysState = new Dictionary<Keys, bool>();
        public Dictionary<Keys, bool> KeysState
        {
            get { return keysState; }
        }

        private bool isSystemLock = true;
        public bool IsSystemLock
        {
            get { return isSystemLock; }
            // The setter has side effects. True writes the registry policy and hides the taskbar;
            // false deletes the policy subkey and shows the taskbar.
            set
            {
                isSystemLock = value;
                if (value)
                {
                    KillCtrlAltDelete();
                    KillStartMenu();
                }
                else
                {
                    EnableCTRLALTDEL();
                    ShowStartMenu();
                }
            }
        }

        public GlobalKeyboardHook()
        {
            var keys = Enum.GetValues(typeof(Keys));
            // Enum.GetValues returns aliases such as Enter and Return with the same value, so the
            // duplicate check keeps Add from throwing.
            foreach(int k in keys)
                if(!keysState.ContainsKey((Keys)k))
                    keysState.Add((Keys)k, false);            
           
            HookedKeys.AddRange(keysState.Keys);
            // Goes through the property so the lock side effects run; constructing the object
            // locks the system even before Start.
            IsSystemLock = true;
        }

        /// <summary>
        /// Runs on the finalizer thread. It only unhooks if this instance's delegate is stored.
        /// </summary>
        ~GlobalKeyboardHook()
        {
            Stop();
        }

        /// <summary>
        /// Hooks keyboard input for all threads on the desktop (thread id 0), passing user32 as the
        /// module handle.
        /// </summary>
        public void Start()
        {
            
            if (callbackDelegate != null) return;//already started

            IntPtr hInstance = LoadLibrary("User32");

            callbackDelegate = new keyboardHookProc(hookProc);

            hhook = SetWindowsHookEx(WH_KEYBOARD_LL, callbackDelegate, hInstance, 0);
            IsActive = true;
        }

        public void Stop()
        {
            // Cleared even when the hook was never started. Only a real stop, by the instance that
            // started the hook, unhooks and turns the lock off.
            IsActive = false;
            if (callbackDelegate == null || callbackDelegate.Target != this) return;//not started here

            UnhookWindowsHookEx(hhook);
            callbackDelegate = null;
            IsSystemLock = false;
        }

        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;

        /// <summary>
        /// A negative code must be passed on untouched. Returning 1 swallows the key so later hooks
        /// and the target window never see it.
        /// </summary>
        public int hookProc(int code, int wParam, ref keyboardHookStruct lParam)
        {

            if (code >= 0)
            {
                var key = (Keys)lParam.vkCode;
                if (HookedKeys.Contains(key))
                {
                    KeyEventArgs kea = new KeyEventArgs(key);
                    if ((wParam == WM_KEYDOWN || wParam == WM_SYSKEYDOWN))
                    {
                        // State is updated before KeyCheckHandled, so the current key counts
                        // toward the combination.
                        SetKeyboardState(kea.KeyCode, true);
                        // KeyDown is raised only while this application is active, but KeyUp is
                        // always raised.
                        if (KeyDown != null && WinApiExtensions.ApplicationIsActivated()) KeyDown(this, kea);
                    }
                    else if (wParam == WM_KEYUP || wParam == WM_SYSKEYUP)
                    {
                        // On release the flag is cleared first, so key-up messages for a blocked
                        // combination usually pass through.
                        SetKeyboardState(kea.KeyCode, false);
                        if(KeyUp != null) KeyUp(this, kea);
                    }
                    KeyCheckHandled(kea);
                    if(kea.Handled)
                        return 1;
                }
            }
            return CallNextHookEx(hhook, code, wParam, ref lParam);
        }

        /// <summary>
        /// Checks combinations while the lock is on (Menu is Alt). The last rule blocks every key
        /// while either Windows key is held, because SetKeyboardState mirrors RWin onto LWin.
        /// </summary>
        private void KeyCheckHandled(KeyEventArgs e)
        {
            if (isSystemLock)
            {
                if (keysState[Keys.Menu] && keysState[Keys.Tab])
                { e.Handled = true; return; }
                if (keysState[Keys.Control] && keysState[Keys.Shift] && keysState[Keys.Escape])
                { e.Handled = true; return; }
                if (keysState[Keys.LWin] && keysState[Keys.D])
                { e.Handled = true; return; }
                if (keysState[Keys.LWin] && keysState[Keys.M])
                { e.Handled = true; return; }
                if (keysState[Keys.LWin] && keysState[Keys.Tab])
                { e.Handled = true; return; }
                if (keysState[Keys.Control] && keysState[Keys.Escape])
                { e.Handled = true; return; }
                if (keysState[Keys.LWin])
                { e.Handled = true; return; }
            }
        }

        /// <summary>
        /// Left and right variants are mirrored onto each other and onto the generic key. Releasing
        /// LShift therefore clears Shift even if RShift is still held.
        /// </summary>
        private void SetKeyboardState(Keys key, bool value)
        {
            keysState[key] = value;
            if (key == Keys.LControlKey || key == Keys.RControlKey)
            {
                keysState[Keys.Control] = value;
                keysState[Keys.LControlKey] = value;
                keysState[Keys.RControlKey] = value;
            }
            if (key == Keys.RMenu || key == Keys.LMenu)
            {
                keysState[Keys.Menu] = value;
                keysState[Keys.RMenu] = value;
                keysState[Keys.LMenu] = value;
            }
            if (key == Keys.LShiftKey || key == Keys.RShiftKey)
            {
                keysState[Keys.Shift] = value;
                keysState[Keys.RShiftKey] = value;
                keysState[Keys.LShiftKey] = value;
            }
            if (key == Keys.LWin || key == Keys.RWin)
            {
                keysState[Keys.RWin] = value;
                keysState[Keys.LWin] = value;
            }
        }

        /// <summary>
        /// Only key-up clears a flag, so this resets keys whose release the hook did not see.
        /// </summary>
        public void ResetKeyboardState()
        {
            var pressedKeys = keysState.Where(o => o.Value).Select(o => o.Key).ToList();
            foreach (var item in pressedKeys)
                keysState[item] = false;
        }

        /// <summary>
        /// Deletes the whole Policies\System subtree for the current user, including any values
        /// other than DisableTaskMgr. Errors are shown in a message box.
        /// </summary>
        private void EnableCTRLALTDEL()
        {
            try
            {
                string RegPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";
                RegistryKey key = Registry.CurrentUser;
                RegistryKey policy = key.OpenSubKey(RegPath);
                if (policy != null)
                {
                    policy.Close();
                    key.DeleteSubKeyTree(RegPath, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The policy value is written as the string "1". Errors are ignored, so the constructor
        /// does not throw without registry access.
        /// </summary>
        void KillCtrlAltDelete()
        {
            string DisableTaskMgrValue = "1";
            string RegPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\System";

            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(RegPath);
                key.SetValue("DisableTaskMgr", DisableTaskMgrValue);
                key.Close();
            }
            catch (Exception ex)
            {
                
            }
        }

        private void ShowStartMenu()
        {
            int h = FindWindow("Shell_TrayWnd", "");
            ShowWindow(h, SW_SHOW);
        }

        private void KillStartMenu()
        {
            int h = FindWindow("Shell_TrayWnd", "");
            ShowWindow(h, SW_HIDE);
        }
    }
}
