// Stand-in for android.widget adapters and adapter views: rows are built through the adapter's GetView and kept as children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using SD = System.Drawing;

namespace Android.Widget
{
	public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

	public interface IAdapter : Android.Runtime.IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem (int position);
		long GetItemId (int position);
		View GetView (int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter { }

	public interface ISpinnerAdapter : IAdapter
	{
		View GetDropDownView (int position, View convertView, ViewGroup parent);
	}

	public interface IFilterable : Android.Runtime.IJavaObject { }

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		public BaseAdapter () { }

		internal event Action Changed;

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		public virtual View GetDropDownView (int position, View convertView, ViewGroup parent) => GetView (position, convertView, parent);
		public virtual void NotifyDataSetChanged () => Changed?.Invoke ();
	}

	public abstract class BaseAdapter<T> : BaseAdapter
	{
		public BaseAdapter () { }
		public abstract T this [int position] { get; }
		public override Java.Lang.Object GetItem (int position) => Boxed.Wrap (this [position]);
	}

	public class ArrayAdapter : BaseAdapter, IFilterable
	{
		readonly int resource, textViewResourceId;
		int dropDownResource;
		internal readonly IList Items;

		internal ArrayAdapter (Context context, int resource, int textViewResourceId, IList items)
		{
			Context = context;
			this.resource = dropDownResource = resource;
			this.textViewResourceId = textViewResourceId;
			Items = items;
		}

		public Context Context { get; }
		public override int Count => Items.Count;
		public override Java.Lang.Object GetItem (int position) => Boxed.Wrap (Items [position]);
		public override long GetItemId (int position) => position;
		public override View GetView (int position, View convertView, ViewGroup parent) => Row (position, convertView, parent, resource);
		public override View GetDropDownView (int position, View convertView, ViewGroup parent) => Row (position, convertView, parent, dropDownResource);
		public void SetDropDownViewResource (int resource) => dropDownResource = resource;

		View Row (int position, View convertView, ViewGroup parent, int layout)
		{
			var view = convertView ?? LayoutInflater.From (Context).Inflate (layout, parent, false);
			var text = textViewResourceId == 0 ? view as TextView : view.FindViewById (textViewResourceId) as TextView;
			if (text == null)
				throw new Java.Lang.IllegalStateException ("ArrayAdapter requires the resource ID to be a TextView");
			text.Text = Items [position]?.ToString ();
			return view;
		}
	}

	// Xamarin's ArrayAdapter<T> copies the items it is given into a Java list
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter (Context context, int textViewResourceId) : base (context, textViewResourceId, 0, new List<T> ()) { }
		public ArrayAdapter (Context context, int textViewResourceId, IList<T> objects) : base (context, textViewResourceId, 0, new List<T> (objects)) { }
		public ArrayAdapter (Context context, int textViewResourceId, T [] objects) : base (context, textViewResourceId, 0, new List<T> (objects)) { }
		public ArrayAdapter (Context context, int resource, int textViewResourceId, IList<T> objects) : base (context, resource, textViewResourceId, new List<T> (objects)) { }

		public void Add (T @object)
		{
			Items.Add (@object);
			NotifyDataSetChanged ();
		}

