namespace MeldaTra.View.Contact
{
    partial class InfoEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoEdit));
            this._faxPhone = new DevExpress.XtraEditors.TextEdit();
            this.InfoEditLayout = new DevExpress.XtraLayout.LayoutControl();
            this._cancelBtn = new DevExpress.XtraEditors.SimpleButton();
            this._okBtn = new DevExpress.XtraEditors.SimpleButton();
            this._wrkAddrUrl = new DevExpress.XtraEditors.TextEdit();
            this._wrkAddrCountry = new DevExpress.XtraEditors.TextEdit();
            this._wrkAddrState = new DevExpress.XtraEditors.TextEdit();
            this._wrkAddrZipCode = new DevExpress.XtraEditors.TextEdit();
            this._wrkAddrCity = new DevExpress.XtraEditors.TextEdit();
            this._wrkAddrStreet = new DevExpress.XtraEditors.MemoEdit();
            this._wrkEmail = new DevExpress.XtraEditors.TextEdit();
            this._workPhone = new DevExpress.XtraEditors.TextEdit();
            this._mobilePhone = new DevExpress.XtraEditors.TextEdit();
            this._homePhone = new DevExpress.XtraEditors.TextEdit();
            this._homeEmail = new DevExpress.XtraEditors.TextEdit();
            this._photo = new DevExpress.XtraEditors.PictureEdit();
            this._firstName = new DevExpress.XtraEditors.TextEdit();
            this._title = new DevExpress.XtraEditors.ComboBoxEdit();
            this._middleName = new DevExpress.XtraEditors.TextEdit();
            this._nickname = new DevExpress.XtraEditors.TextEdit();
            this._lastName = new DevExpress.XtraEditors.TextEdit();
            this._homeAddrUrl = new DevExpress.XtraEditors.TextEdit();
            this._homeAddrCountry = new DevExpress.XtraEditors.TextEdit();
            this._homeAddrState = new DevExpress.XtraEditors.TextEdit();
            this._homeAddrZipCode = new DevExpress.XtraEditors.TextEdit();
            this._homeAddrCity = new DevExpress.XtraEditors.TextEdit();
            this._homeAddrStreet = new DevExpress.XtraEditors.MemoEdit();
            this._department = new DevExpress.XtraEditors.TextEdit();
            this._office = new DevExpress.XtraEditors.TextEdit();
            this._jobTitle = new DevExpress.XtraEditors.TextEdit();
            this._company = new DevExpress.XtraEditors.TextEdit();
            this._notes = new DevExpress.XtraEditors.MemoEdit();
            this._anniversary = new DevExpress.XtraEditors.DateEdit();
            this._birthday = new DevExpress.XtraEditors.DateEdit();
            this._spouse = new DevExpress.XtraEditors.TextEdit();
            this._gender = new DevExpress.XtraEditors.ComboBoxEdit();
            this.InfoEditLayoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._cancelBtnLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._okBtnLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._tabGroup = new DevExpress.XtraLayout.TabbedControlGroup();
            this._generalTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this._IdInfoGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._firstNameLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._nicknameLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._middleNameLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._titleLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._lastNameLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._photoLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem26 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem28 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._emailInfoGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._homeEmailLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._wrkEmailLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem27 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._phoneInfoGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._homePhoneLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._mobilePhoneLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._workPhoneLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._faxPhoneLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem18 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem29 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem30 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._detailsTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup2 = new DevExpress.XtraLayout.TabbedControlGroup();
            this._personalDetailsGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._genderLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._spouseLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._birthdayLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._anniversaryLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._notesLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem16 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem17 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem31 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem32 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._workDetailsGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._companyLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._jobTitleLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._officeLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._departmentLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem33 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem34 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._addressTab = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this._homeAddressGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._homeAddrStreetLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._homeAddrCityLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._homeAddrZipCodeLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._homeAddrStateLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._homeAddrCountryLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._homeAddrUrlLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem19 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem20 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem21 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem25 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem35 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._workAddressGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._wrkAddrStreetLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._wrkAddrCityLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._wrkAddrZipCodeLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._wrkAddrStateLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._wrkAddrCountryLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this._wrkAddrUrlLayout = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem22 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem23 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem24 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem36 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem37 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem15 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this._faxPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoEditLayout)).BeginInit();
            this.InfoEditLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._workPhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mobilePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homePhone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._photo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._firstName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._middleName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nickname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrZipCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrStreet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._department.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._office.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTitle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._company.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._anniversary.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._anniversary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._birthday.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._birthday.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spouse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gender.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoEditLayoutRoot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cancelBtnLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okBtnLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._tabGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._generalTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._IdInfoGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._firstNameLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nicknameLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._middleNameLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastNameLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._photoLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._emailInfoGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeEmailLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkEmailLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneInfoGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homePhoneLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mobilePhoneLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._workPhoneLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._faxPhoneLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._detailsTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._personalDetailsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._genderLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._spouseLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._birthdayLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._anniversaryLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._workDetailsGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._companyLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTitleLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._officeLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._departmentLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._addressTab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddressGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrStreetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCityLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrZipCodeLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrStateLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCountryLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrUrlLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._workAddressGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrStreetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCityLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrZipCodeLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrStateLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCountryLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrUrlLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).BeginInit();
            this.SuspendLayout();
            // 
            // _faxPhone
            // 
            resources.ApplyResources(this._faxPhone, "_faxPhone");
            this._faxPhone.Name = "_faxPhone";
            this._faxPhone.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._faxPhone.Properties.Appearance.Options.UseFont = true;
            this._faxPhone.Properties.MaxLength = 1022;
            this._faxPhone.StyleController = this.InfoEditLayout;
            this._faxPhone.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // InfoEditLayout
            // 
            this.InfoEditLayout.AllowCustomizationMenu = false;
            this.InfoEditLayout.Controls.Add(this._cancelBtn);
            this.InfoEditLayout.Controls.Add(this._okBtn);
            this.InfoEditLayout.Controls.Add(this._faxPhone);
            this.InfoEditLayout.Controls.Add(this._wrkEmail);
            this.InfoEditLayout.Controls.Add(this._workPhone);
            this.InfoEditLayout.Controls.Add(this._mobilePhone);
            this.InfoEditLayout.Controls.Add(this._homePhone);
            this.InfoEditLayout.Controls.Add(this._homeEmail);
            this.InfoEditLayout.Controls.Add(this._photo);
            this.InfoEditLayout.Controls.Add(this._firstName);
            this.InfoEditLayout.Controls.Add(this._title);
            this.InfoEditLayout.Controls.Add(this._middleName);
            this.InfoEditLayout.Controls.Add(this._nickname);
            this.InfoEditLayout.Controls.Add(this._lastName);
            this.InfoEditLayout.Controls.Add(this._wrkAddrUrl);
            this.InfoEditLayout.Controls.Add(this._wrkAddrCountry);
            this.InfoEditLayout.Controls.Add(this._wrkAddrState);
            this.InfoEditLayout.Controls.Add(this._wrkAddrZipCode);
            this.InfoEditLayout.Controls.Add(this._wrkAddrCity);
            this.InfoEditLayout.Controls.Add(this._wrkAddrStreet);
            this.InfoEditLayout.Controls.Add(this._homeAddrUrl);
            this.InfoEditLayout.Controls.Add(this._homeAddrCountry);
            this.InfoEditLayout.Controls.Add(this._homeAddrState);
            this.InfoEditLayout.Controls.Add(this._homeAddrZipCode);
            this.InfoEditLayout.Controls.Add(this._homeAddrCity);
            this.InfoEditLayout.Controls.Add(this._homeAddrStreet);
            this.InfoEditLayout.Controls.Add(this._department);
            this.InfoEditLayout.Controls.Add(this._office);
            this.InfoEditLayout.Controls.Add(this._jobTitle);
            this.InfoEditLayout.Controls.Add(this._company);
            this.InfoEditLayout.Controls.Add(this._notes);
            this.InfoEditLayout.Controls.Add(this._anniversary);
            this.InfoEditLayout.Controls.Add(this._birthday);
            this.InfoEditLayout.Controls.Add(this._spouse);
            this.InfoEditLayout.Controls.Add(this._gender);
            resources.ApplyResources(this.InfoEditLayout, "InfoEditLayout");
            this.InfoEditLayout.Name = "InfoEditLayout";
            this.InfoEditLayout.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.AlignInGroups;
            this.InfoEditLayout.Root = this.InfoEditLayoutRoot;
            // 
            // _cancelBtn
            // 
            this._cancelBtn.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._cancelBtn.Appearance.Options.UseFont = true;
            this._cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._cancelBtn, "_cancelBtn");
            this._cancelBtn.Name = "_cancelBtn";
            this._cancelBtn.StyleController = this.InfoEditLayout;
            this._cancelBtn.Click += new System.EventHandler(this._contactFormCancelBtn_Click);
            // 
            // _okBtn
            // 
            this._okBtn.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._okBtn.Appearance.Options.UseFont = true;
            resources.ApplyResources(this._okBtn, "_okBtn");
            this._okBtn.Name = "_okBtn";
            this._okBtn.StyleController = this.InfoEditLayout;
            this._okBtn.Click += new System.EventHandler(this._contactFormOKBtn_Click);
            // 
            // _wrkAddrUrl
            // 
            resources.ApplyResources(this._wrkAddrUrl, "_wrkAddrUrl");
            this._wrkAddrUrl.Name = "_wrkAddrUrl";
            this._wrkAddrUrl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._wrkAddrUrl.Properties.Appearance.Options.UseFont = true;
            this._wrkAddrUrl.Properties.MaxLength = 1022;
            this._wrkAddrUrl.StyleController = this.InfoEditLayout;
            this._wrkAddrUrl.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _wrkAddrCountry
            // 
            resources.ApplyResources(this._wrkAddrCountry, "_wrkAddrCountry");
            this._wrkAddrCountry.Name = "_wrkAddrCountry";
            this._wrkAddrCountry.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._wrkAddrCountry.Properties.Appearance.Options.UseFont = true;
            this._wrkAddrCountry.Properties.MaxLength = 1022;
            this._wrkAddrCountry.StyleController = this.InfoEditLayout;
            this._wrkAddrCountry.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _wrkAddrState
            // 
            resources.ApplyResources(this._wrkAddrState, "_wrkAddrState");
            this._wrkAddrState.Name = "_wrkAddrState";
            this._wrkAddrState.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._wrkAddrState.Properties.Appearance.Options.UseFont = true;
            this._wrkAddrState.Properties.MaxLength = 1022;
            this._wrkAddrState.StyleController = this.InfoEditLayout;
            this._wrkAddrState.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _wrkAddrZipCode
            // 
            resources.ApplyResources(this._wrkAddrZipCode, "_wrkAddrZipCode");
            this._wrkAddrZipCode.Name = "_wrkAddrZipCode";
            this._wrkAddrZipCode.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._wrkAddrZipCode.Properties.Appearance.Options.UseFont = true;
            this._wrkAddrZipCode.Properties.MaxLength = 1022;
            this._wrkAddrZipCode.StyleController = this.InfoEditLayout;
            this._wrkAddrZipCode.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _wrkAddrCity
            // 
            resources.ApplyResources(this._wrkAddrCity, "_wrkAddrCity");
            this._wrkAddrCity.Name = "_wrkAddrCity";
            this._wrkAddrCity.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._wrkAddrCity.Properties.Appearance.Options.UseFont = true;
            this._wrkAddrCity.Properties.MaxLength = 1022;
            this._wrkAddrCity.StyleController = this.InfoEditLayout;
            this._wrkAddrCity.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _wrkAddrStreet
            // 
            resources.ApplyResources(this._wrkAddrStreet, "_wrkAddrStreet");
            this._wrkAddrStreet.Name = "_wrkAddrStreet";
            this._wrkAddrStreet.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._wrkAddrStreet.Properties.Appearance.Options.UseFont = true;
            this._wrkAddrStreet.Properties.MaxLength = 1022;
            this._wrkAddrStreet.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._wrkAddrStreet.StyleController = this.InfoEditLayout;
            this._wrkAddrStreet.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _wrkEmail
            // 
            resources.ApplyResources(this._wrkEmail, "_wrkEmail");
            this._wrkEmail.Name = "_wrkEmail";
            this._wrkEmail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._wrkEmail.Properties.Appearance.Options.UseFont = true;
            this._wrkEmail.Properties.MaxLength = 1022;
            this._wrkEmail.StyleController = this.InfoEditLayout;
            this._wrkEmail.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _workPhone
            // 
            resources.ApplyResources(this._workPhone, "_workPhone");
            this._workPhone.Name = "_workPhone";
            this._workPhone.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._workPhone.Properties.Appearance.Options.UseFont = true;
            this._workPhone.Properties.MaxLength = 1022;
            this._workPhone.StyleController = this.InfoEditLayout;
            this._workPhone.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _mobilePhone
            // 
            resources.ApplyResources(this._mobilePhone, "_mobilePhone");
            this._mobilePhone.Name = "_mobilePhone";
            this._mobilePhone.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._mobilePhone.Properties.Appearance.Options.UseFont = true;
            this._mobilePhone.Properties.MaxLength = 1022;
            this._mobilePhone.StyleController = this.InfoEditLayout;
            this._mobilePhone.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homePhone
            // 
            resources.ApplyResources(this._homePhone, "_homePhone");
            this._homePhone.Name = "_homePhone";
            this._homePhone.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homePhone.Properties.Appearance.Options.UseFont = true;
            this._homePhone.Properties.MaxLength = 1022;
            this._homePhone.StyleController = this.InfoEditLayout;
            this._homePhone.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homeEmail
            // 
            resources.ApplyResources(this._homeEmail, "_homeEmail");
            this._homeEmail.Name = "_homeEmail";
            this._homeEmail.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homeEmail.Properties.Appearance.Options.UseFont = true;
            this._homeEmail.Properties.MaxLength = 1022;
            this._homeEmail.StyleController = this.InfoEditLayout;
            this._homeEmail.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _photo
            // 
            this._photo.Cursor = System.Windows.Forms.Cursors.Hand;
            this._photo.EditValue = ContactRes.nophoto;
            resources.ApplyResources(this._photo, "_photo");
            this._photo.Name = "_photo";
            this._photo.Properties.ShowMenu = false;
            this._photo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this._photo.StyleController = this.InfoEditLayout;
            this._photo.MouseClick += new System.Windows.Forms.MouseEventHandler(this._contactPhoto_MouseClick);
            this._photo.ImageChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _firstName
            // 
            resources.ApplyResources(this._firstName, "_firstName");
            this._firstName.Name = "_firstName";
            this._firstName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._firstName.Properties.Appearance.Options.UseFont = true;
            this._firstName.Properties.MaxLength = 1022;
            this._firstName.StyleController = this.InfoEditLayout;
            this._firstName.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.Name = "_title";
            this._title.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._title.Properties.Appearance.Options.UseFont = true;
            this._title.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_title.Properties.Buttons"))))});
            this._title.Properties.MaxLength = 1022;
            this._title.StyleController = this.InfoEditLayout;
            this._title.SelectedIndexChanged += new System.EventHandler(this._contactFormChanged);
            this._title.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _middleName
            // 
            resources.ApplyResources(this._middleName, "_middleName");
            this._middleName.Name = "_middleName";
            this._middleName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._middleName.Properties.Appearance.Options.UseFont = true;
            this._middleName.Properties.MaxLength = 1022;
            this._middleName.StyleController = this.InfoEditLayout;
            this._middleName.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _nickname
            // 
            resources.ApplyResources(this._nickname, "_nickname");
            this._nickname.Name = "_nickname";
            this._nickname.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._nickname.Properties.Appearance.Options.UseFont = true;
            this._nickname.Properties.MaxLength = 1022;
            this._nickname.StyleController = this.InfoEditLayout;
            this._nickname.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _lastName
            // 
            resources.ApplyResources(this._lastName, "_lastName");
            this._lastName.Name = "_lastName";
            this._lastName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._lastName.Properties.Appearance.Options.UseFont = true;
            this._lastName.Properties.MaxLength = 1022;
            this._lastName.StyleController = this.InfoEditLayout;
            this._lastName.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homeAddrUrl
            // 
            resources.ApplyResources(this._homeAddrUrl, "_homeAddrUrl");
            this._homeAddrUrl.Name = "_homeAddrUrl";
            this._homeAddrUrl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homeAddrUrl.Properties.Appearance.Options.UseFont = true;
            this._homeAddrUrl.Properties.MaxLength = 1022;
            this._homeAddrUrl.StyleController = this.InfoEditLayout;
            this._homeAddrUrl.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homeAddrCountry
            // 
            resources.ApplyResources(this._homeAddrCountry, "_homeAddrCountry");
            this._homeAddrCountry.Name = "_homeAddrCountry";
            this._homeAddrCountry.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homeAddrCountry.Properties.Appearance.Options.UseFont = true;
            this._homeAddrCountry.Properties.MaxLength = 1022;
            this._homeAddrCountry.StyleController = this.InfoEditLayout;
            this._homeAddrCountry.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homeAddrState
            // 
            resources.ApplyResources(this._homeAddrState, "_homeAddrState");
            this._homeAddrState.Name = "_homeAddrState";
            this._homeAddrState.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homeAddrState.Properties.Appearance.Options.UseFont = true;
            this._homeAddrState.Properties.MaxLength = 1022;
            this._homeAddrState.StyleController = this.InfoEditLayout;
            this._homeAddrState.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homeAddrZipCode
            // 
            resources.ApplyResources(this._homeAddrZipCode, "_homeAddrZipCode");
            this._homeAddrZipCode.Name = "_homeAddrZipCode";
            this._homeAddrZipCode.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homeAddrZipCode.Properties.Appearance.Options.UseFont = true;
            this._homeAddrZipCode.Properties.MaxLength = 1022;
            this._homeAddrZipCode.StyleController = this.InfoEditLayout;
            this._homeAddrZipCode.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homeAddrCity
            // 
            resources.ApplyResources(this._homeAddrCity, "_homeAddrCity");
            this._homeAddrCity.Name = "_homeAddrCity";
            this._homeAddrCity.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homeAddrCity.Properties.Appearance.Options.UseFont = true;
            this._homeAddrCity.Properties.MaxLength = 1022;
            this._homeAddrCity.StyleController = this.InfoEditLayout;
            this._homeAddrCity.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _homeAddrStreet
            // 
            resources.ApplyResources(this._homeAddrStreet, "_homeAddrStreet");
            this._homeAddrStreet.Name = "_homeAddrStreet";
            this._homeAddrStreet.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._homeAddrStreet.Properties.Appearance.Options.UseFont = true;
            this._homeAddrStreet.Properties.MaxLength = 1022;
            this._homeAddrStreet.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._homeAddrStreet.StyleController = this.InfoEditLayout;
            this._homeAddrStreet.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _department
            // 
            resources.ApplyResources(this._department, "_department");
            this._department.Name = "_department";
            this._department.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._department.Properties.Appearance.Options.UseFont = true;
            this._department.Properties.MaxLength = 1022;
            this._department.StyleController = this.InfoEditLayout;
            this._department.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _office
            // 
            resources.ApplyResources(this._office, "_office");
            this._office.Name = "_office";
            this._office.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._office.Properties.Appearance.Options.UseFont = true;
            this._office.Properties.MaxLength = 1022;
            this._office.StyleController = this.InfoEditLayout;
            this._office.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _jobTitle
            // 
            resources.ApplyResources(this._jobTitle, "_jobTitle");
            this._jobTitle.Name = "_jobTitle";
            this._jobTitle.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._jobTitle.Properties.Appearance.Options.UseFont = true;
            this._jobTitle.Properties.MaxLength = 1022;
            this._jobTitle.StyleController = this.InfoEditLayout;
            this._jobTitle.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _company
            // 
            resources.ApplyResources(this._company, "_company");
            this._company.Name = "_company";
            this._company.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._company.Properties.Appearance.Options.UseFont = true;
            this._company.Properties.MaxLength = 1022;
            this._company.StyleController = this.InfoEditLayout;
            this._company.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _notes
            // 
            resources.ApplyResources(this._notes, "_notes");
            this._notes.Name = "_notes";
            this._notes.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._notes.Properties.Appearance.Options.UseFont = true;
            this._notes.Properties.MaxLength = 10000;
            this._notes.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._notes.StyleController = this.InfoEditLayout;
            this._notes.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _anniversary
            // 
            this._anniversary.EditValue = null;
            resources.ApplyResources(this._anniversary, "_anniversary");
            this._anniversary.Name = "_anniversary";
            this._anniversary.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._anniversary.Properties.Appearance.Options.UseFont = true;
            this._anniversary.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_anniversary.Properties.Buttons"))))});
            this._anniversary.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._anniversary.StyleController = this.InfoEditLayout;
            this._anniversary.DateTimeChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _birthday
            // 
            this._birthday.EditValue = null;
            resources.ApplyResources(this._birthday, "_birthday");
            this._birthday.Name = "_birthday";
            this._birthday.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._birthday.Properties.Appearance.Options.UseFont = true;
            this._birthday.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_birthday.Properties.Buttons"))))});
            this._birthday.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this._birthday.StyleController = this.InfoEditLayout;
            this._birthday.DateTimeChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _spouse
            // 
            resources.ApplyResources(this._spouse, "_spouse");
            this._spouse.Name = "_spouse";
            this._spouse.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._spouse.Properties.Appearance.Options.UseFont = true;
            this._spouse.Properties.MaxLength = 1022;
            this._spouse.StyleController = this.InfoEditLayout;
            this._spouse.TextChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // _gender
            // 
            resources.ApplyResources(this._gender, "_gender");
            this._gender.Name = "_gender";
            this._gender.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._gender.Properties.Appearance.Options.UseFont = true;
            this._gender.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_gender.Properties.Buttons"))))});
            this._gender.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this._gender.StyleController = this.InfoEditLayout;
            this._gender.SelectedIndexChanged += new System.EventHandler(this._contactFormChanged);
            // 
            // InfoEditLayoutRoot
            // 
            this.InfoEditLayoutRoot.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoEditLayoutRoot.AppearanceGroup.Options.UseFont = true;
            this.InfoEditLayoutRoot.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoEditLayoutRoot.AppearanceItemCaption.Options.UseFont = true;
            this.InfoEditLayoutRoot.AppearanceTabPage.Header.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoEditLayoutRoot.AppearanceTabPage.Header.Options.UseFont = true;
            this.InfoEditLayoutRoot.AppearanceTabPage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoEditLayoutRoot.AppearanceTabPage.HeaderActive.Options.UseFont = true;
            this.InfoEditLayoutRoot.AppearanceTabPage.HeaderDisabled.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoEditLayoutRoot.AppearanceTabPage.HeaderDisabled.Options.UseFont = true;
            this.InfoEditLayoutRoot.AppearanceTabPage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoEditLayoutRoot.AppearanceTabPage.HeaderHotTracked.Options.UseFont = true;
            this.InfoEditLayoutRoot.AppearanceTabPage.PageClient.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.InfoEditLayoutRoot.AppearanceTabPage.PageClient.Options.UseFont = true;
            resources.ApplyResources(this.InfoEditLayoutRoot, "InfoEditLayoutRoot");
            this.InfoEditLayoutRoot.GroupBordersVisible = false;
            this.InfoEditLayoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem2,
            this._cancelBtnLayout,
            this._okBtnLayout,
            this._tabGroup,
            this.emptySpaceItem37});
            this.InfoEditLayoutRoot.Location = new System.Drawing.Point(0, 0);
            this.InfoEditLayoutRoot.Name = "Root";
            this.InfoEditLayoutRoot.Size = new System.Drawing.Size(729, 454);
            this.InfoEditLayoutRoot.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 418);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(537, 36);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _cancelBtnLayout
            // 
            this._cancelBtnLayout.Control = this._cancelBtn;
            resources.ApplyResources(this._cancelBtnLayout, "_cancelBtnLayout");
            this._cancelBtnLayout.Location = new System.Drawing.Point(628, 418);
            this._cancelBtnLayout.Name = "_cancelBtnLayout";
            this._cancelBtnLayout.Size = new System.Drawing.Size(91, 36);
            this._cancelBtnLayout.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this._cancelBtnLayout.TextSize = new System.Drawing.Size(0, 0);
            this._cancelBtnLayout.TextToControlDistance = 0;
            this._cancelBtnLayout.TextVisible = false;
            // 
            // _okBtnLayout
            // 
            this._okBtnLayout.Control = this._okBtn;
            resources.ApplyResources(this._okBtnLayout, "_okBtnLayout");
            this._okBtnLayout.Location = new System.Drawing.Point(537, 418);
            this._okBtnLayout.Name = "_okBtnLayout";
            this._okBtnLayout.Size = new System.Drawing.Size(91, 36);
            this._okBtnLayout.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 5, 5);
            this._okBtnLayout.TextSize = new System.Drawing.Size(0, 0);
            this._okBtnLayout.TextToControlDistance = 0;
            this._okBtnLayout.TextVisible = false;
            // 
            // _tabGroup
            // 
            this._tabGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this._tabGroup.AppearanceItemCaption.Options.UseForeColor = true;
            resources.ApplyResources(this._tabGroup, "_tabGroup");
            this._tabGroup.Location = new System.Drawing.Point(0, 0);
            this._tabGroup.Name = "_tabGroup";
            this._tabGroup.SelectedTabPage = this._generalTab;
            this._tabGroup.SelectedTabPageIndex = 0;
            this._tabGroup.Size = new System.Drawing.Size(729, 418);
            this._tabGroup.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._generalTab,
            this._detailsTab,
            this._addressTab});
            // 
            // _generalTab
            // 
            resources.ApplyResources(this._generalTab, "_generalTab");
            this._generalTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._IdInfoGroup,
            this._emailInfoGroup,
            this._phoneInfoGroup,
            this.emptySpaceItem9,
            this.emptySpaceItem10});
            this._generalTab.Location = new System.Drawing.Point(0, 0);
            this._generalTab.Name = "_generalTab";
            this._generalTab.Size = new System.Drawing.Size(705, 370);
            // 
            // _IdInfoGroup
            // 
            this._IdInfoGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
            this._IdInfoGroup.AppearanceItemCaption.Options.UseForeColor = true;
            this._IdInfoGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this._IdInfoGroup.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this._IdInfoGroup, "_IdInfoGroup");
            this._IdInfoGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._firstNameLayout,
            this._nicknameLayout,
            this._middleNameLayout,
            this._titleLayout,
            this._lastNameLayout,
            this.emptySpaceItem3,
            this._photoLayout,
            this.emptySpaceItem4,
            this.emptySpaceItem7,
            this.emptySpaceItem26,
            this.emptySpaceItem8,
            this.emptySpaceItem28});
            this._IdInfoGroup.Location = new System.Drawing.Point(0, 0);
            this._IdInfoGroup.Name = "_IdInfoGroup";
            this._IdInfoGroup.Size = new System.Drawing.Size(705, 135);
            this._IdInfoGroup.TextVisible = false;
            // 
            // _firstNameLayout
            // 
            this._firstNameLayout.Control = this._firstName;
            resources.ApplyResources(this._firstNameLayout, "_firstNameLayout");
            this._firstNameLayout.Location = new System.Drawing.Point(0, 0);
            this._firstNameLayout.Name = "_firstNameLayout";
            this._firstNameLayout.Size = new System.Drawing.Size(321, 26);
            this._firstNameLayout.TextSize = new System.Drawing.Size(75, 15);
            // 
            // _nicknameLayout
            // 
            this._nicknameLayout.Control = this._nickname;
            resources.ApplyResources(this._nicknameLayout, "_nicknameLayout");
            this._nicknameLayout.Location = new System.Drawing.Point(331, 0);
            this._nicknameLayout.Name = "_nicknameLayout";
            this._nicknameLayout.Size = new System.Drawing.Size(235, 26);
            this._nicknameLayout.TextSize = new System.Drawing.Size(75, 15);
            // 
            // _middleNameLayout
            // 
            this._middleNameLayout.Control = this._middleName;
            resources.ApplyResources(this._middleNameLayout, "_middleNameLayout");
            this._middleNameLayout.Location = new System.Drawing.Point(0, 36);
            this._middleNameLayout.Name = "_middleNameLayout";
            this._middleNameLayout.Size = new System.Drawing.Size(321, 26);
            this._middleNameLayout.TextSize = new System.Drawing.Size(75, 15);
            // 
            // _titleLayout
            // 
            this._titleLayout.Control = this._title;
            resources.ApplyResources(this._titleLayout, "_titleLayout");
            this._titleLayout.Location = new System.Drawing.Point(331, 36);
            this._titleLayout.Name = "_titleLayout";
            this._titleLayout.Size = new System.Drawing.Size(235, 26);
            this._titleLayout.TextSize = new System.Drawing.Size(75, 15);
            // 
            // _lastNameLayout
            // 
            this._lastNameLayout.Control = this._lastName;
            resources.ApplyResources(this._lastNameLayout, "_lastNameLayout");
            this._lastNameLayout.Location = new System.Drawing.Point(0, 73);
            this._lastNameLayout.Name = "_lastNameLayout";
            this._lastNameLayout.Size = new System.Drawing.Size(321, 26);
            this._lastNameLayout.TextSize = new System.Drawing.Size(75, 15);
            // 
            // emptySpaceItem3
            // 
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(331, 62);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(235, 49);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _photoLayout
            // 
            this._photoLayout.Control = this._photo;
            resources.ApplyResources(this._photoLayout, "_photoLayout");
            this._photoLayout.Location = new System.Drawing.Point(566, 0);
            this._photoLayout.Name = "_photoLayout";
            this._photoLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 2, 8);
            this._photoLayout.Size = new System.Drawing.Size(115, 111);
            this._photoLayout.TextSize = new System.Drawing.Size(0, 0);
            this._photoLayout.TextToControlDistance = 0;
            this._photoLayout.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(321, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            resources.ApplyResources(this.emptySpaceItem7, "emptySpaceItem7");
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 62);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(321, 11);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem26
            // 
            resources.ApplyResources(this.emptySpaceItem26, "emptySpaceItem26");
            this.emptySpaceItem26.Location = new System.Drawing.Point(331, 26);
            this.emptySpaceItem26.Name = "emptySpaceItem26";
            this.emptySpaceItem26.Size = new System.Drawing.Size(235, 10);
            this.emptySpaceItem26.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem8
            // 
            resources.ApplyResources(this.emptySpaceItem8, "emptySpaceItem8");
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 99);
            this.emptySpaceItem8.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem8.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(321, 12);
            this.emptySpaceItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem28
            // 
            resources.ApplyResources(this.emptySpaceItem28, "emptySpaceItem28");
            this.emptySpaceItem28.Location = new System.Drawing.Point(321, 0);
            this.emptySpaceItem28.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem28.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem28.Name = "emptySpaceItem28";
            this.emptySpaceItem28.Size = new System.Drawing.Size(10, 111);
            this.emptySpaceItem28.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem28.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _emailInfoGroup
            // 
            this._emailInfoGroup.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this._emailInfoGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this._emailInfoGroup.AppearanceGroup.Options.UseFont = true;
            this._emailInfoGroup.AppearanceGroup.Options.UseForeColor = true;
            this._emailInfoGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this._emailInfoGroup.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this._emailInfoGroup, "_emailInfoGroup");
            this._emailInfoGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._homeEmailLayout,
            this._wrkEmailLayout,
            this.emptySpaceItem13,
            this.emptySpaceItem27});
            this._emailInfoGroup.Location = new System.Drawing.Point(0, 145);
            this._emailInfoGroup.Name = "_emailInfoGroup";
            this._emailInfoGroup.Size = new System.Drawing.Size(705, 89);
            // 
            // _homeEmailLayout
            // 
            this._homeEmailLayout.Control = this._homeEmail;
            resources.ApplyResources(this._homeEmailLayout, "_homeEmailLayout");
            this._homeEmailLayout.Location = new System.Drawing.Point(0, 0);
            this._homeEmailLayout.Name = "_homeEmailLayout";
            this._homeEmailLayout.Size = new System.Drawing.Size(328, 26);
            this._homeEmailLayout.TextSize = new System.Drawing.Size(36, 15);
            // 
            // _wrkEmailLayout
            // 
            this._wrkEmailLayout.Control = this._wrkEmail;
            resources.ApplyResources(this._wrkEmailLayout, "_wrkEmailLayout");
            this._wrkEmailLayout.Location = new System.Drawing.Point(338, 0);
            this._wrkEmailLayout.Name = "_wrkEmailLayout";
            this._wrkEmailLayout.Size = new System.Drawing.Size(343, 26);
            this._wrkEmailLayout.TextSize = new System.Drawing.Size(36, 15);
            // 
            // emptySpaceItem13
            // 
            resources.ApplyResources(this.emptySpaceItem13, "emptySpaceItem13");
            this.emptySpaceItem13.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem13.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem13.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(681, 13);
            this.emptySpaceItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem27
            // 
            resources.ApplyResources(this.emptySpaceItem27, "emptySpaceItem27");
            this.emptySpaceItem27.Location = new System.Drawing.Point(328, 0);
            this.emptySpaceItem27.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem27.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem27.Name = "emptySpaceItem27";
            this.emptySpaceItem27.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem27.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _phoneInfoGroup
            // 
            this._phoneInfoGroup.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this._phoneInfoGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this._phoneInfoGroup.AppearanceGroup.Options.UseFont = true;
            this._phoneInfoGroup.AppearanceGroup.Options.UseForeColor = true;
            this._phoneInfoGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this._phoneInfoGroup.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this._phoneInfoGroup, "_phoneInfoGroup");
            this._phoneInfoGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._homePhoneLayout,
            this._mobilePhoneLayout,
            this._workPhoneLayout,
            this._faxPhoneLayout,
            this.emptySpaceItem1,
            this.emptySpaceItem18,
            this.emptySpaceItem29,
            this.emptySpaceItem30});
            this._phoneInfoGroup.Location = new System.Drawing.Point(0, 244);
            this._phoneInfoGroup.Name = "_phoneInfoGroup";
            this._phoneInfoGroup.Size = new System.Drawing.Size(705, 126);
            // 
            // _homePhoneLayout
            // 
            this._homePhoneLayout.Control = this._homePhone;
            resources.ApplyResources(this._homePhoneLayout, "_homePhoneLayout");
            this._homePhoneLayout.Location = new System.Drawing.Point(0, 0);
            this._homePhoneLayout.Name = "_homePhoneLayout";
            this._homePhoneLayout.Size = new System.Drawing.Size(328, 26);
            this._homePhoneLayout.TextSize = new System.Drawing.Size(40, 15);
            // 
            // _mobilePhoneLayout
            // 
            this._mobilePhoneLayout.Control = this._mobilePhone;
            resources.ApplyResources(this._mobilePhoneLayout, "_mobilePhoneLayout");
            this._mobilePhoneLayout.Location = new System.Drawing.Point(338, 0);
            this._mobilePhoneLayout.Name = "_mobilePhoneLayout";
            this._mobilePhoneLayout.Size = new System.Drawing.Size(343, 26);
            this._mobilePhoneLayout.TextSize = new System.Drawing.Size(40, 15);
            // 
            // _workPhoneLayout
            // 
            this._workPhoneLayout.Control = this._workPhone;
            resources.ApplyResources(this._workPhoneLayout, "_workPhoneLayout");
            this._workPhoneLayout.Location = new System.Drawing.Point(0, 39);
            this._workPhoneLayout.Name = "_workPhoneLayout";
            this._workPhoneLayout.Size = new System.Drawing.Size(328, 26);
            this._workPhoneLayout.TextSize = new System.Drawing.Size(40, 15);
            // 
            // _faxPhoneLayout
            // 
            this._faxPhoneLayout.Control = this._faxPhone;
            resources.ApplyResources(this._faxPhoneLayout, "_faxPhoneLayout");
            this._faxPhoneLayout.Location = new System.Drawing.Point(338, 39);
            this._faxPhoneLayout.Name = "_faxPhoneLayout";
            this._faxPhoneLayout.Size = new System.Drawing.Size(343, 26);
            this._faxPhoneLayout.TextSize = new System.Drawing.Size(40, 15);
            // 
            // emptySpaceItem1
            // 
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 65);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(681, 11);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem18
            // 
            resources.ApplyResources(this.emptySpaceItem18, "emptySpaceItem18");
            this.emptySpaceItem18.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem18.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem18.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem18.Name = "emptySpaceItem18";
            this.emptySpaceItem18.Size = new System.Drawing.Size(328, 13);
            this.emptySpaceItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem18.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem29
            // 
            resources.ApplyResources(this.emptySpaceItem29, "emptySpaceItem29");
            this.emptySpaceItem29.Location = new System.Drawing.Point(338, 26);
            this.emptySpaceItem29.Name = "emptySpaceItem29";
            this.emptySpaceItem29.Size = new System.Drawing.Size(343, 13);
            this.emptySpaceItem29.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem30
            // 
            resources.ApplyResources(this.emptySpaceItem30, "emptySpaceItem30");
            this.emptySpaceItem30.Location = new System.Drawing.Point(328, 0);
            this.emptySpaceItem30.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem30.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem30.Name = "emptySpaceItem30";
            this.emptySpaceItem30.Size = new System.Drawing.Size(10, 65);
            this.emptySpaceItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem30.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem9
            // 
            resources.ApplyResources(this.emptySpaceItem9, "emptySpaceItem9");
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 135);
            this.emptySpaceItem9.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem9.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(705, 10);
            this.emptySpaceItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem10
            // 
            resources.ApplyResources(this.emptySpaceItem10, "emptySpaceItem10");
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 234);
            this.emptySpaceItem10.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem10.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(705, 10);
            this.emptySpaceItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _detailsTab
            // 
            resources.ApplyResources(this._detailsTab, "_detailsTab");
            this._detailsTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup2});
            this._detailsTab.Location = new System.Drawing.Point(0, 0);
            this._detailsTab.Name = "_detailsTab";
            this._detailsTab.Size = new System.Drawing.Size(705, 370);
            // 
            // tabbedControlGroup2
            // 
            this.tabbedControlGroup2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.tabbedControlGroup2.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.tabbedControlGroup2, "tabbedControlGroup2");
            this.tabbedControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup2.Name = "tabbedControlGroup2";
            this.tabbedControlGroup2.SelectedTabPage = this._personalDetailsGroup;
            this.tabbedControlGroup2.SelectedTabPageIndex = 0;
            this.tabbedControlGroup2.Size = new System.Drawing.Size(705, 370);
            this.tabbedControlGroup2.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._personalDetailsGroup,
            this._workDetailsGroup});
            // 
            // _personalDetailsGroup
            // 
            this._personalDetailsGroup.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this._personalDetailsGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this._personalDetailsGroup.AppearanceGroup.Options.UseFont = true;
            this._personalDetailsGroup.AppearanceGroup.Options.UseForeColor = true;
            resources.ApplyResources(this._personalDetailsGroup, "_personalDetailsGroup");
            this._personalDetailsGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._genderLayout,
            this._spouseLayout,
            this._birthdayLayout,
            this._anniversaryLayout,
            this._notesLayout,
            this.emptySpaceItem16,
            this.emptySpaceItem17,
            this.emptySpaceItem31,
            this.emptySpaceItem32});
            this._personalDetailsGroup.Location = new System.Drawing.Point(0, 0);
            this._personalDetailsGroup.Name = "_personalDetailsGroup";
            this._personalDetailsGroup.Size = new System.Drawing.Size(681, 322);
            // 
            // _genderLayout
            // 
            this._genderLayout.Control = this._gender;
            resources.ApplyResources(this._genderLayout, "_genderLayout");
            this._genderLayout.Location = new System.Drawing.Point(0, 0);
            this._genderLayout.Name = "_genderLayout";
            this._genderLayout.Size = new System.Drawing.Size(342, 26);
            this._genderLayout.TextSize = new System.Drawing.Size(65, 15);
            // 
            // _spouseLayout
            // 
            this._spouseLayout.Control = this._spouse;
            resources.ApplyResources(this._spouseLayout, "_spouseLayout");
            this._spouseLayout.Location = new System.Drawing.Point(352, 0);
            this._spouseLayout.Name = "_spouseLayout";
            this._spouseLayout.Size = new System.Drawing.Size(329, 26);
            this._spouseLayout.TextSize = new System.Drawing.Size(65, 15);
            // 
            // _birthdayLayout
            // 
            this._birthdayLayout.Control = this._birthday;
            resources.ApplyResources(this._birthdayLayout, "_birthdayLayout");
            this._birthdayLayout.Location = new System.Drawing.Point(0, 39);
            this._birthdayLayout.Name = "_birthdayLayout";
            this._birthdayLayout.Size = new System.Drawing.Size(342, 26);
            this._birthdayLayout.TextSize = new System.Drawing.Size(65, 15);
            // 
            // _anniversaryLayout
            // 
            this._anniversaryLayout.Control = this._anniversary;
            resources.ApplyResources(this._anniversaryLayout, "_anniversaryLayout");
            this._anniversaryLayout.Location = new System.Drawing.Point(352, 39);
            this._anniversaryLayout.Name = "_anniversaryLayout";
            this._anniversaryLayout.Size = new System.Drawing.Size(329, 26);
            this._anniversaryLayout.TextSize = new System.Drawing.Size(65, 15);
            // 
            // _notesLayout
            // 
            this._notesLayout.Control = this._notes;
            resources.ApplyResources(this._notesLayout, "_notesLayout");
            this._notesLayout.Location = new System.Drawing.Point(0, 75);
            this._notesLayout.Name = "_notesLayout";
            this._notesLayout.Size = new System.Drawing.Size(681, 247);
            this._notesLayout.TextLocation = DevExpress.Utils.Locations.Top;
            this._notesLayout.TextSize = new System.Drawing.Size(65, 15);
            // 
            // emptySpaceItem16
            // 
            resources.ApplyResources(this.emptySpaceItem16, "emptySpaceItem16");
            this.emptySpaceItem16.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem16.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem16.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem16.Name = "emptySpaceItem16";
            this.emptySpaceItem16.Size = new System.Drawing.Size(342, 13);
            this.emptySpaceItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem16.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem17
            // 
            resources.ApplyResources(this.emptySpaceItem17, "emptySpaceItem17");
            this.emptySpaceItem17.Location = new System.Drawing.Point(0, 65);
            this.emptySpaceItem17.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem17.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem17.Name = "emptySpaceItem17";
            this.emptySpaceItem17.Size = new System.Drawing.Size(681, 10);
            this.emptySpaceItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem17.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem31
            // 
            resources.ApplyResources(this.emptySpaceItem31, "emptySpaceItem31");
            this.emptySpaceItem31.Location = new System.Drawing.Point(352, 26);
            this.emptySpaceItem31.Name = "emptySpaceItem31";
            this.emptySpaceItem31.Size = new System.Drawing.Size(329, 13);
            this.emptySpaceItem31.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem32
            // 
            resources.ApplyResources(this.emptySpaceItem32, "emptySpaceItem32");
            this.emptySpaceItem32.Location = new System.Drawing.Point(342, 0);
            this.emptySpaceItem32.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem32.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem32.Name = "emptySpaceItem32";
            this.emptySpaceItem32.Size = new System.Drawing.Size(10, 65);
            this.emptySpaceItem32.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem32.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _workDetailsGroup
            // 
            this._workDetailsGroup.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this._workDetailsGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this._workDetailsGroup.AppearanceGroup.Options.UseFont = true;
            this._workDetailsGroup.AppearanceGroup.Options.UseForeColor = true;
            this._workDetailsGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this._workDetailsGroup.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this._workDetailsGroup, "_workDetailsGroup");
            this._workDetailsGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._companyLayout,
            this._jobTitleLayout,
            this._officeLayout,
            this._departmentLayout,
            this.emptySpaceItem11,
            this.emptySpaceItem14,
            this.emptySpaceItem33,
            this.emptySpaceItem34});
            this._workDetailsGroup.Location = new System.Drawing.Point(0, 0);
            this._workDetailsGroup.Name = "_workDetailsGroup";
            this._workDetailsGroup.Size = new System.Drawing.Size(681, 322);
            // 
            // _companyLayout
            // 
            this._companyLayout.Control = this._company;
            resources.ApplyResources(this._companyLayout, "_companyLayout");
            this._companyLayout.Location = new System.Drawing.Point(0, 0);
            this._companyLayout.Name = "_companyLayout";
            this._companyLayout.Size = new System.Drawing.Size(342, 26);
            this._companyLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _jobTitleLayout
            // 
            this._jobTitleLayout.Control = this._jobTitle;
            resources.ApplyResources(this._jobTitleLayout, "_jobTitleLayout");
            this._jobTitleLayout.Location = new System.Drawing.Point(0, 38);
            this._jobTitleLayout.Name = "_jobTitleLayout";
            this._jobTitleLayout.Size = new System.Drawing.Size(342, 26);
            this._jobTitleLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _officeLayout
            // 
            this._officeLayout.Control = this._office;
            resources.ApplyResources(this._officeLayout, "_officeLayout");
            this._officeLayout.Location = new System.Drawing.Point(352, 38);
            this._officeLayout.Name = "_officeLayout";
            this._officeLayout.Size = new System.Drawing.Size(329, 26);
            this._officeLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _departmentLayout
            // 
            this._departmentLayout.Control = this._department;
            resources.ApplyResources(this._departmentLayout, "_departmentLayout");
            this._departmentLayout.Location = new System.Drawing.Point(352, 0);
            this._departmentLayout.Name = "_departmentLayout";
            this._departmentLayout.Size = new System.Drawing.Size(329, 26);
            this._departmentLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // emptySpaceItem11
            // 
            resources.ApplyResources(this.emptySpaceItem11, "emptySpaceItem11");
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 64);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(681, 258);
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem14
            // 
            resources.ApplyResources(this.emptySpaceItem14, "emptySpaceItem14");
            this.emptySpaceItem14.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem14.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem14.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(342, 12);
            this.emptySpaceItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem33
            // 
            resources.ApplyResources(this.emptySpaceItem33, "emptySpaceItem33");
            this.emptySpaceItem33.Location = new System.Drawing.Point(352, 26);
            this.emptySpaceItem33.Name = "emptySpaceItem33";
            this.emptySpaceItem33.Size = new System.Drawing.Size(329, 12);
            this.emptySpaceItem33.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem34
            // 
            resources.ApplyResources(this.emptySpaceItem34, "emptySpaceItem34");
            this.emptySpaceItem34.Location = new System.Drawing.Point(342, 0);
            this.emptySpaceItem34.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem34.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem34.Name = "emptySpaceItem34";
            this.emptySpaceItem34.Size = new System.Drawing.Size(10, 64);
            this.emptySpaceItem34.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem34.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _addressTab
            // 
            this._addressTab.AppearanceItemCaption.Options.UseTextOptions = true;
            this._addressTab.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this._addressTab, "_addressTab");
            this._addressTab.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this._addressTab.Location = new System.Drawing.Point(0, 0);
            this._addressTab.Name = "_addressTab";
            this._addressTab.Size = new System.Drawing.Size(705, 370);
            // 
            // tabbedControlGroup1
            // 
            resources.ApplyResources(this.tabbedControlGroup1, "tabbedControlGroup1");
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this._homeAddressGroup;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(705, 370);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._homeAddressGroup,
            this._workAddressGroup});
            // 
            // _homeAddressGroup
            // 
            this._homeAddressGroup.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this._homeAddressGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this._homeAddressGroup.AppearanceGroup.Options.UseFont = true;
            this._homeAddressGroup.AppearanceGroup.Options.UseForeColor = true;
            resources.ApplyResources(this._homeAddressGroup, "_homeAddressGroup");
            this._homeAddressGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._homeAddrStreetLayout,
            this._homeAddrCityLayout,
            this._homeAddrZipCodeLayout,
            this._homeAddrStateLayout,
            this._homeAddrCountryLayout,
            this._homeAddrUrlLayout,
            this.emptySpaceItem19,
            this.emptySpaceItem20,
            this.emptySpaceItem21,
            this.emptySpaceItem25,
            this.emptySpaceItem5,
            this.emptySpaceItem35});
            this._homeAddressGroup.Location = new System.Drawing.Point(0, 0);
            this._homeAddressGroup.Name = "_homeAddressGroup";
            this._homeAddressGroup.Size = new System.Drawing.Size(681, 322);
            // 
            // _homeAddrStreetLayout
            // 
            this._homeAddrStreetLayout.AppearanceItemCaption.Options.UseTextOptions = true;
            this._homeAddrStreetLayout.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._homeAddrStreetLayout.Control = this._homeAddrStreet;
            resources.ApplyResources(this._homeAddrStreetLayout, "_homeAddrStreetLayout");
            this._homeAddrStreetLayout.Location = new System.Drawing.Point(0, 0);
            this._homeAddrStreetLayout.Name = "_homeAddrStreetLayout";
            this._homeAddrStreetLayout.Size = new System.Drawing.Size(293, 140);
            this._homeAddrStreetLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _homeAddrCityLayout
            // 
            this._homeAddrCityLayout.Control = this._homeAddrCity;
            resources.ApplyResources(this._homeAddrCityLayout, "_homeAddrCityLayout");
            this._homeAddrCityLayout.Location = new System.Drawing.Point(303, 0);
            this._homeAddrCityLayout.Name = "_homeAddrCityLayout";
            this._homeAddrCityLayout.Size = new System.Drawing.Size(378, 26);
            this._homeAddrCityLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _homeAddrZipCodeLayout
            // 
            this._homeAddrZipCodeLayout.Control = this._homeAddrZipCode;
            resources.ApplyResources(this._homeAddrZipCodeLayout, "_homeAddrZipCodeLayout");
            this._homeAddrZipCodeLayout.Location = new System.Drawing.Point(303, 37);
            this._homeAddrZipCodeLayout.Name = "_homeAddrZipCodeLayout";
            this._homeAddrZipCodeLayout.Size = new System.Drawing.Size(378, 26);
            this._homeAddrZipCodeLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _homeAddrStateLayout
            // 
            this._homeAddrStateLayout.Control = this._homeAddrState;
            resources.ApplyResources(this._homeAddrStateLayout, "_homeAddrStateLayout");
            this._homeAddrStateLayout.Location = new System.Drawing.Point(303, 74);
            this._homeAddrStateLayout.Name = "_homeAddrStateLayout";
            this._homeAddrStateLayout.Size = new System.Drawing.Size(378, 26);
            this._homeAddrStateLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _homeAddrCountryLayout
            // 
            this._homeAddrCountryLayout.Control = this._homeAddrCountry;
            resources.ApplyResources(this._homeAddrCountryLayout, "_homeAddrCountryLayout");
            this._homeAddrCountryLayout.Location = new System.Drawing.Point(303, 114);
            this._homeAddrCountryLayout.Name = "_homeAddrCountryLayout";
            this._homeAddrCountryLayout.Size = new System.Drawing.Size(378, 26);
            this._homeAddrCountryLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _homeAddrUrlLayout
            // 
            this._homeAddrUrlLayout.Control = this._homeAddrUrl;
            resources.ApplyResources(this._homeAddrUrlLayout, "_homeAddrUrlLayout");
            this._homeAddrUrlLayout.Location = new System.Drawing.Point(0, 150);
            this._homeAddrUrlLayout.Name = "_homeAddrUrlLayout";
            this._homeAddrUrlLayout.Size = new System.Drawing.Size(681, 26);
            this._homeAddrUrlLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // emptySpaceItem19
            // 
            resources.ApplyResources(this.emptySpaceItem19, "emptySpaceItem19");
            this.emptySpaceItem19.Location = new System.Drawing.Point(303, 26);
            this.emptySpaceItem19.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem19.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem19.Name = "emptySpaceItem19";
            this.emptySpaceItem19.Size = new System.Drawing.Size(378, 11);
            this.emptySpaceItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem19.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem20
            // 
            resources.ApplyResources(this.emptySpaceItem20, "emptySpaceItem20");
            this.emptySpaceItem20.Location = new System.Drawing.Point(303, 63);
            this.emptySpaceItem20.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem20.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem20.Name = "emptySpaceItem20";
            this.emptySpaceItem20.Size = new System.Drawing.Size(378, 11);
            this.emptySpaceItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem20.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem21
            // 
            resources.ApplyResources(this.emptySpaceItem21, "emptySpaceItem21");
            this.emptySpaceItem21.Location = new System.Drawing.Point(303, 100);
            this.emptySpaceItem21.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem21.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem21.Name = "emptySpaceItem21";
            this.emptySpaceItem21.Size = new System.Drawing.Size(378, 14);
            this.emptySpaceItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem21.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem25
            // 
            resources.ApplyResources(this.emptySpaceItem25, "emptySpaceItem25");
            this.emptySpaceItem25.Location = new System.Drawing.Point(0, 176);
            this.emptySpaceItem25.Name = "emptySpaceItem25";
            this.emptySpaceItem25.Size = new System.Drawing.Size(681, 146);
            this.emptySpaceItem25.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 140);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(681, 10);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem35
            // 
            resources.ApplyResources(this.emptySpaceItem35, "emptySpaceItem35");
            this.emptySpaceItem35.Location = new System.Drawing.Point(293, 0);
            this.emptySpaceItem35.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem35.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem35.Name = "emptySpaceItem35";
            this.emptySpaceItem35.Size = new System.Drawing.Size(10, 140);
            this.emptySpaceItem35.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem35.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _workAddressGroup
            // 
            this._workAddressGroup.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold);
            this._workAddressGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
            this._workAddressGroup.AppearanceGroup.Options.UseFont = true;
            this._workAddressGroup.AppearanceGroup.Options.UseForeColor = true;
            this._workAddressGroup.AppearanceItemCaption.Options.UseTextOptions = true;
            this._workAddressGroup.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this._workAddressGroup, "_workAddressGroup");
            this._workAddressGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._wrkAddrStreetLayout,
            this._wrkAddrCityLayout,
            this._wrkAddrZipCodeLayout,
            this._wrkAddrStateLayout,
            this._wrkAddrCountryLayout,
            this._wrkAddrUrlLayout,
            this.emptySpaceItem22,
            this.emptySpaceItem23,
            this.emptySpaceItem24,
            this.emptySpaceItem6,
            this.emptySpaceItem12,
            this.emptySpaceItem36});
            this._workAddressGroup.Location = new System.Drawing.Point(0, 0);
            this._workAddressGroup.Name = "_workAddressGroup";
            this._workAddressGroup.Size = new System.Drawing.Size(681, 322);
            // 
            // _wrkAddrStreetLayout
            // 
            this._wrkAddrStreetLayout.AppearanceItemCaption.Options.UseTextOptions = true;
            this._wrkAddrStreetLayout.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._wrkAddrStreetLayout.Control = this._wrkAddrStreet;
            resources.ApplyResources(this._wrkAddrStreetLayout, "_wrkAddrStreetLayout");
            this._wrkAddrStreetLayout.Location = new System.Drawing.Point(0, 0);
            this._wrkAddrStreetLayout.Name = "_wrkAddrStreetLayout";
            this._wrkAddrStreetLayout.Size = new System.Drawing.Size(294, 140);
            this._wrkAddrStreetLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _wrkAddrCityLayout
            // 
            this._wrkAddrCityLayout.Control = this._wrkAddrCity;
            resources.ApplyResources(this._wrkAddrCityLayout, "_wrkAddrCityLayout");
            this._wrkAddrCityLayout.Location = new System.Drawing.Point(304, 0);
            this._wrkAddrCityLayout.Name = "_wrkAddrCityLayout";
            this._wrkAddrCityLayout.Size = new System.Drawing.Size(377, 26);
            this._wrkAddrCityLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _wrkAddrZipCodeLayout
            // 
            this._wrkAddrZipCodeLayout.Control = this._wrkAddrZipCode;
            resources.ApplyResources(this._wrkAddrZipCodeLayout, "_wrkAddrZipCodeLayout");
            this._wrkAddrZipCodeLayout.Location = new System.Drawing.Point(304, 37);
            this._wrkAddrZipCodeLayout.Name = "_wrkAddrZipCodeLayout";
            this._wrkAddrZipCodeLayout.Size = new System.Drawing.Size(377, 26);
            this._wrkAddrZipCodeLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _wrkAddrStateLayout
            // 
            this._wrkAddrStateLayout.Control = this._wrkAddrState;
            resources.ApplyResources(this._wrkAddrStateLayout, "_wrkAddrStateLayout");
            this._wrkAddrStateLayout.Location = new System.Drawing.Point(304, 74);
            this._wrkAddrStateLayout.Name = "_wrkAddrStateLayout";
            this._wrkAddrStateLayout.Size = new System.Drawing.Size(377, 26);
            this._wrkAddrStateLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _wrkAddrCountryLayout
            // 
            this._wrkAddrCountryLayout.Control = this._wrkAddrCountry;
            resources.ApplyResources(this._wrkAddrCountryLayout, "_wrkAddrCountryLayout");
            this._wrkAddrCountryLayout.Location = new System.Drawing.Point(304, 114);
            this._wrkAddrCountryLayout.Name = "_wrkAddrCountryLayout";
            this._wrkAddrCountryLayout.Size = new System.Drawing.Size(377, 26);
            this._wrkAddrCountryLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // _wrkAddrUrlLayout
            // 
            this._wrkAddrUrlLayout.AppearanceItemCaption.Options.UseTextOptions = true;
            this._wrkAddrUrlLayout.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._wrkAddrUrlLayout.Control = this._wrkAddrUrl;
            resources.ApplyResources(this._wrkAddrUrlLayout, "_wrkAddrUrlLayout");
            this._wrkAddrUrlLayout.Location = new System.Drawing.Point(0, 150);
            this._wrkAddrUrlLayout.Name = "_wrkAddrUrlLayout";
            this._wrkAddrUrlLayout.Size = new System.Drawing.Size(681, 26);
            this._wrkAddrUrlLayout.TextSize = new System.Drawing.Size(66, 15);
            // 
            // emptySpaceItem22
            // 
            resources.ApplyResources(this.emptySpaceItem22, "emptySpaceItem22");
            this.emptySpaceItem22.Location = new System.Drawing.Point(304, 26);
            this.emptySpaceItem22.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem22.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem22.Name = "emptySpaceItem22";
            this.emptySpaceItem22.Size = new System.Drawing.Size(377, 11);
            this.emptySpaceItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem22.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem23
            // 
            resources.ApplyResources(this.emptySpaceItem23, "emptySpaceItem23");
            this.emptySpaceItem23.Location = new System.Drawing.Point(304, 63);
            this.emptySpaceItem23.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem23.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem23.Name = "emptySpaceItem23";
            this.emptySpaceItem23.Size = new System.Drawing.Size(377, 11);
            this.emptySpaceItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem23.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem24
            // 
            resources.ApplyResources(this.emptySpaceItem24, "emptySpaceItem24");
            this.emptySpaceItem24.Location = new System.Drawing.Point(304, 100);
            this.emptySpaceItem24.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem24.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem24.Name = "emptySpaceItem24";
            this.emptySpaceItem24.Size = new System.Drawing.Size(377, 14);
            this.emptySpaceItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem24.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            resources.ApplyResources(this.emptySpaceItem6, "emptySpaceItem6");
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 140);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(0, 20);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(681, 10);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem12
            // 
            resources.ApplyResources(this.emptySpaceItem12, "emptySpaceItem12");
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 176);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(681, 146);
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem36
            // 
            resources.ApplyResources(this.emptySpaceItem36, "emptySpaceItem36");
            this.emptySpaceItem36.Location = new System.Drawing.Point(294, 0);
            this.emptySpaceItem36.MaxSize = new System.Drawing.Size(20, 0);
            this.emptySpaceItem36.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem36.Name = "emptySpaceItem36";
            this.emptySpaceItem36.Size = new System.Drawing.Size(10, 140);
            this.emptySpaceItem36.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem36.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem37
            // 
            resources.ApplyResources(this.emptySpaceItem37, "emptySpaceItem37");
            this.emptySpaceItem37.Location = new System.Drawing.Point(719, 418);
            this.emptySpaceItem37.Name = "emptySpaceItem37";
            this.emptySpaceItem37.Size = new System.Drawing.Size(10, 36);
            this.emptySpaceItem37.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem15
            // 
            resources.ApplyResources(this.emptySpaceItem15, "emptySpaceItem15");
            this.emptySpaceItem15.Location = new System.Drawing.Point(719, 418);
            this.emptySpaceItem15.Name = "emptySpaceItem15";
            this.emptySpaceItem15.Size = new System.Drawing.Size(10, 36);
            this.emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            // 
            // InfoEdit
            // 
            this.AcceptButton = this._okBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._cancelBtn;
            this.Controls.Add(this.InfoEditLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoEdit";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.InfoEdit_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WindowsContactForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this._faxPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoEditLayout)).EndInit();
            this.InfoEditLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._workPhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mobilePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homePhone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._photo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._firstName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._middleName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nickname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrZipCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrStreet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._department.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._office.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTitle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._company.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._anniversary.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._anniversary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._birthday.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._birthday.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spouse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gender.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InfoEditLayoutRoot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cancelBtnLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okBtnLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._tabGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._generalTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._IdInfoGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._firstNameLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nicknameLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._middleNameLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lastNameLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._photoLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._emailInfoGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeEmailLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkEmailLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneInfoGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homePhoneLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mobilePhoneLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._workPhoneLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._faxPhoneLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._detailsTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._personalDetailsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._genderLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._spouseLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._birthdayLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._anniversaryLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._workDetailsGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._companyLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jobTitleLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._officeLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._departmentLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._addressTab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddressGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrStreetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCityLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrZipCodeLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrStateLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrCountryLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._homeAddrUrlLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._workAddressGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrStreetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCityLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrZipCodeLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrStateLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrCountryLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wrkAddrUrlLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem15)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton _okBtn;
        private DevExpress.XtraEditors.SimpleButton _cancelBtn;
        private DevExpress.XtraEditors.TextEdit _lastName;
        private DevExpress.XtraEditors.TextEdit _middleName;
        private DevExpress.XtraEditors.TextEdit _firstName;
        private DevExpress.XtraEditors.TextEdit _nickname;
        private DevExpress.XtraEditors.ComboBoxEdit _title;
        private DevExpress.XtraEditors.PictureEdit _photo;
        private DevExpress.XtraEditors.TextEdit _homeEmail;
        private DevExpress.XtraEditors.TextEdit _wrkEmail;
        private DevExpress.XtraEditors.TextEdit _faxPhone;
        private DevExpress.XtraEditors.TextEdit _mobilePhone;
        private DevExpress.XtraEditors.TextEdit _workPhone;
        private DevExpress.XtraEditors.TextEdit _homePhone;
        private DevExpress.XtraEditors.TextEdit _office;
        private DevExpress.XtraEditors.TextEdit _department;
        private DevExpress.XtraEditors.TextEdit _jobTitle;
        private DevExpress.XtraEditors.TextEdit _company;
        private DevExpress.XtraEditors.TextEdit _spouse;
        private DevExpress.XtraEditors.ComboBoxEdit _gender;
        private DevExpress.XtraEditors.DateEdit _anniversary;
        private DevExpress.XtraEditors.DateEdit _birthday;
        private DevExpress.XtraEditors.MemoEdit _notes;
        private DevExpress.XtraEditors.MemoEdit _homeAddrStreet;
        private DevExpress.XtraEditors.TextEdit _homeAddrCity;
        private DevExpress.XtraEditors.TextEdit _homeAddrZipCode;
        private DevExpress.XtraEditors.TextEdit _homeAddrState;
        private DevExpress.XtraEditors.TextEdit _homeAddrCountry;
        private DevExpress.XtraEditors.TextEdit _homeAddrUrl;
        private DevExpress.XtraEditors.MemoEdit _wrkAddrStreet;
        private DevExpress.XtraEditors.TextEdit _wrkAddrCity;
        private DevExpress.XtraEditors.TextEdit _wrkAddrZipCode;
        private DevExpress.XtraEditors.TextEdit _wrkAddrState;
        private DevExpress.XtraEditors.TextEdit _wrkAddrCountry;
        private DevExpress.XtraEditors.TextEdit _wrkAddrUrl;
        private DevExpress.XtraLayout.LayoutControl InfoEditLayout;
        private DevExpress.XtraLayout.LayoutControlGroup InfoEditLayoutRoot;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem _cancelBtnLayout;
        private DevExpress.XtraLayout.LayoutControlItem _okBtnLayout;
        private DevExpress.XtraLayout.TabbedControlGroup _tabGroup;
        private DevExpress.XtraLayout.LayoutControlGroup _generalTab;
        private DevExpress.XtraLayout.LayoutControlItem _middleNameLayout;
        private DevExpress.XtraLayout.LayoutControlItem _lastNameLayout;
        private DevExpress.XtraLayout.LayoutControlItem _titleLayout;
        private DevExpress.XtraLayout.LayoutControlItem _photoLayout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlGroup _IdInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem _firstNameLayout;
        private DevExpress.XtraLayout.LayoutControlItem _nicknameLayout;
        private DevExpress.XtraLayout.LayoutControlGroup _emailInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem _homeEmailLayout;
        private DevExpress.XtraLayout.LayoutControlItem _wrkEmailLayout;
        private DevExpress.XtraLayout.LayoutControlGroup _phoneInfoGroup;
        private DevExpress.XtraLayout.LayoutControlItem _homePhoneLayout;
        private DevExpress.XtraLayout.LayoutControlItem _mobilePhoneLayout;
        private DevExpress.XtraLayout.LayoutControlItem _workPhoneLayout;
        private DevExpress.XtraLayout.LayoutControlItem _faxPhoneLayout;
        private DevExpress.XtraLayout.LayoutControlGroup _detailsTab;
        private DevExpress.XtraLayout.LayoutControlGroup _addressTab;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem18;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup _workDetailsGroup;
        private DevExpress.XtraLayout.LayoutControlItem _companyLayout;
        private DevExpress.XtraLayout.LayoutControlItem _jobTitleLayout;
        private DevExpress.XtraLayout.LayoutControlItem _officeLayout;
        private DevExpress.XtraLayout.LayoutControlItem _departmentLayout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem14;
        private DevExpress.XtraLayout.LayoutControlGroup _personalDetailsGroup;
        private DevExpress.XtraLayout.LayoutControlItem _genderLayout;
        private DevExpress.XtraLayout.LayoutControlItem _spouseLayout;
        private DevExpress.XtraLayout.LayoutControlItem _birthdayLayout;
        private DevExpress.XtraLayout.LayoutControlItem _anniversaryLayout;
        private DevExpress.XtraLayout.LayoutControlItem _notesLayout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem17;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup _workAddressGroup;
        private DevExpress.XtraLayout.LayoutControlItem _wrkAddrStreetLayout;
        private DevExpress.XtraLayout.LayoutControlItem _wrkAddrCityLayout;
        private DevExpress.XtraLayout.LayoutControlItem _wrkAddrZipCodeLayout;
        private DevExpress.XtraLayout.LayoutControlItem _wrkAddrStateLayout;
        private DevExpress.XtraLayout.LayoutControlItem _wrkAddrCountryLayout;
        private DevExpress.XtraLayout.LayoutControlItem _wrkAddrUrlLayout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem22;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem23;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem24;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.LayoutControlGroup _homeAddressGroup;
        private DevExpress.XtraLayout.LayoutControlItem _homeAddrStreetLayout;
        private DevExpress.XtraLayout.LayoutControlItem _homeAddrCityLayout;
        private DevExpress.XtraLayout.LayoutControlItem _homeAddrZipCodeLayout;
        private DevExpress.XtraLayout.LayoutControlItem _homeAddrStateLayout;
        private DevExpress.XtraLayout.LayoutControlItem _homeAddrCountryLayout;
        private DevExpress.XtraLayout.LayoutControlItem _homeAddrUrlLayout;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem20;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem21;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem25;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem36;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem35;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem26;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem28;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem27;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem29;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem31;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem32;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem33;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem34;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem37;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem15;
    }
}
