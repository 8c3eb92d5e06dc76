/*
 * Registers the WLCleanRAM Windows service with the installer framework, running it as LocalSystem
 * with automatic start, and creates its Parameters registry key with two DWORD values set to zero.
 */
using System;
using System.ServiceProcess;
using System.Configuration.Install;
using System.ComponentModel;

namespace DraraTor.WinLube.CleanRAMService
{
    /// <summary>
    /// RunInstaller(true) lets installer tools such as InstallUtil find and run this class.
    /// </summary>
    [RunInstaller(true)]
    public class CleanRAMInstaller : Installer
    {
        private ServiceInstaller        m_ThisService;
        private ServiceProcessInstaller m_ThisServiceProcess;

        public CleanRAMInstaller()
        {
            m_ThisService         = new ServiceInstaller();
            m_ThisServiceProcess  = new ServiceProcessInstaller();

            // With LocalSystem, the process installer asks for no user name or password.
            m_ThisServiceProcess.Account        = ServiceAccount.LocalSystem;

            m_ThisService.ServiceName           = "WLCleanRAM";
            m_ThisService.DisplayName           = "WinLube Memory Clean-Up Scheduler";
            m_ThisService.Description           = "WinLube service to clean memory scheduled in the background.";
            m_ThisService.StartType             = ServiceStartMode.Automatic;

            Installers.Add(m_ThisService);
            Installers.Add(m_ThisServiceProcess);
     
            // This runs in the constructor, so the key is written whenever the installer is
            // created. CreateSubKey opens the key if it already exists, and writing under HKLM
            // needs administrator rights.
            Microsoft.Win32.RegistryKey oRegistryKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\WLCleanRAM\Parameters");  
            // SetValue replaces any existing value, so reinstalling resets both settings to zero.
            oRegistryKey.SetValue("SizeLimit", 0, Microsoft.Win32.RegistryValueKind.DWord);
            oRegistryKey.SetValue("TimeInterval", 0, Microsoft.Win32.RegistryValueKind.DWord);
            oRegistryKey.Close();
        }
    }
}
