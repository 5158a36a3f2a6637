using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Microsoft.Win32;

internal sealed partial class PowerControl
{
    [DllImport("user32.dll", EntryPoint = "ExitWindowsEx", SetLastError = true)]
    private static extern bool ExitWindowsEx(ExitFlags flags, int reason);

    [DllImport("kernel32.dll", EntryPoint = "GetCurrentProcess")]
    private static extern IntPtr GetCurrentProcess();

    [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = true)]
    private static extern bool CloseHandle(IntPtr handle);

    [DllImport("advapi32.dll", EntryPoint = "OpenProcessToken", SetLastError = true)]
    private static extern bool OpenProcessToken(IntPtr processHandle, uint desiredAccess, out IntPtr tokenHandle);

    [DllImport("advapi32.dll", EntryPoint = "LookupPrivilegeValue", CharSet = CharSet.Auto, SetLastError = true)]
    private static extern bool LookupPrivilegeValue(string systemName, string privilegeName, out long luid);

    [DllImport("advapi32.dll", EntryPoint = "AdjustTokenPrivileges", SetLastError = true)]
    private static extern bool AdjustTokenPrivileges(IntPtr tokenHandle, bool disableAllPrivileges, ref TokenPrivileges newState, int bufferLength, IntPtr previousState, IntPtr returnLength);

    [DllImport("user32.dll", EntryPoint = "LockWorkStation", SetLastError = true)]
    private static extern bool LockWorkStation();

    [DllImport("user32.dll", EntryPoint = "SendMessage", SetLastError = true)]
    private static extern bool SendMessage(IntPtr windowHandle, IntPtr message, IntPtr wParam, IntPtr lParam);

    public static void EnableShutdownPrivilege()
    {
        if (Environment.OSVersion.Platform != PlatformID.Win32NT)
        {
            return;
        }
        IntPtr currentProcess = GetCurrentProcess();
        IntPtr token;
        OpenProcessToken(currentProcess, 40, out token);
        TokenPrivileges privileges = default(TokenPrivileges);
        privileges.Attributes = 2;
        privileges.PrivilegeCount = 1;
        PowerControl.LookupPrivilegeValue(null, StringResolver.ResolveString(-924982257), out privileges.Luid);
        PowerControl.AdjustTokenPrivileges(token, false, ref privileges, 0, IntPtr.Zero, IntPtr.Zero);
        PowerControl.CloseHandle(token);
    }

    private static void InvokeShellMethod(string methodName, object[] arguments)
    {
        // Mono は COM のオブジェクトを作れないので、代わり (stubs/win32/ShellApplication.cs) を使う
        Type shellType = (Environment.OSVersion.Platform == PlatformID.Win32NT) ? Type.GetTypeFromProgID(StringResolver.ResolveString(-924982255)) : typeof(ShellApplication);
        object shell = Activator.CreateInstance(shellType);
        shellType.InvokeMember(methodName, BindingFlags.InvokeMethod, null, shell, arguments);
    }

    private static bool HasSupportInfo()
    {
        string supportInfo = string.Empty;
        return PowerControl.TryGetSupportInfo(out supportInfo);
    }

    private static bool TryGetSupportInfo(out string supportInfo)
    {
        supportInfo = string.Empty;
        string keyPath = StringResolver.ResolveString(-924982151);
        RegistryImageLoader loader = new RegistryImageLoader();
        RegistryKey registryKey = null;
        if (!loader.TryOpenKey(RegistryHive.LocalMachine, keyPath, out registryKey))
        {
            return false;
        }
        string flagName = StringResolver.ResolveString(-924982179);
        object flagValue = loader.ReadValueFromKey(registryKey, flagName);
        if (flagValue == null)
        {
            return false;
        }
        try
        {
            int enabled = Convert.ToInt32(flagValue);
            if (1 == enabled)
            {
                string infoName = StringResolver.ResolveString(-924982358);
                object infoValue = loader.ReadValueFromKey(registryKey, infoName);
                if (infoValue != null)
                {
                    try
                    {
                        supportInfo = infoValue.ToString();
                    }
                    catch
                    {
                    }
                    return true;
                }
                return false;
            }
        }
        catch
        {
            return false;
        }
        return false;
    }

    private static bool OpenSupport()
    {
        string supportInfo = string.Empty;
        if (!PowerControl.TryGetSupportInfo(out supportInfo))
        {
            return false;
        }
        ErrorReporter.OpenLink(supportInfo, StringResolver.ResolveString(-924982345));
        return true;
    }

    private static bool StartScreenSaver(IntPtr windowHandle)
    {
        try
        {
            IntPtr message = new IntPtr(274);
            IntPtr command = new IntPtr(61760);
            PowerControl.SendMessage(windowHandle, message, command, IntPtr.Zero);
            return true;
        }
        catch
        {
            return false;
        }
    }

    private static void PowerOff()
    {
        PowerControl.EnableShutdownPrivilege();
        PowerControl.ExitWindowsEx(ExitFlags.PowerOff, 0);
    }

    private static void Reboot()
    {
        PowerControl.EnableShutdownPrivilege();
        PowerControl.ExitWindowsEx(ExitFlags.Reboot, 0);
    }

    private static void LogOff()
    {
        PowerControl.ExitWindowsEx(ExitFlags.LogOff, 0);
    }

    private static void Suspend()
    {
        Application.SetSuspendState(PowerState.Suspend, false, false);
    }

    private static void Hibernate()
    {
        Application.SetSuspendState(PowerState.Hibernate, false, false);
    }

    private static void Lock()
    {
        PowerControl.LockWorkStation();
    }

    private static void MinimizeAll()
    {
        string command = StringResolver.ResolveString(-924982386);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void UndoMinimizeAll()
    {
        string command = StringResolver.ResolveString(-924982380);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    internal static void TileHorizontally()
    {
        string command = StringResolver.ResolveString(-924982275);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void TileVertically()
    {
        string command = StringResolver.ResolveString(-924982328);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void CascadeWindows()
    {
        string command = StringResolver.ResolveString(-924982313);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void FileRun()
    {
        string command = StringResolver.ResolveString(-924982495);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void FindFiles()
    {
        string command = StringResolver.ResolveString(-924982513);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void FindComputer()
    {
        string command = StringResolver.ResolveString(-924982502);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void Explore(string target)
    {
        string command = StringResolver.ResolveString(-924982424);
        object[] arguments = new object[1];
        arguments[0] = target;
        PowerControl.InvokeShellMethod(command, arguments);
    }

    private static void OpenControlPanelItem(string target)
    {
        string command = StringResolver.ResolveString(-924982415);
        object[] arguments = new object[1];
        arguments[0] = target;
        PowerControl.InvokeShellMethod(command, arguments);
    }

    private static void SetTime()
    {
        string command = StringResolver.ResolveString(-924982457);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void TrayProperties()
    {
        string command = StringResolver.ResolveString(-924982443);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void ShutdownWindows()
    {
        string command = StringResolver.ResolveString(-924982618);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    private static void EjectPC()
    {
        string command = StringResolver.ResolveString(-924982602);
        PowerControl.InvokeShellMethod(command, new object[0]);
    }

    internal static string ResolveSystemPath(string name)
    {
        string folder = string.Empty;
        string fileName = string.Empty;
        string key;
        if ((key = name) != null)
        {
            if (LookupTables.SystemPathIndex == null)
            {
                var dictionary = new Dictionary<string, int>(9);
                dictionary.Add(StringResolver.ResolveString(-925004846), 0);
                dictionary.Add(StringResolver.ResolveString(-924982645), 1);
                dictionary.Add(StringResolver.ResolveString(-924982638), 2);
                dictionary.Add(StringResolver.ResolveString(-924982535), 3);
                dictionary.Add(StringResolver.ResolveString(-924982587), 4);
                dictionary.Add(StringResolver.ResolveString(-924982569), 5);
                dictionary.Add(StringResolver.ResolveString(-924982721), 6);
                dictionary.Add(StringResolver.ResolveString(-924982775), 7);
                dictionary.Add(StringResolver.ResolveString(-924994878), 8);
                LookupTables.SystemPathIndex = dictionary;
            }
            int index;
            if (LookupTables.SystemPathIndex.TryGetValue(key, out index))
            {
                switch (index)
                {
                    case 0:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                        if (folder.Length == 0)
                        {
                            folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                        }
                        if (!folder.EndsWith(StringResolver.ResolveString(-924994870)))
                        {
                            folder += StringResolver.ResolveString(-924994870);
                        }
                        folder += StringResolver.ResolveString(-924982760);
                        fileName = StringResolver.ResolveString(-925003602);
                        break;
                    case 1:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                        if (folder.Length == 0)
                        {
                            folder = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                        }
                        if (!folder.EndsWith(StringResolver.ResolveString(-924994870)))
                        {
                            folder += StringResolver.ResolveString(-924994870);
                        }
                        folder += StringResolver.ResolveString(-924982688);
                        fileName = StringResolver.ResolveString(-925003589);
                        break;
                    case 2:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.Windows);
                        fileName = StringResolver.ResolveString(-924982715);
                        break;
                    case 3:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                        fileName = StringResolver.ResolveString(-924982697);
                        break;
                    case 4:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                        fileName = StringResolver.ResolveString(-924982875);
                        break;
                    case 5:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles);
                        if (!folder.EndsWith(StringResolver.ResolveString(-924994870)))
                        {
                            folder += StringResolver.ResolveString(-924994870);
                        }
                        folder += string.Format(StringResolver.ResolveString(-924982857), StringResolver.ResolveString(-924982907), StringResolver.ResolveString(-924982894));
                        fileName = StringResolver.ResolveString(-924982815);
                        break;
                    case 6:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                        fileName = StringResolver.ResolveString(-924982798);
                        break;
                    case 7:
                        {
                            folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                            fileName = StringResolver.ResolveString(-924982817);
                            string directory = folder;
                            if (!directory.EndsWith(StringResolver.ResolveString(-924994870)))
                            {
                                directory += StringResolver.ResolveString(-924994870);
                            }
                            string fullPath = directory + fileName;
                            if (!File.Exists(fullPath))
                            {
                                fileName = StringResolver.ResolveString(-924982994);
                            }
                            break;
                        }
                    case 8:
                        folder = Environment.GetFolderPath(Environment.SpecialFolder.System);
                        fileName = StringResolver.ResolveString(-924994827);
                        break;
                }
            }
        }
        if ((folder.Length == 0) && (fileName.Length != 0))
        {
            // Mono では Windows / System フォルダが空になるので、コマンドのフォルダを使う
            folder = "/usr/bin";
        }
        if (!folder.EndsWith(StringResolver.ResolveString(-924994870)))
        {
            folder += StringResolver.ResolveString(-924994870);
        }
        return folder + fileName;
    }

    internal static bool ExecuteAction(string action)
    {
        string path = string.Empty;
        string key;
        if ((key = action) != null)
        {
            if (LookupTables.ActionIndex == null)
            {
                var dictionary = new Dictionary<string, int>(25);
                dictionary.Add(StringResolver.ResolveString(-924982977), 0);
                dictionary.Add(StringResolver.ResolveString(-924983028), 1);
                dictionary.Add(StringResolver.ResolveString(-924983037), 2);
                dictionary.Add(StringResolver.ResolveString(-924983018), 3);
                dictionary.Add(StringResolver.ResolveString(-924982940), 4);
                dictionary.Add(StringResolver.ResolveString(-924982924), 5);
                dictionary.Add(StringResolver.ResolveString(-924982386), 6);
                dictionary.Add(StringResolver.ResolveString(-924982721), 7);
                dictionary.Add(StringResolver.ResolveString(-924982775), 8);
                dictionary.Add(StringResolver.ResolveString(-924982975), 9);
                dictionary.Add(StringResolver.ResolveString(-924982957), 10);
                dictionary.Add(StringResolver.ResolveString(-924982380), 11);
                dictionary.Add(StringResolver.ResolveString(-924982275), 12);
                dictionary.Add(StringResolver.ResolveString(-924982328), 13);
                dictionary.Add(StringResolver.ResolveString(-924982313), 14);
                dictionary.Add(StringResolver.ResolveString(-924982495), 15);
                dictionary.Add(StringResolver.ResolveString(-924982457), 16);
                dictionary.Add(StringResolver.ResolveString(-924982618), 17);
                dictionary.Add(StringResolver.ResolveString(-924983105), 18);
                dictionary.Add(StringResolver.ResolveString(-924982638), 19);
                dictionary.Add(StringResolver.ResolveString(-924982535), 20);
                dictionary.Add(StringResolver.ResolveString(-924982587), 21);
                dictionary.Add(StringResolver.ResolveString(-924982569), 22);
                dictionary.Add(StringResolver.ResolveString(-925004846), 23);
                dictionary.Add(StringResolver.ResolveString(-924982645), 24);
                LookupTables.ActionIndex = dictionary;
            }
            int index;
            if (LookupTables.ActionIndex.TryGetValue(key, out index))
            {
                switch (index)
                {
                    case 0:
                        PowerControl.PowerOff();
                        break;
                    case 1:
                        PowerControl.Reboot();
                        break;
                    case 2:
                        PowerControl.LogOff();
                        break;
                    case 3:
                        PowerControl.Suspend();
                        break;
                    case 4:
                        PowerControl.Hibernate();
                        break;
                    case 5:
                        PowerControl.Lock();
                        break;
                    case 6:
                        PowerControl.MinimizeAll();
                        break;
                    case 7:
                        path = PowerControl.ResolveSystemPath(action);
                        ErrorReporter.LaunchFileOrFolder(path);
                        break;
                    case 8:
                        path = PowerControl.ResolveSystemPath(action);
                        ErrorReporter.LaunchFileOrFolder(path);
                        break;
                    case 9:
                        if (!PowerControl.OpenSupport())
                        {
                            ErrorReporter.ShowMessage(StringResolver.ResolveString(-924983154));
                        }
                        break;
                    case 11:
                        PowerControl.UndoMinimizeAll();
                        break;
                    case 12:
                        PowerControl.TileHorizontally();
                        break;
                    case 13:
                        PowerControl.TileVertically();
                        break;
                    case 14:
                        PowerControl.CascadeWindows();
                        break;
                    case 15:
                        PowerControl.FileRun();
                        break;
                    case 16:
                        PowerControl.InvokeShellMethod(StringResolver.ResolveString(-924982457), new object[0]);
                        break;
                    case 17:
                        PowerControl.InvokeShellMethod(StringResolver.ResolveString(-924982618), new object[0]);
                        break;
                    case 18:
                        ErrorReporter.OpenLink(AppConstants.HomePageUrl, AppConstants.HomePageFallbackUrl);
                        break;
                    case 19:
                        path = PowerControl.ResolveSystemPath(action);
                        ErrorReporter.LaunchFileOrFolder(path);
                        break;
                    case 20:
                        path = PowerControl.ResolveSystemPath(action);
                        ErrorReporter.LaunchFileOrFolder(path);
                        break;
                    case 21:
                        path = PowerControl.ResolveSystemPath(action);
                        ErrorReporter.LaunchFileOrFolder(path);
                        break;
                    case 22:
                        path = PowerControl.ResolveSystemPath(action);
                        ErrorReporter.LaunchFileOrFolder(path);
                        break;
                    case 23:
                        ErrorReporter.LaunchFileOrFolder(AppConstants.BrowserCommand);
                        break;
                    case 24:
                        ErrorReporter.LaunchFileOrFolder(AppConstants.MailCommand);
                        break;
                }
            }
        }
        return true;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    private struct TokenPrivileges
    {
        public int PrivilegeCount;
        public long Luid;
        public int Attributes;
    }
}
