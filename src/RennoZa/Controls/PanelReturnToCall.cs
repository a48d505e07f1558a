using System;
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using RennoZa.App;
using RennoZa.App.DataTypes;
using RennoZa;
using DevExpress.Utils;
using System.Threading;
namespace RennoZa.Controls
{
	partial class PanelReturnToCall : UserControl
	{
		/// <summary>
		/// Parallel lists: the item at index K in this list displays the call at index K in _calls,
		/// so both must always be added to and removed from together.
		/// </summary>
		AppCenter _appCenter;
		List<AppCallInfo> _calls;
		List<ReturnToCallItem> _callItems;
		int _callCount;

		event EventHandler _returnToCall;
		/// <summary>
		/// Each accessor reads the current delegate, builds the combined or reduced list, and swaps
		/// it in only if no other thread changed the field meanwhile, retrying otherwise.
		/// </summary>
		public event EventHandler ReturnToCall
		{
			add
			{
				EventHandler em = _returnToCall;
				EventHandler t;
				do
				{
					t = em;
					EventHandler nh = (EventHandler)Delegate.Combine(t, value);
					em = System.Threading.Interlocked.CompareExchange(ref _returnToCall, nh, t);
				}
				while (em != t);
			}
			remove
			{
				EventHandler em = _returnToCall;
				EventHandler t;
				do
				{
					t = em;
					EventHandler nh = (EventHandler)Delegate.Remove(t, value);
					em = System.Threading.Interlocked.CompareExchange(ref _returnToCall, nh, t);
				}
				while (em != t);
			}
		}

		System.ComponentModel.IContainer components;
		System.Windows.Forms.Timer refreshTimer;

		/// <summary>
		/// Guards the two parallel lists during updates, layout and timer refreshes.
		/// </summary>
		Mutex _lock = new Mutex();

		/// <summary>
		/// Index of the call shown in the middle; -1 means no call is selected.
		/// </summary>
		int _currentIndex = -1;
		public PanelReturnToCall()
            : base()
        {
            this.InitializeComponent();
			_appCenter = AppCenter.Instance;
			_calls = new List<AppCallInfo>();
			_callItems = new List<ReturnToCallItem>();
		}
		public void Clear()
		{
			// An empty set removes every item and stops the refresh timer.
			UpdateCalls(new Dictionary<string, AppCallInfo>());
			this.Height = 0;
		}
		public void UpdateCalls(Dictionary<string, AppCallInfo> newCalls)
		{
			_lock.WaitOne();
			List<AppCallInfo> newCallsList = new List<AppCallInfo>();
			List<int> removeIndexes = new List<int>();
			foreach (KeyValuePair<string, AppCallInfo> item in newCalls)
			{
				// Matches use the list's equality check for AppCallInfo; a matched entry is
				// replaced in place by the incoming instance.
				if (!_calls.Contains(item.Value))
				{
					newCallsList.Add(item.Value);
				}
				else
				{
					_calls[_calls.IndexOf(item.Value)] = item.Value;
				}
			}

			for (int K = 0; K < _calls.Count; K++)
			{
				if (!newCalls.ContainsValue(_calls[K]))
				{
					removeIndexes.Add(K);
				}
			}
			// Indexes are collected in ascending order and removed from the end, so earlier
			// indexes stay valid; with indexes 1 and 3, removing 3 first leaves 1 pointing at the
			// right item.
			for (int K = removeIndexes.Count - 1; K >= 0; K--)
			{
				_callItems[removeIndexes[K]].Parent = null;
				_callItems.RemoveAt(removeIndexes[K]);
				_calls.RemoveAt(removeIndexes[K]);
			}

			for (int K = 0; K < newCallsList.Count; K++)
			{
				ReturnToCallItem cc = new ReturnToCallItem();
				cc.Top = 0;
				cc.Parent = this;
				cc.ReturnToCall += (s, e) => Item_ReturnToCall(s, e);
				cc.Previous += (s, e) => Item_Previous(s, e);
				cc.Next += (s, e) => Item_Next(s, e);
				_callItems.Add(cc);
				_calls.Add(newCallsList[K]);
			}

			_lock.ReleaseMutex();

			// Called after releasing the lock because UpdateLayout acquires it itself.
			UpdateLayout();

			if (_callItems.Count > 0)
			{
				refreshTimer.Start();
			}
			else
			{
				refreshTimer.Stop();
			}
		}

