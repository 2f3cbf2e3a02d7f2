using System.IO;
using Xunit;

public class SwitchTests
{
	[Fact]
	public void SwitchOpensTheCounterpart()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		string header = Path.Combine(folder, "X.h"), source = Path.Combine(folder, "X.cpp"), other = Path.Combine(folder, "Y.txt");
		foreach (string file in new[] { header, source, other })
			File.WriteAllText(file, "");
		Assert.True(VisualStudio.Run(new Switch2008.Connect(), source));
		Assert.Equal(header, VisualStudio.ActiveFile);
		Assert.True(VisualStudio.Run(new Switch2012.Connect(), header));
		Assert.Equal(source, VisualStudio.ActiveFile);
		Assert.False(VisualStudio.Run(new Switch2008.Connect(), other));
		Assert.Equal(other, VisualStudio.ActiveFile);
		Assert.Null(VisualStudio.RegisteredCommand);
	}
}
