// Stand-in for android.text (+ .method): text watchers, input filters, input types, key listeners.
using System;
using System.Collections;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
		NumberVariationPassword = 16, TextVariationPassword = 128, NumberFlagSigned = 4096, NumberFlagDecimal = 8192,
		TextFlagCapWords = 8192, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288,
	}

	public interface ISpanned : ICharSequence { }
	public interface ISpannable : ISpanned { }
	public interface IEditable : ICharSequence, ISpannable { }
	public interface IInputFilter : Android.Runtime.IJavaObject { }

	public interface ITextWatcher : INoCopySpan
	{
		void AfterTextChanged (IEditable s);
		void BeforeTextChanged (ICharSequence s, int start, int count, int after);
		void OnTextChanged (ICharSequence s, int start, int before, int count);
	}

	/// <summary>
	/// Only holds Max; there is no filter method, so nothing truncates text the way Android's
	/// LengthFilter does.
	/// </summary>
	public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		public InputFilterLengthFilter (int max) { Max = max; }
		public int Max { get; }
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs (IEnumerable<char> text, int start, int before, int after)
		{
			Text = text; Start = start; BeforeCount = before; AfterCount = after;
		}
		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class TextUtils : Java.Lang.Object
	{
		public sealed class TruncateAt : Java.Lang.Enum
		{
			TruncateAt (string name, int ordinal) : base (name, ordinal) { }
			public static TruncateAt Start { get; } = new TruncateAt ("START", 0);
			public static TruncateAt Middle { get; } = new TruncateAt ("MIDDLE", 1);
			public static TruncateAt End { get; } = new TruncateAt ("END", 2);
			public static TruncateAt Marquee { get; } = new TruncateAt ("MARQUEE", 3);
		}
	}

	// the text of a TextView as handed to watchers
	sealed class Editable : Java.Lang.Object, IEditable
	{
		/// <summary>
		/// An immutable snapshot: unlike Android's Editable, it cannot be appended to or replaced.
		/// </summary>
		readonly string text;
		internal Editable (string text) { this.text = text ?? ""; }
		public char CharAt (int index) => text [index];
		public int Length () => text.Length;
		public ICharSequence SubSequenceFormatted (int start, int end) => new Editable (text.Substring (start, end - start));
		public override string ToString () => text;
		public IEnumerator<char> GetEnumerator () => text.GetEnumerator ();
		IEnumerator IEnumerable.GetEnumerator () => text.GetEnumerator ();
	}
}

namespace Android.Text.Method
{
	public interface IKeyListener : Android.Runtime.IJavaObject { }
	public abstract class MetaKeyKeyListener : Java.Lang.Object { }
	public abstract class BaseKeyListener : MetaKeyKeyListener, IKeyListener { }
	public abstract class NumberKeyListener : BaseKeyListener { }

	public class DigitsKeyListener : NumberKeyListener
	{
		/// <summary>
		/// Only records the accepted characters; no key events are filtered as Android's listener
		/// would.
		/// </summary>
		DigitsKeyListener (string accepted) { Accepted = accepted; }
		internal readonly string Accepted;
		public static DigitsKeyListener GetInstance (string accepted) => new DigitsKeyListener (accepted);
	}
}
