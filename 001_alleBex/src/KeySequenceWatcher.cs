/*
 * Tracks key presses against a fixed sequence of keys and raises SequenceMatched once the last key
 * in it is pressed. A Stopwatch limits the gap between matching presses. Once the gap passes the
 * timeout, or the watch has been stopped, the next press restarts the position from a value read
 * from ResourceData.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace alleBex;

internal sealed partial class KeySequenceWatcher
{
	private int currentIndex;

	private readonly Keys[] keySequence;

	private readonly TimeSpan timeout;

	private readonly Stopwatch stopwatch;

	private readonly Form form;

	public event EventHandler SequenceMatched;

	private int CurrentIndex
	{
		get { return currentIndex; }
		set { currentIndex = value; }
	}

	private Keys[] KeySequence
	{
		get { return keySequence; }
	}

	private TimeSpan Timeout
	{
		get { return timeout; }
	}

	private Stopwatch Stopwatch
	{
		get { return stopwatch; }
	}

	private Form Form
	{
		get { return form; }
	}

	private void OnKeyDown(object sender, KeyEventArgs e)
	{
		// Elapsed grows only while the watch runs. Resetting it here stops the watch, so the check
		// below reloads the starting index.
		if (this.Stopwatch.Elapsed > this.Timeout)
		{
			this.Stopwatch.Reset();
		}
		if (!this.Stopwatch.IsRunning)
		{
			this.CurrentIndex = ResourceData.ReadInt32(64364);
		}
		if (e.KeyCode == this.KeySequence[this.CurrentIndex])
		{
			int nextIndex = this.CurrentIndex + ResourceData.ReadInt32(64368);
			this.CurrentIndex = nextIndex;
			// Reaching the count from KeysArrayLengthReader means the whole sequence matched.
			if (nextIndex >= KeysArrayLengthReader.GetLength(this.KeySequence))
			{
				this.CurrentIndex = ResourceData.ReadInt32(64372);
				this.Stopwatch.Reset();
				this.SequenceMatched?.Invoke(this, EventArgs.Empty);
				return;
			}
			this.Stopwatch.Restart();
			return;
		}
		// A wrong key stops the watch, so the next press starts over. Keys.None leaves the
		// progress untouched.
		if (e.KeyCode != Keys.None)
		{
			this.Stopwatch.Reset();
		}
	}
}
