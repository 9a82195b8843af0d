using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace alleBex;

internal sealed partial class KeySequenceWatcher
{
	/// <summary>
	/// The sequence watched when none is given: up, up, down, down, left, right, left, right, B, A.
	/// </summary>
	private static readonly Keys[] DefaultKeySequence =
	{
		Keys.Up, Keys.Up, Keys.Down, Keys.Down, Keys.Left, Keys.Right, Keys.Left, Keys.Right, Keys.B, Keys.A
	};

	/// <summary>
	/// Watches the form's key presses (the form sees them before its controls) for the sequence,
	/// or the default one when none is given; each key must follow the one before within
	/// timeoutMilliseconds.
	/// </summary>
	public KeySequenceWatcher(Form form, Keys[] keySequence, int timeoutMilliseconds)
	{
		this.form = form;
		this.keySequence = keySequence == null || keySequence.Length == 0 ? DefaultKeySequence : keySequence;
		this.timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
		this.stopwatch = new Stopwatch();
		form.KeyPreview = true;
		form.KeyDown += OnKeyDown;
	}
}
