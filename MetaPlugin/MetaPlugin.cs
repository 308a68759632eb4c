using System.Windows.Forms;
using ICSAPlugin;

namespace MetaPlugin
{
    /// <summary>
    /// CSAPlugin で使用するプラグイン
    /// </summary>
    public class MetaPlugin:Plugin
    {
		/// <summary>
		/// メーター Form 実体
		/// </summary>
		private Meta _meta;

		/// <summary>
		/// プラグインの呼び出し元である CSAPlugin のリファレンスへの参照
		/// </summary>
		private Host _host;

		/// <summary>
		/// 表示中のデータの情報を格納した FileDescripter 構造体
		/// </summary>
		private FileDescripter _fd;

		/// <summary>
		/// プラグインの名前を返す
		/// </summary>
		public string Name
		{
			get{return "加速度メーター";}
		}

		/// <summary>
		/// Form を作成、表示させる
		/// <remarks>二重起動は行わない</remarks>
		/// </summary>
		public void Run()
		{
			// A disposed or never-created form has Created false, so a closed meter is rebuilt;
			// while one is open, Run does nothing and only one window ever exists.
			if(_meta == null || ! _meta.Created)
			{
				_meta = new Meta(_host, _fd);
				// The host exposes only a window handle, so the Form is recovered from it to make
				// the meter an MDI child.
				_meta.MdiParent = (Form)Control.FromHandle(_host.MdiContainerHandle);
				_meta.Show();
			}
		}
        
		/// <summary>
		/// Host と FileDescripter をセットする
		/// </summary>
		/// <param name="host">ホスト(CSAlpha)のオブジェクトへの参照</param>
		/// <param name="fd">表示中のデータの情報が格納された FileDescripter インスタンス</param>
		public void Initialize(Host host, FileDescripter fd)
		{
			// Run uses these values, so Initialize must come first.
			_host = host;
			_fd = fd;
		}

        /// <summary>
        /// デストラクタ Form を閉じる
        /// </summary>
        public void Dispose()
        {
            // Nothing to close if Run was never called.
            if (_meta != null)
            {
                _meta.Close();
            }
        }
    }
}
