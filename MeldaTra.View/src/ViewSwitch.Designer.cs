namespace MeldaTra.View
{
    partial class ViewSwitch
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 구성 요소 디자이너에서 생성한 코드

        /// <summary> 
        /// 설계자 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewSwitch));
            this.ViewSwitchLayout = new DevExpress.XtraLayout.LayoutControl();
            this._viewSwitchContact = new DevExpress.XtraEditors.CheckButton();
            this._viewSwitchCalendar = new DevExpress.XtraEditors.CheckButton();
            this.ViewSwitchLayoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this._viewSwitchContactLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._viewSwitchCalendarLayout = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.ViewSwitchLayout)).BeginInit();
            this.ViewSwitchLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ViewSwitchLayoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewSwitchContactLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewSwitchCalendarLayout)).BeginInit();
            this.SuspendLayout();
            // 
            // ViewSwitchLayout
            // 
            this.ViewSwitchLayout.AllowCustomizationMenu = false;
            this.ViewSwitchLayout.Controls.Add(this._viewSwitchContact);
            this.ViewSwitchLayout.Controls.Add(this._viewSwitchCalendar);
            resources.ApplyResources(this.ViewSwitchLayout, "ViewSwitchLayout");
            this.ViewSwitchLayout.MinimumSize = new System.Drawing.Size(0, 56);
            this.ViewSwitchLayout.Name = "ViewSwitchLayout";
            this.ViewSwitchLayout.Root = this.ViewSwitchLayoutRoot;
            // 
            // _viewSwitchContact
            // 
            this._viewSwitchContact.Checked = true;
            this._viewSwitchContact.GroupIndex = 1;
            this._viewSwitchContact.Image = MeldaTra.Interfaces.Helper.DpiHelper.ImageScaler(global::MeldaTra.View.ContactRes.Contacts);
            this._viewSwitchContact.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            resources.ApplyResources(this._viewSwitchContact, "_viewSwitchContact");
            this._viewSwitchContact.Name = "_viewSwitchContact";
            this._viewSwitchContact.StyleController = this.ViewSwitchLayout;
            this._viewSwitchContact.CheckedChanged += new System.EventHandler(this._viewSwitchContact_CheckedChanged);
            // 
            // _viewSwitchCalendar
            // 
            this._viewSwitchCalendar.GroupIndex = 1;
            this._viewSwitchCalendar.Image = MeldaTra.Interfaces.Helper.DpiHelper.ImageScaler(global::MeldaTra.View.CalendarRes.Calendar);
            this._viewSwitchCalendar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            resources.ApplyResources(this._viewSwitchCalendar, "_viewSwitchCalendar");
            this._viewSwitchCalendar.Name = "_viewSwitchCalendar";
            this._viewSwitchCalendar.StyleController = this.ViewSwitchLayout;
            this._viewSwitchCalendar.TabStop = false;
            this._viewSwitchCalendar.CheckedChanged += new System.EventHandler(this._viewSwitchCalendar_CheckedChanged);
            // 
            // ViewSwitchLayoutRoot
            // 
            resources.ApplyResources(this.ViewSwitchLayoutRoot, "ViewSwitchLayoutRoot");
            this.ViewSwitchLayoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._viewSwitchContactLayout,
            this._viewSwitchCalendarLayout});
            this.ViewSwitchLayoutRoot.Location = new System.Drawing.Point(0, 0);
            this.ViewSwitchLayoutRoot.Name = "ViewSwitchLayoutRoot";
            this.ViewSwitchLayoutRoot.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.ViewSwitchLayoutRoot.Size = new System.Drawing.Size(172, 58);
            this.ViewSwitchLayoutRoot.TextVisible = false;
            // 
            // _viewSwitchContactLayout
            // 
            this._viewSwitchContactLayout.Control = this._viewSwitchContact;
            resources.ApplyResources(this._viewSwitchContactLayout, "_viewSwitchContactLayout");
            this._viewSwitchContactLayout.Location = new System.Drawing.Point(0, 0);
            this._viewSwitchContactLayout.MinSize = new System.Drawing.Size(47, 54);
            this._viewSwitchContactLayout.Name = "_viewSwitchContactLayout";
            this._viewSwitchContactLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this._viewSwitchContactLayout.Size = new System.Drawing.Size(85, 54);
            this._viewSwitchContactLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._viewSwitchContactLayout.TextSize = new System.Drawing.Size(0, 0);
            this._viewSwitchContactLayout.TextToControlDistance = 0;
            this._viewSwitchContactLayout.TextVisible = false;
            // 
            // _viewSwitchCalendarLayout
            // 
            this._viewSwitchCalendarLayout.Control = this._viewSwitchCalendar;
            resources.ApplyResources(this._viewSwitchCalendarLayout, "_viewSwitchCalendarLayout");
            this._viewSwitchCalendarLayout.Location = new System.Drawing.Point(85, 0);
            this._viewSwitchCalendarLayout.MinSize = new System.Drawing.Size(47, 54);
            this._viewSwitchCalendarLayout.Name = "_viewSwitchCalendarLayout";
            this._viewSwitchCalendarLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this._viewSwitchCalendarLayout.Size = new System.Drawing.Size(83, 54);
            this._viewSwitchCalendarLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._viewSwitchCalendarLayout.TextSize = new System.Drawing.Size(0, 0);
            this._viewSwitchCalendarLayout.TextToControlDistance = 0;
            this._viewSwitchCalendarLayout.TextVisible = false;
            // 
            // ViewSwitch
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.ViewSwitchLayout);
            this.MinimumSize = new System.Drawing.Size(172, 58);
            this.Name = "ViewSwitch";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.ViewSwitchLayout)).EndInit();
            this.ViewSwitchLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ViewSwitchLayoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewSwitchContactLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewSwitchCalendarLayout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckButton _viewSwitchContact;
        private DevExpress.XtraEditors.CheckButton _viewSwitchCalendar;
        private DevExpress.XtraLayout.LayoutControl ViewSwitchLayout;
        private DevExpress.XtraLayout.LayoutControlGroup ViewSwitchLayoutRoot;
        private DevExpress.XtraLayout.LayoutControlItem _viewSwitchContactLayout;
        private DevExpress.XtraLayout.LayoutControlItem _viewSwitchCalendarLayout;
    }
}
