// Stand-in for the Windows Media Player ActiveX control (AxWMPLib, WMPLib): a renderer that is not
// rebuilt here. It makes no sound; a media "plays" for a short fixed span and then ends, and the
// state changes are raised from the message loop, as the real control raises them.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WMPLib
{
	/// <summary>
	/// Only three of the real WMPPlayState values are defined here, but their numbers match the
	/// real enum.
	/// </summary>
	public enum WMPPlayState
	{
		wmppsPlaying = 3,
		wmppsMediaEnded = 8,
		wmppsReady = 10
	}

	public interface IWMPMedia
	{
		string sourceURL { get; }
	}

	public interface IWMPPlaylist
	{
		void appendItem(IWMPMedia pIWMPMedia);
	}

	public interface IWMPControls
	{
		void play();
	}
}

namespace AxWMPLib
{
	using WMPLib;

	public class _WMPOCXEvents_PlayStateChangeEvent
	{
		public int newState;

		public _WMPOCXEvents_PlayStateChangeEvent(int newState)
		{
			this.newState = newState;
		}
	}

	/// <summary>
	/// This class carries no data, unlike the real event object, which gives the button, shift
	/// state and position.
	/// </summary>
	public class _WMPOCXEvents_MouseDownEvent
	{
	}

	public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

	public delegate void _WMPOCXEvents_MouseDownEventHandler(object sender, _WMPOCXEvents_MouseDownEvent e);

	public class AxWindowsMediaPlayer : Control, ISupportInitialize, IWMPControls
	{
		// How long a media plays before it ends.
		private const int PlayMilliseconds = 3000;

		private class Media : IWMPMedia
		{
			public string sourceURL { get; set; }
		}

		private class Playlist : List<IWMPMedia>, IWMPPlaylist
		{
			public void appendItem(IWMPMedia pIWMPMedia)
			{
				Add(pIWMPMedia);
			}
		}

		private readonly Queue<WMPPlayState> changes = new Queue<WMPPlayState>();

		private readonly Timer raiseTimer = new Timer { Interval = 10 };

		private readonly Timer endTimer = new Timer { Interval = PlayMilliseconds };

		private IWMPMedia media;

		public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

		public event _WMPOCXEvents_MouseDownEventHandler MouseDownEvent;

		public AxWindowsMediaPlayer()
		{
			raiseTimer.Tick += delegate
			{
				raiseTimer.Stop();
				while (changes.Count > 0)
				{
					PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent((int)changes.Dequeue()));
				}
			};
			endTimer.Tick += delegate
			{
				endTimer.Stop();
				SetState(WMPPlayState.wmppsMediaEnded);
			};
		}

		public AxHost.State OcxState { get; set; }

		public IWMPPlaylist currentPlaylist { get; set; }

		public IWMPControls Ctlcontrols => this;

		public bool fullScreen { get; set; }

		public WMPPlayState playState { get; private set; }

		public string URL
		{
			get => media?.sourceURL ?? "";
			set
			{
				currentPlaylist = newPlaylist("", "");
				currentPlaylist.appendItem(newMedia(value));
				play();
			}
		}

		/// <summary>
		/// The name and URL are ignored here, whereas the real control creates a playlist with that
		/// name.
		/// </summary>
		public IWMPPlaylist newPlaylist(string bstrName, string bstrURL)
		{
			return new Playlist();
		}

		public IWMPMedia newMedia(string bstrMedia)
		{
			return new Media { sourceURL = bstrMedia };
		}

		public void play()
		{
			if (currentPlaylist is Playlist playlist && playlist.Count > 0)
			{
				media = playlist[0];
				SetState(WMPPlayState.wmppsPlaying);
				endTimer.Stop();
				endTimer.Start();
			}
		}

		private void SetState(WMPPlayState state)
		{
			if (playState != state)
			{
				playState = state;
				changes.Enqueue(state);
				raiseTimer.Start();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			MouseDownEvent?.Invoke(this, new _WMPOCXEvents_MouseDownEvent());
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				raiseTimer.Dispose();
				endTimer.Dispose();
			}
			base.Dispose(disposing);
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
		}
	}
}
