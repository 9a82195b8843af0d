using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace alleBex;

internal sealed partial class KeySequenceWatcher
{
	/// <summary>
	/// Watches the form's key presses (the form sees them before its controls) for the sequence;
	/// each key must follow the one before within timeoutMilliseconds. Without a sequence there is
	/// nothing to watch, so no key press is followed.
	/// </summary>
	public KeySequenceWatcher(Form form, Keys[] keySequence, int timeoutMilliseconds)
	{
		this.form = form;
		this.keySequence = keySequence;
		this.timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);
		this.stopwatch = new Stopwatch();
		if (keySequence == null || keySequence.Length == 0)
		{
			return;
		}
		form.KeyPreview = true;
		form.KeyDown += OnKeyDown;
	}
}
