/*
 * Holds a sort column and direction, and is serializable so BTGridView can keep it in ViewState
 * between postbacks.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web.UI.WebControls;

namespace BugTracker.BTGridView
{
	[Serializable]
	public sealed class Sorter
	{
		private string _column;
		public string Column
		{
			get { return _column; }
			set { _column = value; }
		}

		private SortDirection _sortDirection;
		public SortDirection SortDirection
		{
			get { return _sortDirection; }
			set { _sortDirection = value; }
		}

		public Sorter()
		{
			Column = String.Empty;
			SortDirection = SortDirection.Ascending;
		}
		public Sorter(string column, SortDirection sortDirection)
		{
			Column = column;
			SortDirection = sortDirection;
		}

		public string GetDirection()
		{
			// GetDirection maps Ascending to "ASC" and Descending to "DESC"; any other direction
			// value keeps this "ASC" default.
			string direction = "ASC";
			switch (SortDirection)
			{
				case SortDirection.Ascending: direction = "ASC"; break;
				case SortDirection.Descending: direction = "DESC"; break;
			}

			return direction;
		}
	}
}
