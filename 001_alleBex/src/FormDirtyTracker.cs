/*
 * Tracks whether a WinForms form holds unsaved edits by subscribing to change events on its
 * controls and recording each control that fires. Registration walks the control tree recursively
 * and picks a grid, checkbox, checked-list, numeric or text-change event for each control type,
 * while container controls are recursed into. IsDirty combines a forced flag, the recorded
 * controls and caller-supplied predicates, and CanClose uses it to ask before changes are
 * abandoned. RaiseDirtied clears the recorded state, and ScanForChanges records controls that
 * already hold values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace alleBex
{
	internal sealed class FormDirtyTracker
	{
		private readonly Form MyForm;

		public delegate void ChangeHandler(object sender, EventArgs e);

		private bool _forceDirtyFlag;

		/// <summary>
		/// Controls changed since the last reset; each appears at most once because
		/// OnControlChanged checks Contains before adding.
		/// </summary>
		private readonly List<Control> _dirtyControls = new List<Control>();

		/// <summary>
		/// Consulted only when neither the forced flag nor any recorded control already makes the
		/// form dirty.
		/// </summary>
		private readonly List<Func<bool>> _customEvaluations = new List<Func<bool>>(0);

		public Form Form
		{
			get
			{
				return this.MyForm;
			}
		}

		private List<Control> DirtyControls
		{
			get
			{
				return this._dirtyControls;
			}
		}

		public IEnumerable<Control> EnumerateControls()
		{
			return this.DirtyControls.AsEnumerable<Control>();
		}

		public bool ForceDirtyFlag
		{
			get
			{
				return this._forceDirtyFlag;
			}
			set
			{
				this._forceDirtyFlag = value;
			}
		}

		public List<Func<bool>> CustomEvaluations
		{
			get
			{
				return this._customEvaluations;
			}
		}

		public bool IsDirty
		{
			get
			{
				// Checks run in order and stop at the first true: forced flag, then any recorded
				// control, then each predicate; an empty predicate list yields false.
				if (!this.ForceDirtyFlag)
				{
					if (!this.EnumerateControls().Any<Control>())
					{
						return this.CustomEvaluations.Any<Func<bool>>((Func<bool> e) => e());
					}
				}
				return true;
			}
		}

		public event FormDirtyTracker.ChangeHandler Changed;

		public event FormDirtyTracker.ChangeHandler Dirtied;

		public FormDirtyTracker(Form form, bool autoRegisterControls = true)
		{
			this.MyForm = form;
			// With the default true, the whole form tree is subscribed at construction and nothing
			// is recorded yet.
			if (autoRegisterControls)
			{
				this.AttachControl(this.Form);
			}
		}

		public void OnControlChanged(object sender, EventArgs e)
		{
			// A sender that is not a Control becomes null and is recorded as a null entry.
			Control control = sender as Control;
			// Changed fires only on a control's first change since the last reset; later changes
			// from it are ignored.
			if (!this.DirtyControls.Contains(control))
			{
				this.DirtyControls.Add(control);
				FormDirtyTracker.ChangeHandler changeHandler = this.Changed;
				if (changeHandler == null)
				{
					return;
				}
				changeHandler(sender, e);
			}
		}

		/// <summary>
		/// Takes plain EventArgs, so delegate contravariance lets it bind to ItemCheckEventHandler
		/// as well as EventHandler.
		/// </summary>
		public void HandleControlEvent(object sender, EventArgs e)
		{
			this.OnControlChanged(sender, e);
		}

		public void AttachControl(Control ControlToRegister)
		{
			// Discards recorded changes; existing subscriptions are not removed first.
			this.DirtyControls.Clear();
			this.Register(ControlToRegister, true);
		}

		public void RegisterControl(Control ControlToRegister)
		{
			this.Register(ControlToRegister, true);
		}

		public void UnregisterControl(Control ControlToRegister)
		{
			this.Register(ControlToRegister, false);
		}

		public bool CanClose()
		{
			// A form closing with DialogResult.OK skips the prompt even when dirty; otherwise a
			// dirty form returns the user's answer.
			if (this.Form.DialogResult != DialogResult.OK && this.IsDirty)
			{
				return Dialogs.AskAbandonChanges(null, StringHolder.Text);
			}
			return true;
		}

		public void RaiseDirtied()
		{
			// Custom predicates are kept, so IsDirty can still be true after this reset.
			this.ForceDirtyFlag = false;
			this.DirtyControls.Clear();
			FormDirtyTracker.ChangeHandler changeHandler = this.Dirtied;
			if (changeHandler == null)
			{
				return;
			}
			changeHandler(this.Form, EventArgs.Empty);
		}

		public void ScanForChanges(Control ControlToStopTheRecursion = null)
		{
			// A checkbox counts if checked, a checked list if any item is checked, and a text box,
			// combo box or date picker if its Text is non-empty. Other controls are only descended
			// into. Example: a group box holding a checked checkbox and an empty text box records
			// just the checkbox.
			if (ControlToStopTheRecursion == null)
			{
				ControlToStopTheRecursion = this.Form;
			}
			CheckBox checkBox = ControlToStopTheRecursion as CheckBox;
			if (checkBox != null)
			{
				if (checkBox.Checked)
				{
					this.HandleControlEvent(checkBox, EventArgs.Empty);
				}
			}
			else
			{
				CheckedListBox checkedListBox = ControlToStopTheRecursion as CheckedListBox;
				if (checkedListBox != null)
				{
					if (checkedListBox.CheckedItems.Count > 0)
					{
						this.HandleControlEvent(checkedListBox, EventArgs.Empty);
					}
				}
				else
				{
					bool isTextControl = ControlToStopTheRecursion is TextBox || ControlToStopTheRecursion is ComboBox || ControlToStopTheRecursion is DateTimePicker;
					if (isTextControl)
					{
						if (!string.IsNullOrEmpty(ControlToStopTheRecursion.Text))
						{
							this.OnControlChanged(ControlToStopTheRecursion, EventArgs.Empty);
						}
					}
					else
					{
						foreach (Control control in ControlToStopTheRecursion.Controls)
						{
							this.ScanForChanges(control);
						}
					}
				}
			}
		}

		private void Register(Control ControlToRegister, bool BlnRegister)
		{
			if (ControlToRegister == null)
			{
				return;
			}
			// Specific types are tested before the child-count check, so a grid or numeric box is
			// subscribed directly rather than treated as a container.
			DataGridView dataGridView = ControlToRegister as DataGridView;
			if (dataGridView != null)
			{
				if (BlnRegister)
				{
					dataGridView.CellValueChanged += new DataGridViewCellEventHandler(this.OnControlChanged);
					dataGridView.RowsAdded += new DataGridViewRowsAddedEventHandler(this.OnControlChanged);
					dataGridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.OnControlChanged);
					return;
				}
				// Removing with a new delegate instance works because delegate equality compares
				// target and method.
				dataGridView.CellValueChanged -= new DataGridViewCellEventHandler(this.OnControlChanged);
				dataGridView.RowsAdded -= new DataGridViewRowsAddedEventHandler(this.OnControlChanged);
				dataGridView.RowsRemoved -= new DataGridViewRowsRemovedEventHandler(this.OnControlChanged);
				return;
			}
			else
			{
				CheckBox checkBox = ControlToRegister as CheckBox;
				if (checkBox != null)
				{
					if (BlnRegister)
					{
						checkBox.CheckedChanged += new EventHandler(this.HandleControlEvent);
						return;
					}
					checkBox.CheckedChanged -= new EventHandler(this.HandleControlEvent);
					return;
				}
				else
				{
					CheckedListBox checkedListBox = ControlToRegister as CheckedListBox;
					if (checkedListBox != null)
					{
						if (BlnRegister)
						{
							checkedListBox.ItemCheck += new ItemCheckEventHandler(this.HandleControlEvent);
							return;
						}
						checkedListBox.ItemCheck -= new ItemCheckEventHandler(this.HandleControlEvent);
						return;
					}
					else
					{
						NumericUpDown numericUpDown = ControlToRegister as NumericUpDown;
						if (numericUpDown != null)
						{
							if (BlnRegister)
							{
								numericUpDown.ValueChanged += new EventHandler(this.OnControlChanged);
								return;
							}
							numericUpDown.ValueChanged -= new EventHandler(this.OnControlChanged);
							return;
						}
						else
						{
							// Leaf controls of other types get TextChanged. Containers such as
							// panels are not subscribed themselves; only their descendants are.
							if (ControlToRegister.Controls.Count.Equals(0))
							{
								if (BlnRegister)
								{
									ControlToRegister.TextChanged += new EventHandler(this.OnControlChanged);
									return;
								}
								ControlToRegister.TextChanged -= new EventHandler(this.OnControlChanged);
								return;
							}
							else
							{
								foreach (Control control in ControlToRegister.Controls)
								{
									this.Register(control, BlnRegister);
								}
							}
							return;
						}
					}
				}
			}
		}
	}
}
