using System;
using EnvDTE;
using Extensibility;

namespace Switch2012
{
    public partial class Connect : IDTExtensibility2, IDTCommandTarget
    {
        /// <summary>
        /// Casts the host objects to DTE and AddIn and stores one shared SwitchAddin in the static
        /// Instance, which every other callback here reads.
        /// </summary>
        public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
        {
            SwitchCore.SwitchAddin.Instance = new SwitchCore.SwitchAddin((DTE)application, (AddIn)addInInst);
        }

        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            // Only host shutdown and user close tear down the user interface; any other disconnect
            // mode leaves it in place.
            switch (disconnectMode)
            {
                case ext_DisconnectMode.ext_dm_HostShutdown:
                case ext_DisconnectMode.ext_dm_UserClosed:
                    SwitchCore.SwitchAddin.Instance.DestroyUserInterface();
                    break;
            }
        }

        public void OnAddInsUpdate(ref Array custom)
        {
        }

        public void OnStartupComplete(ref Array custom)
        {
            // The UI is built only once Instance has been set by OnConnection.
            if (SwitchCore.SwitchAddin.Instance != null)
                SwitchCore.SwitchAddin.Instance.CreateUserInterface();
        }

        public void OnBeginShutdown(ref Array custom)
        {
        }

        public void QueryStatus(string commandName, vsCommandStatusTextWanted neededText, ref vsCommandStatus status, ref object commandText)
        {
            // Every command name, whatever its text, is reported as supported and enabled.
            status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
        }

        public void Exec(
            string commandName, 
            vsCommandExecOption executeOption, 
            ref object varIn, 
            ref object varOut, 
            ref bool handled)
        {
            // Whatever ExecuteCommand returns becomes the handled flag passed back to the host.
            handled = SwitchCore.SwitchAddin.Instance.ExecuteCommand(commandName, executeOption);
        }
    }
}