		public void UpdateLayout()
		{
			int bw = 50;
			bool arrowVisible = true;

			_lock.WaitOne();

			_callCount = _callItems.Count;

			// Keeps the selection in range: with 3 calls, an index of 5 becomes 2; with no calls
			// it becomes -1.
			if (_currentIndex < 0 && _callCount > 0)
				_currentIndex = 0;

			if (_currentIndex >= _callCount)
			{
				if (_callCount > 0)
					_currentIndex = _callCount - 1;
				else
					_currentIndex = -1;
			}

			// Narrow panels shrink the neighbor width and hide the neighbors, e.g. width 260 gives
			// bw 30.
			if (this.Width < 280)
			{
				bw = Math.Max(0, this.Width - 230);
				arrowVisible = false;
			}


			for (int K = 0; K < _callItems.Count; K++)
			{
				_callItems[K].SetCall(_calls[K]);
				// Only the current call and its immediate neighbors are shown. With width 300,
				// three calls and index 1, item 0 sits at 0 with width 50, item 1 at 50 with width
				// 200, and item 2 at 250 with width 50.
				if (K < _currentIndex - 1 || K > _currentIndex + 1)
				{
					_callItems[K].Visible = false;
				}
				else if (K == _currentIndex - 1)
				{
					_callItems[K].UpdateLayout(true, K == 0, K == _callCount - 1);
					_callItems[K].Visible = arrowVisible;
					_callItems[K].Left = 0;
					_callItems[K].Width = bw;
				}
				else if (K == _currentIndex + 1)
				{
					_callItems[K].UpdateLayout(true, K == 0, K == _callCount - 1);
					_callItems[K].Visible = arrowVisible;
					_callItems[K].Left = this.Width - bw;
					_callItems[K].Width = bw;
				}
				else
				{
					_callItems[K].UpdateLayout(false, K == 0, K == _callCount - 1);
					_callItems[K].Visible = true;
					// The first or last call has no neighbor on that side, so it extends to that
					// edge.
					_callItems[K].Left = K == 0 ? 0 : bw;
					_callItems[K].Width = this.Width - (K == 0 ? 0 : bw) - (K == _callCount - 1 ? 0 : bw);
				}
			}

			_lock.ReleaseMutex();
		}

		void refreshTimer_Tick(object sender, EventArgs e)
		{
			// Runs every 500 ms while items exist; hidden panels skip the refresh.
			if (this.Visible)
			{
				_lock.WaitOne();
				for (int K = 0; K < _callItems.Count; K++)
				{
					_callItems[K].RefreshDisplay();
				}
				_lock.ReleaseMutex();
			}
		}

		void Item_ReturnToCall(object sender, EventArgs e)
		{
			if (_returnToCall != null)
				_returnToCall(this, e);
		}

		void Item_Previous(object sender, LabelEditEventArgs ee)
		{
			// A negative result is reset to 0 by UpdateLayout, and Item_Next overshoot is clamped
			// to the last index.
			_currentIndex--;
			UpdateLayout();
		}

		void Item_Next(object sender, LabelEditEventArgs ee)
		{
			_currentIndex++;
			UpdateLayout();
		}

		void PanelReturnToCall_Resize(object sender, EventArgs e)
		{
			UpdateLayout();
		}

		protected override void Dispose(bool disposing)
		{
			// The container owns the refresh timer, so disposing it also disposes the timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // PanelReturnToCall
            // 
            this.refreshTimer.Interval = 500;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            this.BackColor = System.Drawing.Color.Transparent;
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.Name = "PanelReturnToCall";
            this.Size = new System.Drawing.Size(300, 40);
            this.Resize += new System.EventHandler(this.PanelReturnToCall_Resize);
            this.ResumeLayout(false);

        }
	}
}
