using System.IO;
using System.Threading;
using System.Windows.Forms;
using HostStandIn;
using ICSAPlugin;
using Xunit;

public class PluginTests
{
	static string Data(int pairs)
	{
		var path = Path.GetTempFileName();
		// Each pair is two 4-byte floats, hence 8 bytes.
		File.WriteAllBytes(path, new byte[pairs * 8]);
		return path;
	}

	static void Pump(int ms)
	{
		for(int i = 0; i < ms / 10; i++)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	[Fact]
	public void FileDescripterOpensOnlyAnExistingFile()
	{
		var path = Data(1);
		using(var fd = new FileDescripter(path))
		using(new FileDescripter(path))
		{
			Assert.Equal(0L, fd.ptr);
		}
		var missing = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Assert.Throws<FileNotFoundException>(() => new FileDescripter(missing));
		Assert.False(File.Exists(missing));
	}

	[Fact]
	public void MenuItemKeepsOneMeterInsideTheHost()
	{
		using(var host = new HostForm(Data(1)))
		{
			host.Show();
			var item = host.MainMenuStrip.Items[0];
			item.PerformClick();
			item.PerformClick();
			// Two clicks still leave a single MDI child, and once it is closed a click makes a new
			// one.
			var meter = Assert.Single(host.MdiChildren);
			meter.Close();
			item.PerformClick();
			Assert.NotSame(meter, Assert.Single(host.MdiChildren));
		}
	}

	[Fact]
	public void MeterReadsEveryPairAndDisposeClosesIt()
	{
		using(var host = new HostForm(Data(1)))
		{
			host.Show();
			var fd = host.createFileDescripter(Data(3));
			var plugin = new MetaPlugin.MetaPlugin();
			plugin.Initialize(host, fd);
			plugin.Dispose();
			plugin.Run();
			plugin.Dispose();
			// Dispose must close the meter that Run opened, so pumping for 300 ms reads nothing; a
			// later Run still opens a meter that reads all three pairs within 1000 ms.
			Assert.Empty(host.MdiChildren);
			Pump(300);
			Assert.Equal(0L, fd.ptr);
			plugin.Run();
			Pump(1000);
			Assert.Equal(3L, fd.ptr);
		}
	}
}
