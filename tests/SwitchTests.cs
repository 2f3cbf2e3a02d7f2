/*
 * Runs both add-in versions on empty files in a fresh temporary folder and checks which file each
 * run leaves active.
 */
using System.IO;
using Xunit;

public class SwitchTests
{
	[Fact]
	public void SwitchOpensTheCounterpart()
	{
		string folder = Directory.CreateTempSubdirectory().FullName + "/";
		foreach (string file in new[] { "X.h", "X.cpp", "Y.h", "Y.c", "Z.txt" })
			File.WriteAllText(folder + file, "");
		Assert.True(VisualStudio.Run(new Switch2008.Connect(), folder + "X.cpp"));
		Assert.Equal(folder + "X.h", VisualStudio.ActiveFile);
		Assert.True(VisualStudio.Run(new Switch2012.Connect(), folder + "X.h"));
		Assert.Equal(folder + "X.cpp", VisualStudio.ActiveFile);
		// There is no Y.cpp, so the .c fallback is opened.
		Assert.True(VisualStudio.Run(new Switch2012.Connect(), folder + "Y.h"));
		Assert.Equal(folder + "Y.c", VisualStudio.ActiveFile);
		// Z.txt has no Z.h, so nothing opens and the active file stays put.
		Assert.False(VisualStudio.Run(new Switch2008.Connect(), folder + "Z.txt"));
		Assert.Equal(folder + "Z.txt", VisualStudio.ActiveFile);
		Assert.Null(VisualStudio.RegisteredCommand);
	}
}
