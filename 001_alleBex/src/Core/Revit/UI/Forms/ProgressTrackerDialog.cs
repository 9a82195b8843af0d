/*
 * Runs a caller-supplied job on the calling thread while a form shows its progress, an info
 * message, the elapsed time and a Cancel button. Run either shows the form modally, where OnShown
 * runs DoWork and then closes the form, or calls DoWork directly. The job gets the form and
 * reports through ReportProgress, Increment and SetInfo, which all go through UpdateElapsedTime.
 * That method pumps messages so a Cancel click is handled, and it throws once State is Canceled.
 * DoWork turns the job's outcome into Finished, Canceled or Error, and the Set methods return the
 * form so settings can be chained before Run.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Revit.Framework;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace alleBex.Core.Revit.UI.Forms
{
  internal sealed class ProgressTrackerDialog : XtraForm
  {
    /// <summary>
    /// The icon comes from the ApplicationBase.Resources stream when it is non-null, otherwise from
    /// IconHolder.Value; the cancel label stays hidden until a cancel request.
    /// </summary>
    public ProgressTrackerDialog()
    {
      InitializeComponent();

      Stream iconStream = ApplicationBase.Resources;
      Icon = iconStream != null ?
             ReflectionExtensions.ToIcon(iconStream) :
             IconHolder.Value;

      Text = Properties.Resources.alleBexParamExportMessage;
      InfoLabel.Text = Properties.Resources.ExportingElementsMessage;
      CancelPendingLabel.Visible = false;
      Cancel_Button.Click += Cancel_Button_Click;
    }

    /// <summary>
    /// Shared by DoWork, the Cancel handler and UpdateElapsedTime; the Cancel handler writing
    /// Canceled here is what stops the job.
    /// </summary>
    public ProgressDialogState State { get; set; }

    Action<ProgressTrackerDialog> Action { get; set; }

    public Exception Error { get; private set; }

    public bool IsCompleted => State == ProgressDialogState.Finished;

    /// <summary>
    /// False by default, so Run executes the job inline without showing the form unless
    /// UseDialogMode was called.
    /// </summary>
    bool IsDialog { get; set; } = false;

    Stopwatch TotalElapsedTime { get; } = new Stopwatch();
    /// <summary>
    /// Restarted by every LogElapsedTimes call, so it measures the time between two progress
    /// reports.
    /// </summary>
    Stopwatch IncrementTime { get; } = new Stopwatch();

    public string Message => InfoLabel.Text;

    IWin32Window DialogOwner { get; set; } = ColorizerSettingsKey.Window;

    bool ThrowOnCancelation { get; set; }

    public ProgressDialogState Run(Action<ProgressTrackerDialog> action)
    {

      Action = action;
      if (IsDialog == true)
      {
        // ShowDialog blocks until OnShown has run the whole job and closed the form, so State is
        // final when it returns.
        DialogResult dialogResult = ShowDialog(DialogOwner);
      }
      else
      {
        DoWork();
      }

      // Canceled is otherwise only returned, never thrown; an Error state is returned too, with
      // the exception left in Error.
      if (ThrowOnCancelation == true)
      {
        if (State == ProgressDialogState.Canceled)
          throw new OperationCanceledException();
      }

      return State;
    }

    public ProgressTrackerDialog SetOwner(IWin32Window owner)
    {
      DialogOwner = owner;
      return this;
    }

    public ProgressTrackerDialog SetThrowOnCancelation(bool throwOnCancelation)
    {
      ThrowOnCancelation = throwOnCancelation;
      return this;
    }

    public ProgressTrackerDialog SetElapsedTimeVisible(bool visible)
    {
      ElapsedTimeLabel.Visible = visible;
      return this;
    }

    public ProgressTrackerDialog SetCancelButtonVisible(bool visible)
    {
      Cancel_Button.Visible = visible;
      return this;
    }

    public ProgressTrackerDialog SetTitle(string title)
    {
      Text = title;
      return this;
    }

    /// <summary>
    /// Calls UpdateElapsedTime, so after a cancel this throws OperationCanceledException into the
    /// job.
    /// </summary>
    public ProgressTrackerDialog SetInfo(string message)
    {
      InfoLabel.Text = message;
      Logger2 logger = Logger2.Instance;
      if (logger != null)
        logger.LogDebug(string.Format(Properties.Resources.ExportingParametersMessage, message));
      UpdateElapsedTime();
      return this;
    }

    /// <summary>
    /// Sets the bar's Maximum, not its current value; ReportProgress values are measured against
    /// it.
    /// </summary>
    public ProgressTrackerDialog SetProgressValue(int maximum)
    {
      Progress.Properties.Maximum = maximum;
      return this;
    }


    public ProgressTrackerDialog UseDialogMode()
    {
      IsDialog = true;
      return this;
    }

    public void Increment()
    {
      // Reads the current EditValue as an int, so a bar at 4 reports 5.
      ReportProgress((int)Progress.EditValue + 1);
    }

    public void ReportProgress(int value, string message)
    {
      ReportProgress(value);
      SetInfo(message);
    }

    /// <summary>
    /// The logged fraction uses double division: value 25 with Maximum 100 gives 0.25, and Maximum
    /// 0 gives Infinity or NaN instead of throwing.
    /// </summary>
    public void ReportProgress(int value)
    {
      Progress.EditValue = value;
      double gn = Convert.ToDouble(Progress.EditValue);
      int rb = Progress.Properties.Maximum;

      Logger2 logger = Logger2.Instance;
      if (logger != null)
        logger.LogFatal(string.Format(Properties.Resources.ExportingElementMessage, gn / rb, gn, rb));
      UpdateElapsedTime();
      LogElapsedTimes();
    }


    /// <summary>
    /// IncrementTime is restarted even when no logger exists.
    /// </summary>
    void LogElapsedTimes()
    {
      Logger2 logger = Logger2.Instance;
      if (logger != null)
      {
        string title = Properties.Resources.ExportingParameterElementMessage;

        object[] args = new object[4]
          {
            Properties.Resources.ExportingParameterElementMessage,
            TotalElapsedTime.Elapsed,
            Properties.Resources.OfMessage,
            IncrementTime.Elapsed
          };

        logger.LogFatal(string.Format(title, args));
      }
      IncrementTime.Restart();
    }

    /// <summary>
    /// Never rethrows; failures are kept in Error and State so Run can return them.
    /// </summary>
    void DoWork()
    {
      try
      {
        TotalElapsedTime.Start();
        IncrementTime.Start();
        State = ProgressDialogState.Started;
        // Shows a zero elapsed time before the job starts; it cannot throw here because State was
        // just set to Started.
        UpdateElapsedTime();
        Action(this);
        // A job that returns normally after Cancel set the state still ends as Canceled, not
        // Finished.
        State = (State == ProgressDialogState.Started) ? ProgressDialogState.Finished : ProgressDialogState.Canceled;
      }
      catch (Exception ex)
      {
        Logger2.Instance?.LogError(ex);
        Error = ex;
        // An OperationCanceledException thrown by UpdateElapsedTime lands here; because State is
        // already Canceled it is recorded as Canceled, not Error, though Error still holds it.
        State = (State == ProgressDialogState.Started) ? ProgressDialogState.Error : ProgressDialogState.Canceled;
      }
      Logger2 logger = Logger2.Instance;
      if (logger != null)
        logger.LogFatal(string.Format(Properties.Resources.ExportedParameterElementMessage, Text));
      LogElapsedTimes();
    }

    /// <summary>
    /// When the Cancel button is hidden, the progress bar takes over its width; the job then runs
    /// synchronously inside this handler.
    /// </summary>
    protected override void OnShown(EventArgs e)
    {
      if (!Cancel_Button.Visible)
      {
        Progress.Width += Cancel_Button.Width;
      }
      DoWork();

      Close();
    }

    /// <summary>
    /// Label and message pumping happen only while the form is visible. For example, 75.3 s shows
    /// as 75 seconds and 300 ms. DoEvents lets a Cancel click run during a long job on the UI
    /// thread.
    /// </summary>
    public void UpdateElapsedTime()
    {
      if (Visible == true)
      {
        TimeSpan elapsedTime = TotalElapsedTime.Elapsed;

        ElapsedTimeLabel.Text = string.Format(Properties.Resources.ElapsedTimeMessage, (int)elapsedTime.TotalSeconds, elapsedTime.Milliseconds);
        Application.DoEvents();
      }
      if (State == ProgressDialogState.Canceled)
      {
        throw new OperationCanceledException(Properties.Resources.OperationCanceledException);
      }
    }


    /// <summary>
    /// Disabling the button stops repeated requests; the pending label tells the user the job stops
    /// at its next report.
    /// </summary>
    void Cancel_Button_Click(object send, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      State = ProgressDialogState.Canceled;
      CancelPendingLabel.Visible = true;
      Cancel_Button.Enabled = false;
    }

    /// <summary>
    /// Lets code request cancellation directly; when called from inside the job, the following
    /// UpdateElapsedTime throws at once and unwinds it.
    /// </summary>
    public void Cancel()
    {
      Cancel_Button_Click(null, EventArgs.Empty);
      UpdateElapsedTime();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components;
    private LabelControl CancelPendingLabel;
    private LabelControl InfoLabel;
    private LabelControl ElapsedTimeLabel;
    private SimpleButton Cancel_Button;
    private ProgressBarControl Progress;

    /// <summary>
    /// Texts and layout come from the form's resource file; BeginInit and EndInit group the
    /// progress bar's property changes.
    /// </summary>
    void InitializeComponent()
    {
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressTrackerDialog));
      CancelPendingLabel = new DevExpress.XtraEditors.LabelControl();
      InfoLabel = new DevExpress.XtraEditors.LabelControl();
      ElapsedTimeLabel = new DevExpress.XtraEditors.LabelControl();
      Cancel_Button = new DevExpress.XtraEditors.SimpleButton();
      Progress = new DevExpress.XtraEditors.ProgressBarControl();
      ((System.ComponentModel.ISupportInitialize)(Progress.Properties)).BeginInit();
      SuspendLayout();
      // 
      // CancelPendingLabel
      // 
      resources.ApplyResources(CancelPendingLabel, "CancelPendingLabel");
      CancelPendingLabel.Appearance.ForeColor = Color.Red;
      CancelPendingLabel.Appearance.Options.UseForeColor = true;
      CancelPendingLabel.Name = "CancelPendingLabel";
      // 
      // InfoLabel
      // 
      resources.ApplyResources(InfoLabel, "InfoLabel");
      InfoLabel.Name = "InfoLabel";
      // 
      // ElapsedTimeLabel
      // 
      resources.ApplyResources(ElapsedTimeLabel, "ElapsedTimeLabel");
      ElapsedTimeLabel.Appearance.Options.UseTextOptions = true;
      ElapsedTimeLabel.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
      ElapsedTimeLabel.Name = "ElapsedTimeLabel";
      // 
      // Cancel_Button
      // 
      resources.ApplyResources(Cancel_Button, "Cancel_Button");
      Cancel_Button.Name = "Cancel_Button";
      // 
      // Progress
      // 
      resources.ApplyResources(Progress, "Progress");
      Progress.Name = "Progress";
      Progress.Properties.ShowTitle = ((bool)(resources.GetObject("Progress.Properties.ShowTitle")));
      Progress.Properties.ProgressViewStyle = ProgressViewStyle.Solid;
      Progress.ShowProgressInTaskBar = true;
      // 
      // ProgressTrackerDialogForm
      // 
      resources.ApplyResources(this, "$this");
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      ControlBox = false;
      Controls.Add(CancelPendingLabel);
      Controls.Add(InfoLabel);
      Controls.Add(ElapsedTimeLabel);
      Controls.Add(Cancel_Button);
      Controls.Add(Progress);
      FormBorderStyle = FormBorderStyle.SizableToolWindow;
      Name = "ProgressTrackerDialogForm";
      ((System.ComponentModel.ISupportInitialize)(Progress.Properties)).EndInit();
      ResumeLayout(false);
      PerformLayout();

    }

    #endregion
  }
}
