/*
 * Shows a dialog that asks whether imported calendar data should become a new calendar or go into
 * an existing one, chosen from the scheduler storage's appointment labels. The storage constructor
 * fills the picker. The radio group turns the picker on and off. After the dialog closes, callers
 * read ImportAsNew and SelectedCalendarIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MeldaTra.View.Calendar
{
  /// <summary>
  /// Summary description for CalendarImportForm.
  /// </summary>
  public class ImportForm : DevExpress.XtraEditors.XtraForm
  {
    #region Private Members
    private DevExpress.XtraScheduler.UI.AppointmentLabelEdit _calendarImportSelect;
    private DevExpress.XtraEditors.RadioGroup _calendarImportRadioGroup;
    private DevExpress.XtraEditors.LabelControl _calendarImportSelectLabel;
    private DevExpress.XtraEditors.SimpleButton _calendarImportFormCancel;
    private DevExpress.XtraEditors.SimpleButton _calendarImportFormOK;
    // Required designer variable.
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructor
    /// <summary>
    /// True only when the first radio item ("Import As New Calendar") is selected; any other index
    /// gives false.
    /// </summary>
    public bool ImportAsNew
    {
      get
      {
        return (this._calendarImportRadioGroup.SelectedIndex == 0);
      }
    }

    /// <summary>
    /// Returns the picker's index even while the picker is disabled, so use it only when
    /// ImportAsNew is false.
    /// </summary>
    public int SelectedCalendarIndex
    {
      get
      {
        return this._calendarImportSelect.SelectedIndex;
      }
    }
    /// <summary>
    /// Creates a new CalendarImportForm.
    /// </summary>
    public ImportForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }
    #endregion

    /// <summary>
    /// The storage must be assigned before setting SelectedIndex, because the picker's items come
    /// from its labels. The first label is preselected only when at least one exists.
    /// </summary>
    public ImportForm(DevExpress.XtraScheduler.SchedulerStorage schedulerStorage)
      : this() {
      this._calendarImportSelect.Storage = schedulerStorage;
      if (_calendarImportSelect.Storage.Appointments.Labels.Count > 0) {
        this._calendarImportSelect.SelectedIndex = 0;
      }
      
    }

    #region Private Methods

    /// <summary>
    /// Only the "existing calendar" item (index 1) enables the picker, which starts disabled in
    /// InitializeComponent.
    /// </summary>
    private void _calendarImportRadioGroup_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      if (this._calendarImportRadioGroup.SelectedIndex == 1)
        this._calendarImportSelect.Enabled = true;
      else
        this._calendarImportSelect.Enabled = false;
    }

    /// <summary>
    /// Closes without setting DialogResult, so a modal ShowDialog call returns Cancel.
    /// </summary>
    private void _calendarImportFormCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void _calendarImportFormOK_Click(object sender, EventArgs e)
    {
      // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
    #endregion

    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportForm));
      this._calendarImportSelect = new DevExpress.XtraScheduler.UI.AppointmentLabelEdit();
      this._calendarImportRadioGroup = new DevExpress.XtraEditors.RadioGroup();
      this._calendarImportSelectLabel = new DevExpress.XtraEditors.LabelControl();
      this._calendarImportFormCancel = new DevExpress.XtraEditors.SimpleButton();
      this._calendarImportFormOK = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this._calendarImportSelect.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._calendarImportRadioGroup.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // _calendarImportSelect
      // 
      this._calendarImportSelect.Enabled = false;
      this._calendarImportSelect.Location = new System.Drawing.Point(12, 169);
      this._calendarImportSelect.Name = "_calendarImportSelect";
      this._calendarImportSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this._calendarImportSelect.Size = new System.Drawing.Size(223, 20);
      this._calendarImportSelect.TabIndex = 0;      
      // 
      // _calendarImportRadioGroup
      // 
      this._calendarImportRadioGroup.Location = new System.Drawing.Point(12, 12);
      this._calendarImportRadioGroup.Name = "_calendarImportRadioGroup";
      this._calendarImportRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Import As New Calendar"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Import into an existing Calendar")});
      this._calendarImportRadioGroup.Size = new System.Drawing.Size(509, 108);
      this._calendarImportRadioGroup.TabIndex = 1;
      this._calendarImportRadioGroup.SelectedIndexChanged += new System.EventHandler(this._calendarImportRadioGroup_SelectedIndexChanged);
      // 
      // _calendarImportSelectLabel
      // 
      this._calendarImportSelectLabel.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                         ((byte)(0)));
      this._calendarImportSelectLabel.Appearance.Options.UseFont = true;
      this._calendarImportSelectLabel.Location = new System.Drawing.Point(12, 136);
      this._calendarImportSelectLabel.Name = "_calendarImportSelectLabel";
      this._calendarImportSelectLabel.Size = new System.Drawing.Size(223, 16);
      this._calendarImportSelectLabel.TabIndex = 2;
      this._calendarImportSelectLabel.Text = "Select Existing Calendar to import into";
      // 
      // _calendarImportFormCancel
      // 
      this._calendarImportFormCancel.Location = new System.Drawing.Point(446, 389);
      this._calendarImportFormCancel.Name = "_calendarImportFormCancel";
      this._calendarImportFormCancel.Size = new System.Drawing.Size(75, 25);
      this._calendarImportFormCancel.TabIndex = 4;
      this._calendarImportFormCancel.Text = "Cancel";
      this._calendarImportFormCancel.Click += new System.EventHandler(this._calendarImportFormCancel_Click);
      // 
      // _calendarImportFormOK
      // 
      this._calendarImportFormOK.Location = new System.Drawing.Point(365, 389);
      this._calendarImportFormOK.Name = "_calendarImportFormOK";
      this._calendarImportFormOK.Size = new System.Drawing.Size(75, 25);
      this._calendarImportFormOK.TabIndex = 3;
      this._calendarImportFormOK.Text = "OK";
      this._calendarImportFormOK.Click += new System.EventHandler(this._calendarImportFormOK_Click);
      // 
      // ImportForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(533, 426);
      this.Controls.Add(this._calendarImportFormCancel);
      this.Controls.Add(this._calendarImportFormOK);
      this.Controls.Add(this._calendarImportSelectLabel);
      this.Controls.Add(this._calendarImportRadioGroup);
      this.Controls.Add(this._calendarImportSelect);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "ImportForm";
      this.Text = "Calendar Import";
      ((System.ComponentModel.ISupportInitialize)(this._calendarImportSelect.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._calendarImportRadioGroup.Properties)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
