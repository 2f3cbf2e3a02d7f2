/*
 * Connects the Visual Studio add-in lifecycle to a shared SwitchAddin singleton. Connection builds
 * the singleton from the host and add-in objects, startup completion creates its user interface,
 * and host shutdown or user close removes it. Commands run through the singleton, while every
 * queried command is reported supported and enabled.
 */
using System;
using Extensibility;
using EnvDTE;
using SwitchCore;

namespace Switch2008
{
	/// <summary>The object for implementing an Add-in.</summary>
	public class Connect : IDTExtensibility2, IDTCommandTarget
	{
		public void OnConnection(object application, ext_ConnectMode connectMode, object addInInst, ref Array custom)
		{
			SwitchAddin.Instance = new SwitchAddin((DTE)application, (AddIn)addInInst);
		}

		public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
		{
			// Other disconnect modes leave the interface in place.
			switch (disconnectMode)
			{
				case ext_DisconnectMode.ext_dm_HostShutdown:
				case ext_DisconnectMode.ext_dm_UserClosed:
					SwitchAddin.Instance.DestroyUserInterface();
					break;
			}
		}
		public void OnAddInsUpdate(ref Array custom)
		{
		}
	
		public void OnStartupComplete(ref Array custom)
		{
			// Skips creating the interface when OnConnection has not set the singleton.
			if (SwitchAddin.Instance!=null)
				SwitchAddin.Instance.CreateUserInterface();
		}
	
		public void OnBeginShutdown(ref Array custom)
		{
		}
	
		public void QueryStatus(string commandName, vsCommandStatusTextWanted neededText, ref vsCommandStatus status, ref object commandText)
		{
			status = vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled;
		}

		public void Exec(string commandName, vsCommandExecOption executeOption, ref object varIn, ref object varOut, ref bool handled)
		{
			// The singleton's result tells the host whether the command was handled.
			handled = SwitchAddin.Instance.ExecuteCommand(commandName, executeOption);
		}
	}
}
