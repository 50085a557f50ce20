/*
 * Carries the requested zero-based page index to BTGridViewPageIndexChanging subscribers, and
 * declares the delegate type those subscribers match.
 */
using System;


namespace BugTracker.BTGridView
{
	public class BTPagerEventArgs : EventArgs
	{
		private int _pageIndex;
		public int PageIndex
		{
			get { return _pageIndex; }
			set { _pageIndex = value; }
		}

		public BTPagerEventArgs()
		{
		}
		public BTPagerEventArgs(int pageIndex)
		{
			PageIndex = pageIndex;
		}
	}

	public delegate void BTGridViewPageIndexChangingHandler(object sender, BTPagerEventArgs e);
}
