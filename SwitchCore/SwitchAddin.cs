/*
 * Registers a Switch command with the host and, when that command runs, opens the active
 * document's counterpart file: for a .h file its .cpp or .c source, for any other file its .h
 * header. CreateUserInterface must run before DestroyUserInterface, which deletes the stored
 * command.
 */
using System.IO;
using EnvDTE;

namespace SwitchCore
{
	/// <summary>The core of both add-ins: the Switch command.</summary>
	public class SwitchAddin
	{
		public static SwitchAddin Instance;
		DTE application;
		AddIn addIn;
		Command command;

		public SwitchAddin(DTE application, AddIn addIn)
		{
			this.application = application;
			this.addIn = addIn;
		}

		public void CreateUserInterface()
		{
			object[] contextGuids = new object[0];
			command = application.Commands.AddNamedCommand(addIn, "Switch", "Switch", "Opens the header or source", true, 0, ref contextGuids,
				(int)(vsCommandStatus.vsCommandStatusSupported | vsCommandStatus.vsCommandStatusEnabled));
		}

		public void DestroyUserInterface()
		{
			command.Delete();
		}

		public bool ExecuteCommand(string commandName, vsCommandExecOption executeOption)
		{
			if (commandName != addIn.ProgID + ".Switch" || executeOption != vsCommandExecOption.vsCommandExecOptionDoDefault)
				return false;
			string file = application.ActiveDocument.FullName;
			// For X.h, X.cpp is tried before X.c. The first file that exists is opened, and false
			// means none of them exists.
			foreach (string extension in Path.GetExtension(file) == ".h" ? new[] { ".cpp", ".c" } : new[] { ".h" })
			{
				string path = Path.ChangeExtension(file, extension);
				if (File.Exists(path))
				{
					application.ItemOperations.OpenFile(path);
					return true;
				}
			}
			return false;
		}
	}
}
