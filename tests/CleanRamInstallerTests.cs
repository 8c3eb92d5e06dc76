/*
 * Runs a service installer against the real local-machine registry, so writing there needs
 * administrator rights, and checks that Install zeroes the stored parameters and registers an
 * automatic-start service.
 */
using System.Collections;
using System.ServiceProcess;
using Microsoft.Win32;
using Xunit;

namespace DraraTor.WinLube.CleanRAMService
{
    public class CleanRAMInstallerTests
    {
        [Fact]
        public void InstallResetsParametersAndNamesService()
        {
            RegistryKey oKey = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\WLCleanRAM\Parameters");
            // Seeds a nonzero value so the later assertion proves Install overwrote it.
            oKey.SetValue("SizeLimit", 7, RegistryValueKind.DWord);

            CleanRAMInstaller oInstaller = new CleanRAMInstaller();
            oInstaller.Install(new Hashtable());
            // Reopens the key after Install to read the values it wrote.
            oKey = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\WLCleanRAM\Parameters");

            Assert.Equal(0, oKey.GetValue("SizeLimit"));
            Assert.Equal(0, oKey.GetValue("TimeInterval"));
            ServiceInstaller oService = Assert.IsType<ServiceInstaller>(oInstaller.Installers[0]);
            Assert.Equal("WLCleanRAM", oService.ServiceName);
            Assert.Equal(ServiceStartMode.Automatic, oService.StartType);
        }

        [Fact]
        public void UninstallRuns()
        {
            // Passes as long as no exception is thrown.
            new CleanRAMInstaller().Uninstall(null);
        }
    }
}
