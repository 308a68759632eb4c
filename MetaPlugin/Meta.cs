/*
 * Shows acceleration samples as a dot against a 1 G circle. A WinForms timer, at its default 100
 * ms interval, asks the host for the next (x, y) pair on each tick and repaints. It stops when the
 * host has no more data or the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ICSAPlugin;

namespace MetaPlugin
{
    /// <summary>
    /// 加速度メーター Form
    /// </summary>
    public class Meta:Form
    {
		/// <summary>
		/// ホスト
		/// </summary>
		private Host _host;

		/// <summary>
		/// 表示中のデータ
		/// </summary>
		private FileDescripter _fd;

		/// <summary>
		/// 読み出しタイマー
		/// </summary>
		private Timer _timer = new Timer();

		/// <summary>
		/// 表示中の加速度 (G)
		/// </summary>
		private float _x, _y;

		public Meta(Host host, FileDescripter fd)
		{
			_host = host;
			_fd = fd;
			Text = "加速度メーター";
			ResizeRedraw = true;
			_timer.Tick += OnTick;
			_timer.Start();
			FormClosed += (sender, e) => _timer.Stop();
		}

		/// <summary>
		/// 次のデータを読み、終わりでタイマーを止める
		/// </summary>
		private void OnTick(object sender, EventArgs e)
		{
			float x = 0, y = 0;
			if(_host.getNextData(_fd, ref x, ref y))
			{
				_x = x;
				_y = y;
				Invalidate();
			}
			else
			{
				_timer.Stop();
			}
		}

		/// <summary>
		/// 1G の円、現在値の点と数値を描く
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			float r = Math.Min(ClientSize.Width, ClientSize.Height) / 4f;
			float cx = ClientSize.Width / 2f, cy = ClientSize.Height / 2f;
			e.Graphics.DrawEllipse(Pens.Black, cx - r, cy - r, 2 * r, 2 * r);
			// The offset is scaled by r so 1 G reaches the circle, and y is subtracted because
			// screen y grows downward: on a 400x300 client r is 75 and the centre is (200,150), so
			// x=0.5, y=1 centres the dot at (237.5, 75).
			e.Graphics.FillEllipse(Brushes.Red, cx + _x * r - 4, cy - _y * r - 4, 8, 8);
			e.Graphics.DrawString(string.Format("x={0:F2} y={1:F2}", _x, _y), Font, Brushes.Black, 0, 0);
		}
    }
}
