// A stand-in for Visual Studio, which does not run here.
using System;
using System.IO;
using System.Reflection;
using EnvDTE;
using Extensibility;

VisualStudio.Run(new Switch2008.Connect(), args[0]);
VisualStudio.Run(new Switch2012.Connect(), args[0]);

public class VisualStudio : DispatchProxy
{
	public static string ActiveFile, RegisteredCommand;
	static string progID;

	protected override object Invoke(MethodInfo method, object[] args)
	{
		switch (method.Name)
		{
			case "get_ProgID": return progID;
			case "AddNamedCommand": RegisteredCommand = progID + "." + args[1]; break;
			// This stub's Delete only clears the recorded name, unlike Visual Studio, where it
			// removes the command.
			case "Delete": RegisteredCommand = null; return null;
			case "get_FullName": return ActiveFile;
			case "OpenFile": ActiveFile = (string)args[0]; return null;
		}
		return Create(method.ReturnType, typeof(VisualStudio));
	}

	public static bool Run(IDTExtensibility2 addIn, string file)
	{
		ActiveFile = Path.GetFullPath(file);
		progID = addIn.GetType().FullName;
		Array custom = new object[0];
		addIn.OnConnection(Create<DTE, VisualStudio>(), ext_ConnectMode.ext_cm_Startup, Create<AddIn, VisualStudio>(), ref custom);
		addIn.OnStartupComplete(ref custom);
		object varIn = null, varOut = null;
		bool handled = false;
		((IDTCommandTarget)addIn).Exec(RegisteredCommand, vsCommandExecOption.vsCommandExecOptionDoDefault, ref varIn, ref varOut, ref handled);
		Console.WriteLine($"{RegisteredCommand}: {handled}, {ActiveFile}");
		addIn.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
		return handled;
	}
}