		public void Clear ()
		{
			Items.Clear ();
			NotifyDataSetChanged ();
		}
	}

	public abstract class AdapterView : ViewGroup
	{
		public const int InvalidPosition = -1;

		public AdapterView (Context context) : base (context) { }

		internal abstract IAdapter RawAdapter { get; }

		public event EventHandler<ItemClickEventArgs> ItemClick;
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}

		public int Count => RawAdapter?.Count ?? 0;
		public int SelectedItemPosition { get; internal set; } = InvalidPosition;
		public Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? RawAdapter.GetItem (SelectedItemPosition) : null;
		/// <summary>
		/// Always 0 here; Android gives the position of the first row on screen, which changes with
		/// scrolling.
		/// </summary>
		public int FirstVisiblePosition => 0;

		public virtual bool PerformItemClick (View view, int position, long id)
		{
			var h = ItemClick;
			h?.Invoke (this, new ItemClickEventArgs (this, view, position, id));
			return h != null;
		}

		// rows (or the shown item of a spinner) are made again from the adapter
		internal virtual void Rebuild ()
		{
			RemoveAllViews ();
			// Every row is built at once with no convertView, where Android builds only the rows
			// on screen and passes recycled ones back to GetView.
			for (int i = 0; i < Count; i++)
				base.AddView (RawAdapter.GetView (i, null, this), -1);
		}

		int notified = InvalidPosition;

		// ItemSelected follows a change of selection on the next turn of the UI loop, once per change
		internal void SelectionChanged ()
		{
			AndroidHost.Host.RunOnUi (() => {
				if (notified == SelectedItemPosition)
					return;
				notified = SelectedItemPosition;
				if (notified >= 0 && notified < Count)
					ItemSelected?.Invoke (this, new ItemSelectedEventArgs (this, GetChildAt (this is AbsSpinner ? 0 : notified), notified, RawAdapter.GetItemId (notified)));
			});
		}

		/// <summary>
		/// Like Android this throws, but the other AddView overloads are not overridden and still
		/// add a child, while Android throws for every addView on an AdapterView.
		/// </summary>
		public override void AddView (View child) => throw new Java.Lang.UnsupportedOperationException ("addView(View) is not supported in AdapterView");
	}

	public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
	{
		T adapter;

		public AdapterView (Context context) : base (context) { }

		internal override IAdapter RawAdapter => adapter;

		public virtual T Adapter {
			get => adapter;
			set {
				if (adapter is BaseAdapter old)
					old.Changed -= DataChanged;
				adapter = value;
				if (adapter is BaseAdapter now)
					now.Changed += DataChanged;
				AdapterChanged ();
			}
		}

		internal virtual void AdapterChanged () => Rebuild ();
		internal virtual void DataChanged () => Rebuild ();

		public virtual void SetSelection (int position)
		{
			if (position >= 0 && position < Count)
				SelectedItemPosition = position;
		}
	}

	public abstract class AbsListView : AdapterView<IListAdapter>
	{
		public AbsListView (Context context) : base (context) { }

		public ChoiceMode ChoiceMode { get; set; }
		public int CheckedItemPosition { get; private set; } = InvalidPosition;

		public override bool PerformItemClick (View view, int position, long id)
		{
			// Only single choice is kept; in multiple choice mode Android also toggles the clicked
			// row's checked state, which this stub does not track.
			if (ChoiceMode == ChoiceMode.Single)
				CheckedItemPosition = position;
			return base.PerformItemClick (view, position, id);
		}

		internal override void DataChanged ()
		{
			if (CheckedItemPosition >= Count)
				CheckedItemPosition = InvalidPosition;
			Rebuild ();
		}

		// rows one under the other
		internal override SD.Size Want (int maxWidth)
		{
			int w = 0, h = 0, avail = maxWidth > 0 ? maxWidth - PadLeft - PadRight : 0;
			foreach (var s in Laid ().Select (c => c.SizeIn (avail))) {
				w = Math.Max (w, s.Width);
				h += s.Height;
			}
			return new SD.Size (w + PadLeft + PadRight, h + PadTop + PadBottom);
		}

		internal override void Arrange ()
		{
			int y = PadTop;
			foreach (var c in Laid ()) {
				var s = c.SizeIn (Width - PadLeft - PadRight);
				c.Layout (PadLeft, y, PadLeft + s.Width, y + s.Height);
				y += s.Height;
			}
		}
	}

	public class ListView : AbsListView
	{
		public ListView (Context context) : base (context) { }
		public bool ItemsCanFocus { get; set; }
	}

	public class GridView : AbsListView
	{
		public GridView (Context context) : base (context) { }

		public int NumColumns { get; set; } = -1;
		/// <summary>
		/// A NumColumns of -1 or 0 gives a fixed two columns here, where Android's auto-fit works
		/// the count out from the column width and the space available.
		/// </summary>
		int Columns => NumColumns > 0 ? NumColumns : 2;

		internal override SD.Size Want (int maxWidth)
		{
			int cell = maxWidth > 0 ? (maxWidth - PadLeft - PadRight) / Columns : 0, w = 0, h = 0, row = 0, i = 0;
			foreach (var s in Laid ().Select (c => c.SizeIn (cell))) {
				row = Math.Max (row, s.Height);
				w = Math.Max (w, s.Width * Columns);
				if (++i % Columns == 0) { h += row; row = 0; }
			}
			return new SD.Size (w + PadLeft + PadRight, h + row + PadTop + PadBottom);
		}

		internal override void Arrange ()
		{
			int cell = (Width - PadLeft - PadRight) / Columns, y = PadTop, row = 0, i = 0;
			foreach (var c in Laid ()) {
				var s = c.SizeIn (cell);
				int x = PadLeft + (i % Columns) * cell;
				c.Layout (x, y, x + s.Width, y + s.Height);
				row = Math.Max (row, s.Height);
				if (++i % Columns == 0) { y += row; row = 0; }
			}
		}
	}

	public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
	{
		public AbsSpinner (Context context) : base (context) { }

		// a spinner shows only the selected item
		internal override void Rebuild ()
		{
			RemoveAllViews ();
			if (SelectedItemPosition >= 0 && SelectedItemPosition < Count)
				AddView (RawAdapter.GetView (SelectedItemPosition, null, this), -1);
		}

		internal override void AdapterChanged ()
		{
			SelectedItemPosition = Count > 0 ? 0 : InvalidPosition;
			Rebuild ();
			SelectionChanged ();
		}

		internal override void DataChanged ()
		{
			if (SelectedItemPosition >= Count)
				SelectedItemPosition = Count - 1;
			if (SelectedItemPosition < 0 && Count > 0)
				SelectedItemPosition = 0;
			Rebuild ();
			SelectionChanged ();
		}

		public override void SetSelection (int position)
		{
			base.SetSelection (position);
			Rebuild ();
			SelectionChanged ();
		}
	}

	public class Spinner : AbsSpinner
	{
		public Spinner (Context context) : base (context) { Focusable = true; Clickable = true; }
	}
}
