/*
 * Edits one contact in a tabbed dialog and copies it to and from an IContactData. The constructor
 * fills every editor through the public properties while _isLoading is set, so the editors' change
 * events, which all go to _contactFormChanged, do not mark the form as edited during that fill.
 * After loading, each edit sets Changed and rechecks the name and website fields, and OK stays
 * enabled only while both checks pass. The caller reads the result through SaveInfo, which also
 * derives FormattedName, Email and Phone. Closing by any route other than OK asks before
 * discarding valid edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;

using DevExpress.XtraEditors;
using MeldaTra.Interfaces;
using MeldaTra.Interfaces.Contact;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.View.Contact
{
    public partial class InfoEdit : XtraForm, IDataSaver
    {
        /// <summary>
        /// True only inside LoadInfo. While it is set, _contactFormChanged returns at once, so
        /// filling the editors from the data source neither sets Changed nor recolours the labels.
        /// </summary>
        bool _isLoading = false;
        /// <summary>
        /// Separates a real photo from the placeholder image that the editor shows when there is
        /// none, so Photo can return null for the placeholder.
        /// </summary>
        bool _hasPhoto = false;

        string _imageFilter = Interfaces.Strings.ContactImageFileFilter;

        public InfoEdit()
        {
            InitializeComponent();
            this.Icon = ContactRes.ContactIcon;
        }

        /// <summary>
        /// Passing null leaves the editors at their defaults and only fills the combo lists. The
        /// layout's Changed handler is attached after EndUpdate, so later layout changes resize the
        /// form but the bulk fill does not.
        /// </summary>
        public InfoEdit(IContactData dataSource)
            : this()
        {
            InfoEditLayout.BeginUpdate();
            LoadInfo(dataSource);

            InfoEditLayout.EndUpdate();
            InfoEditLayout.Changed += InfoEditLayout_Changed;
        }

        void InfoEditLayout_Changed(object sender, EventArgs e)
        {
            ResizeForm();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ResizeForm();
        }

        /// <summary>
        /// Sizes the client area to the root layout group so the dialog fits its layout exactly,
        /// for example 729 by 454 with the sizes set at design time.
        /// </summary>
        void ResizeForm()
        {
            this.ClientSize = new Size(InfoEditLayoutRoot.Width,
                InfoEditLayoutRoot.Height);
        }


        /// <summary>
        /// Items are added on each call, so this is meant to run once per form. The gender items
        /// must stay in this order because the Gender property turns the selected index straight
        /// into the enum value.
        /// </summary>
        void LoadInfo(IContactData dataSource)
        {
            _isLoading = true;
            _title.Properties.Items.Add(Interfaces.Strings.TitleMr);
            _title.Properties.Items.Add(Interfaces.Strings.TitleMrs);
            _title.Properties.Items.Add(Interfaces.Strings.TitleMs);
            _title.Properties.Items.Add(Interfaces.Strings.TitleMiss);
            _title.Properties.Items.Add(Interfaces.Strings.TitleDr);

            _gender.Properties.Items.Add(Interfaces.Strings.GenderUnspecified);
            _gender.Properties.Items.Add(Interfaces.Strings.GenderMale);
            _gender.Properties.Items.Add(Interfaces.Strings.GenderFemale);

            _title.SelectedIndex = 0;
            _gender.SelectedIndex = 0;

            if (dataSource != null)
            {
                FirstName = dataSource.FirstName;
                MiddleName = dataSource.MiddleName;
                LastName = dataSource.LastName;
                NickName = dataSource.NickName;

                Title = dataSource.Title;
                Photo = dataSource.Photo;

                HomeEmail = dataSource.HomeEmail;
                WorkEmail = dataSource.WorkEmail;
                HomePhone = dataSource.HomePhone;
                WorkPhone = dataSource.WorkPhone;
                MobilePhone = dataSource.MobilePhone;
                FaxPhone = dataSource.FaxPhone;

                Company = dataSource.Company;
                JobTitle = dataSource.JobTitle;
                Department = dataSource.Department;
                Office = dataSource.Office;

                // An unspecified gender is not written, which leaves the selection at index 0 as
                // set above.
                if (dataSource.Gender != Gender.Unspecified)
                {
                    Gender = dataSource.Gender;
                }
                Birthday = dataSource.Birthday;
                Notes = dataSource.Notes;
                Spouse = dataSource.Spouse;
                Anniversary = dataSource.Anniversary;

                HomeStreet = dataSource.HomeStreet;
                HomeCity = dataSource.HomeCity;
                HomeZipCode = dataSource.HomeZipCode;
                HomeState = dataSource.HomeState;
                HomeCountry = dataSource.HomeCountry;
                HomeUrl = dataSource.HomeUrl;


                WorkStreet = dataSource.WorkStreet;
                WorkCity = dataSource.WorkCity;
                WorkZipCode = dataSource.WorkZipCode;
                WorkState = dataSource.WorkState;
                WorkCountry = dataSource.WorkCountry;

                WorkUrl = dataSource.WorkUrl;

            }
            // Only the name rule decides OK at load. The website fields are first checked on the
            // first edit. _isLoading is cleared last so that every later edit counts as a change.
            _okBtn.Enabled = CheckNameContent();
            _isLoading = false;
        }

        /// <summary>
        /// Writes every editor value into dataStore. Email is the home address if it is non-empty,
        /// else the work address, else empty. Phone takes the first non-empty value of mobile,
        /// home, work, fax: with mobile empty, home "555 1234" and work "555 9876", Phone becomes
        /// "555 1234".
        /// </summary>
        public void SaveInfo(IContactData dataStore)
        {
            dataStore.FirstName = FirstName;
            dataStore.MiddleName = MiddleName;
            dataStore.LastName = LastName;

            dataStore.Title = Title;
            dataStore.NickName = NickName;
            dataStore.Photo = Photo;

            // FormattedName is computed from the current name fields at save time, not read from
            // an editor.
            dataStore.FormattedName = FormattedName;

            dataStore.HomeEmail = HomeEmail;
            dataStore.WorkEmail = WorkEmail;
            dataStore.Email = String.IsNullOrEmpty(HomeEmail) ? String.IsNullOrEmpty(WorkEmail) ? String.Empty : WorkEmail : HomeEmail;
            dataStore.HomePhone = HomePhone;
            dataStore.WorkPhone = WorkPhone;
            dataStore.MobilePhone = MobilePhone;
            dataStore.FaxPhone = FaxPhone;
            dataStore.Phone = String.IsNullOrEmpty(MobilePhone) ?
                String.IsNullOrEmpty(HomePhone) ? 
                    String.IsNullOrEmpty(WorkPhone) ?
                        String.IsNullOrEmpty(FaxPhone) ? 
                            String.Empty : FaxPhone : WorkPhone : HomePhone : MobilePhone;

            dataStore.Company = Company;
            dataStore.Department = Department;
            dataStore.Office = Office;
            dataStore.JobTitle = JobTitle;

            // Unspecified is written too, so choosing it clears the gender the store held.
            dataStore.Gender = Gender;


            dataStore.Spouse = Spouse;
            dataStore.Birthday = Birthday;
            dataStore.Anniversary = Anniversary;
            // The store's note list is cleared and refilled in place, and NotesChanged is called
            // only after the last line has been added.
            dataStore.Notes.Clear();
            foreach (string s in Notes)
            {
                dataStore.Notes.Add(s);
            }
            dataStore.NotesChanged();

            dataStore.SetAddress(AddressType.Home, HomeStreet, HomeCity, HomeZipCode, HomeState, HomeCountry, HomeUrl);
            dataStore.SetAddress(AddressType.Work, WorkStreet, WorkCity, WorkZipCode, WorkState, WorkCountry, WorkUrl);
        }

        /// <summary>
        /// Close still goes through WindowsContactForm_FormClosing, so unsaved valid edits can
        /// still stop the close.
        /// </summary>
        private void _contactFormCancelBtn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Lets the close go ahead without a prompt when OK was pressed, when nothing changed, or
        /// when OK is disabled because the data is invalid. Only changed, valid, unsaved data
        /// prompts, and answering No cancels the close.
        /// </summary>
        private void HandleClose(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                return;
            }

            if (!Changed)
            {
                return;
            }

            if (!_okBtn.Enabled)
            {
                return;
            }

            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show(Interfaces.Strings.ContactWarnDiscardChanges,
            Interfaces.Strings.ContactCaptionText, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Only a left click opens the picker.
        /// </summary>
        private void _contactPhoto_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            using (OpenFileDialog dlg = new OpenFileDialog
                {
                    Filter = _imageFilter,
                })
            // Only an existing file is loaded, as a copy, so the file is not kept locked. Setting
            // Photo raises ImageChanged, which marks the form as changed.
            if (dlg.ShowDialog() == DialogResult.OK && File.Exists(dlg.FileName))
            {
                using (Image image = Image.FromFile(dlg.FileName))
                    Photo = new Bitmap(image);
            }
        }

        /// <summary>
        /// Setting DialogResult ends a modal dialog, and HandleClose then returns early without
        /// prompting.
        /// </summary>
        private void _contactFormOKBtn_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Every editor's change event lands here. Edits made during loading are ignored.
        /// </summary>
        private void _contactFormChanged(object sender, EventArgs e)
        {
            if (_isLoading)
            {
                return;
            }
            Changed = true;

            // The URL check runs on its own line so it is always evaluated and its label colours
            // are updated even when the name check fails, which the && below would otherwise skip.
            bool validUrl = CheckUrlContent();

            _okBtn.Enabled = CheckNameContent() && validUrl;
        }

        /// <summary>
        /// At least one of the three name fields must hold a non-space character. For example, "  "
        /// + "" + " " trims to empty, so the name is invalid. All three captions turn red or black
        /// together.
        /// </summary>
        bool CheckNameContent()
        {
            string names = _firstName.Text + _middleName.Text + _lastName.Text;
            if (String.IsNullOrEmpty(names))
            {
                SetNameLabelColors(false);
                return false;
            }

            string trimmed = names.Trim();
            bool nameIsValid = String.IsNullOrEmpty(trimmed) ? false : true;
            SetNameLabelColors(nameIsValid);

            return nameIsValid;

        }

        bool CheckUrlContent()
        {
            string url = _wrkAddrUrl.Text;
            string homeUrl = _homeAddrUrl.Text;
            bool workIsValid = true;
            bool homeIsValid = true;
            if (!String.IsNullOrEmpty(url))
            {
                if (!url.Contains("http://"))
                {
                    url = "http://" + url;
                }
                workIsValid = Uri.IsWellFormedUriString(url, UriKind.Absolute);
            }

            if (!String.IsNullOrEmpty(homeUrl))
            {
                if (!homeUrl.Contains("http://"))
                {
                    homeUrl = "http://" + homeUrl;
                }
                homeIsValid = Uri.IsWellFormedUriString(homeUrl, UriKind.Absolute);
            }
            SetWebsiteLabelColors(workIsValid, homeIsValid);
            if (!workIsValid)
            {
                return false;
            }
            return homeIsValid;

        }
        void SetWebsiteLabelColors(bool workIsValid, bool homeIsValid)
        {
            this._wrkAddrUrlLayout.AppearanceItemCaption.ForeColor = workIsValid ?
                Color.Black : Color.Red;
            this._homeAddrUrlLayout.AppearanceItemCaption.ForeColor = homeIsValid ?
                Color.Black : Color.Red;
        }

        void SetNameLabelColors(bool isValid)
        {
            Color textColor = isValid ? Color.Black : Color.Red;

            this._firstNameLayout.AppearanceItemCaption.ForeColor = textColor;
            this._middleNameLayout.AppearanceItemCaption.ForeColor = textColor;
            this._lastNameLayout.AppearanceItemCaption.ForeColor = textColor;

        }

        #region Implementation of IContactInfoStore

        /// <summary>
        /// These wrappers read and write the editors directly. Setting one raises the editor's
        /// change event, which counts as an edit unless _isLoading is set.
        /// </summary>
        public string FirstName
        {
            get { return _firstName.Text; }
            set { _firstName.Text = value; }
        }

        public string MiddleName
        {
            get { return _middleName.Text; }
            set { _middleName.Text = value; }
        }

        public string LastName
        {
            get { return _lastName.Text; }
            set { _lastName.Text = value; }
        }

        /// <summary>
        /// Builds "Last, First Middle" and leaves out empty parts. Last "Smith", first "Ann" and an
        /// empty middle name give "Smith, Ann " with a trailing space. Only a first name gives "Ann
        /// ".
        /// </summary>
        public string FormattedName
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (!String.IsNullOrEmpty(LastName))
                {
                    sb.Append(LastName + ", ");
                }
                if (!String.IsNullOrEmpty(FirstName))
                {
                    sb.Append(FirstName + " ");
                }
                if (!String.IsNullOrEmpty(MiddleName))
                {
                    sb.Append(MiddleName);
                }

                return sb.ToString();
            }
        }

        public string NickName
        {
            get { return _nickname.Text; }
            set { _nickname.Text = value; }
        }

        public string Title
        {
            get { return _title.Text; }
            set { _title.Text = value; }
        }

        public string HomeEmail
        {
            get { return _homeEmail.Text; }
            set { _homeEmail.Text = value; }
        }

        public string WorkEmail
        {
            get { return _wrkEmail.Text; }
            set { _wrkEmail.Text = value; }
        }

        public string HomePhone
        {
            get { return _homePhone.Text; }
            set { _homePhone.Text = value; }
        }

        public string WorkPhone
        {
            get { return _workPhone.Text; }
            set { _workPhone.Text = value; }
        }

        public string MobilePhone
        {
            get { return _mobilePhone.Text; }
            set { _mobilePhone.Text = value; }
        }

        public string FaxPhone
        {
            get { return _faxPhone.Text; }
            set { _faxPhone.Text = value; }
        }

        public string Company
        {
            get { return _company.Text; }
            set { _company.Text = value; }
        }

        public string JobTitle
        {
            get { return _jobTitle.Text; }
            set { _jobTitle.Text = value; }
        }

        public string Department
        {
            get { return _department.Text; }
            set { _department.Text = value; }
        }

        public string Office
        {
            get { return _office.Text; }
            set { _office.Text = value; }
        }

        /// <summary>
        /// Casts the combo's selected index to Gender and back. This is correct only while the item
        /// order added in LoadInfo matches the enum's numeric values.
        /// </summary>
        public Gender Gender
        {
            get { return (Gender)_gender.SelectedIndex; }
            set { _gender.SelectedIndex = (int)value; }
        }

        public string Spouse
        {
            get { return _spouse.Text; }
            set { _spouse.Text = value; }
        }

        /// <summary>
        /// A null EditValue means no date. The setter stores either the date or null.
        /// </summary>
        public DateTime? Birthday
        {
            get { return (DateTime?)_birthday.EditValue; }
            set { _birthday.EditValue = value.HasValue ? value.Value : (DateTime?)null; }
        }

        public DateTime? Anniversary
        {
            get { return (DateTime?)_anniversary.EditValue; }
            set { _anniversary.EditValue = value.HasValue ? value.Value : (DateTime?)null; }
        }

        /// <summary>
        /// The getter copies the memo's lines into a new list, so changing the returned list does
        /// not change the editor. The same holds for both street properties.
        /// </summary>
        public List<string> Notes
        {
            get { return new List<string>(_notes.Lines); }
            set { _notes.Lines = value == null ? null : value.ToArray(); }
        }

        public List<string> HomeStreet
        {
            get { return new List<string>(_homeAddrStreet.Lines); }
            set { _homeAddrStreet.Lines = value == null ? null : value.ToArray(); }
        }

        public string HomeUrl
        {
            get { return _homeAddrUrl.Text;  }
            set  { _homeAddrUrl.Text =  value; }
        }

        public string HomeCity
        {
            get { return _homeAddrCity.Text; }
            set { _homeAddrCity.Text = value; }
        }

        public string HomeZipCode
        {
            get { return _homeAddrZipCode.Text; }
            set { _homeAddrZipCode.Text =  value; }
        }

        public string HomeState
        {

            get { return _homeAddrState.Text; }
            set { _homeAddrState.Text =  value; }
        }

        public string HomeCountry
        {
            get { return _homeAddrCountry.Text; }
            set { _homeAddrCountry.Text = value; }
        }

        public List<string> WorkStreet
        {
            get { return new List<string>(_wrkAddrStreet.Lines); }
            set { _wrkAddrStreet.Lines = value == null ? null : value.ToArray(); }
        }

        public string WorkUrl
        {
            get { return _wrkAddrUrl.Text; }
            set { _wrkAddrUrl.Text = value; }
        }

        public string WorkCity
        {
            get { return _wrkAddrCity.Text ;  }
            set { _wrkAddrCity.Text =  value; }
        }

        public string WorkZipCode
        {
            get { return _wrkAddrZipCode.Text; }
            set { _wrkAddrZipCode.Text = value; }
        }

        public string WorkState
        {
            get { return _wrkAddrState.Text; }
            set { _wrkAddrState.Text =  value; }
        }

        public string WorkCountry
        {
            get { return _wrkAddrCountry.Text; }
            set { _wrkAddrCountry.Text =  value; }
        }

        /// <summary>
        /// Set by _contactFormChanged and never cleared here. HandleClose reads it to decide
        /// whether to prompt.
        /// </summary>
        public bool Changed
        {
            get;
            set;
        }

        #endregion

        
        /// <summary>
        /// Null shows the placeholder image, and the getter then returns null, so the placeholder
        /// is never saved as the contact's photo. Any other image is shown and returned as is.
        /// </summary>
        public Image Photo
        {
            get { return _hasPhoto ? _photo.Image : null; }
            set
            {
                _photo.Image = value == null ? ContactRes.nophoto : value;
                _hasPhoto = value == null ? false : true;
            }
        }

        private void WindowsContactForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            HandleClose(e);
        }

        public void FitSize()
        {
        }

        /// <summary>
        /// The input method editor is switched on only when SysHelper.IsWinXp is true.
        /// </summary>
        private void InfoEdit_Load(object sender, EventArgs e)
        {
            if(SysHelper.IsWinXp)
            {
                ImeMode = ImeMode.On;
            }
        }

    }
}
