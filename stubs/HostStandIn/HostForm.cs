// A stand-in for the host program, which is not part of this project: it does only the host's part.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ICSAPlugin;

namespace HostStandIn
{
    public class HostForm:Form, Host
    {
		private Plugin _plugin = new MetaPlugin.MetaPlugin();

		private FileDescripter _fd;

		[STAThread]
		static void Main(string[] args)
		{
			Application.Run(new HostForm(args[0]));
		}

		public HostForm(string path)
		{
			IsMdiContainer = true;
			ClientSize = new Size(640, 480);
			_fd = createFileDescripter(path);
			_plugin.Initialize(this, _fd);
			MainMenuStrip = new MenuStrip();
			MainMenuStrip.Items.Add(_plugin.Name, null, (sender, e) => _plugin.Run());
			Controls.Add(MainMenuStrip);
			FormClosed += (sender, e) =>
			{
				_plugin.Dispose();
				destroyFileDescripter(_fd);
			};
		}

		public IntPtr MdiContainerHandle
		{
			get{return Handle;}
		}

		public bool getNextData(FileDescripter fd, ref float x, ref float y)
		{
			if(fd.ptr >= getDataSize(fd))
			{
				return false;
			}
			fd.stream.Position = fd.ptr++ * 8;
			BinaryReader reader = new BinaryReader(fd.stream);
			x = reader.ReadSingle();
			y = reader.ReadSingle();
			return true;
		}

		public void resetStream(FileDescripter fd)
		{
			fd.ptr = 0;
		}

		public void seekStream(FileDescripter fd, long sec)
		{
			fd.ptr = Math.Min(sec * 10, getDataSize(fd));
		}

		public long getDataSize(FileDescripter fd)
		{
			return fd.stream.Length / 8;
		}

		public long getReadedData(FileDescripter fd)
		{
			return fd.ptr;
		}

		public FileDescripter createFileDescripter(String path)
		{
			return new FileDescripter(path);
		}

		public void destroyFileDescripter(FileDescripter fd)
		{
			fd.Dispose();
		}
    }
}
