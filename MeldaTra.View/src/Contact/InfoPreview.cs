/*
 * Shows one contact as a read-only card made of DevExpress labels, memo editors and a picture, all
 * inside one layout control. LoadInfo is the entry point. It blanks every field through Reset,
 * writes the contact's values into the editors through the private write-only properties, and then
 * calls UpdateItemVisibility. The editors' Text is the only state the control keeps. Visibility of
 * every row and of the work and personal sections is recomputed from that text, so values must be
 * written before visibility is computed. Each write pass runs between BeginUpdate and EndUpdate on
 * the layout, so many property changes cause few relayouts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using MeldaTra.Interfaces.Contact;

using Image = System.Drawing.Image;
using DevLayoutVis = DevExpress.XtraLayout.Utils.LayoutVisibility;

namespace MeldaTra.View.Contact
{
   /// <summary>
   /// Read-only contact card. Each field is written through a private setter into its editor, and
   /// visibility of rows and sections follows from whether the editor text is empty.
   /// </summary>
   public class InfoPreview : XtraUserControl, IDataLoader
   {
      public InfoPreview()
      {
         // InitializeComponent must run first, because Reset and UpdateItemVisibility write into
         // editors and layout items that only exist after it.
         InitializeComponent();

         // Starting from the reset state means a control that never receives LoadInfo still shows
         // the placeholder photo and blank editors, not designer text.
         this.Reset();
         this.UpdateItemVisibility();
      }
      #region Data Loader
      /// <summary>
      /// Puts every field back to its empty state without touching visibility; callers recompute
      /// visibility afterwards.
      /// </summary>
      private void Reset()
      {
         // Batching the field resets avoids a relayout for every assignment.
         this.InfoPreviewLayout.BeginUpdate();

         // The placeholder resource is the same image the designer sets, so a reset card looks
         // like a freshly built one.
         this.Photo = ContactRes.nophoto;
         // A single space rather than an empty string keeps the group caption non-empty.
         this.FormattedName = " ";
         // Text fields are cleared to an empty string, which UpdateItemVisibility treats as
         // absent, so each of these rows ends up hidden.
         this.HomeEmail = "";
         this.WorkEmail = "";
         this.NickName = "";

         this.Company = "";
         this.Department = "";
         this.JobTitle = "";
         this.Office = "";
         this.WorkPhone = "";
         this.FaxPhone = "";
         // Null clears the memo's lines; the address and notes setters handle null explicitly
         // instead of building an empty list.
         this.WorkStreet = null;

         this.HomePhone = "";
         this.MobilePhone = "";
         this.HomeStreet = null;
         // Null goes through the same date rule as DateTime.MinValue and leaves the label text
         // empty.
         this.Birthday = null;
         this.Anniversary = null;
         this.Spouse = "";

         this.Notes = null;

         this.InfoPreviewLayout.EndUpdate();
      }

      /// <summary>
      /// Shows the given contact, or an empty card when it is null.
      /// </summary>
      public void LoadInfo(IContactData dS)
      {
         // Reset runs first so a null contact, or a contact with null fields, leaves blank editors
         // rather than the previous contact's values.
         this.Reset();

         // This second batch is separate from the one inside Reset; both are closed before
         // visibility is read.
         this.InfoPreviewLayout.BeginUpdate();
         if (dS != null)
         {
            // A contact without a photo shows the placeholder image instead of an empty picture
            // box.
            this.Photo = dS.Photo ?? ContactRes.nophoto;
            // A null or empty name is replaced by a single space in the FormattedName setter, so
            // the caption never goes blank.
            this.FormattedName = dS.FormattedName;
            this.HomeEmail = dS.HomeEmail;
            this.WorkEmail = dS.WorkEmail;
            this.NickName = dS.NickName;

            this.Company = dS.Company;
            this.Department = dS.Department;
            this.JobTitle = dS.JobTitle;
            this.Office = dS.Office;
            this.WorkPhone = dS.WorkPhone;
            this.FaxPhone = dS.FaxPhone;
            // Address lines are built in the order street lines, city, zip code, state, country,
            // each on its own line. Null parts are skipped, but empty strings are kept and give
            // blank lines. For example, two street lines plus city and country give four lines.
            List<string> l = new List<string>();
            if (dS.WorkStreet != null)
            {
               // Street is a sequence of lines and is added whole, so a two-line street gives two
               // memo lines before the city.
               l.AddRange(dS.WorkStreet);
            }
            if (dS.WorkCity != null)
            {
               l.Add(dS.WorkCity);
            }
            if (dS.WorkZipCode != null)
            {
               l.Add(dS.WorkZipCode);
            }
            if (dS.WorkState != null)
            {
               l.Add(dS.WorkState);
            }
            if (dS.WorkCountry != null)
            {
               l.Add(dS.WorkCountry);
            }
            // An empty list here gives an empty memo, which makes the address row hidden once
            // visibility is recomputed.
            this.WorkStreet = l;

            this.HomePhone = dS.HomePhone;
            this.MobilePhone = dS.MobilePhone;
            // A fresh list starts the home address at zero lines; the work memo already holds its
            // own array, made by the setter.
            l = new List<string>();
            if (dS.HomeStreet != null)
            {
               l.AddRange(dS.HomeStreet);
            }
            if (dS.HomeCity != null)
            {
               l.Add(dS.HomeCity);
            }
            if (dS.HomeZipCode != null)
            {
               l.Add(dS.HomeZipCode);
            }
            if (dS.HomeState != null)
            {
               l.Add(dS.HomeState);
            }
            if (dS.HomeCountry != null)
            {
               l.Add(dS.HomeCountry);

            }
            this.HomeStreet = l;
            // A DateTime.MinValue birthday is treated like null by the setter, so the row is
            // hidden rather than showing that date.
            this.Birthday = dS.Birthday;
            this.Anniversary = dS.Anniversary;
            this.Spouse = dS.Spouse;

            // Notes is copied line by line into the memo. A null list clears it, the same as in
            // Reset.
            this.Notes = dS.Notes;
         }

         this.InfoPreviewLayout.EndUpdate();
         // Visibility is recomputed after EndUpdate because it reads the editors' Text, which must
         // already hold the new values.
         this.UpdateItemVisibility();
      }

      /// <summary>
      /// Derives every row's and section's visibility from editor Text alone, with no reference to
      /// the contact object. The photo row and the outer preview group are never changed here.
      /// </summary>
      private void UpdateItemVisibility()
      {
         // During construction the layout may not yet be initialized, and setting visibility then
         // is skipped; LoadInfo calls this again after data is applied, so visibility is always
         // recomputed after a load.
         if (!this.InfoPreviewLayout.IsInitialized)
         {
            return;
         }
         // BeginUpdate and EndUpdate batch all visibility changes into one relayout; the finally
         // block keeps the layout from staying locked if a step throws.
         this.InfoPreviewLayout.BeginUpdate();
         try
         {
            bool toHide = true;
            foreach (BaseLayoutItem item in this._personalInfoGroup.Items)
            {
               // Items that are not LayoutControlItems, and items without a hosted control, fall
               // through the two casts without changing any visibility.
               LayoutControlItem li = item as LayoutControlItem;
               if (li != null && li.Control != null)
               {
                  BaseControl bc = li.Control as BaseControl;
                  if (bc != null)
                  {
                     // The group stays hidden only while every editor in it is empty; one
                     // non-empty field makes the whole section visible. Items that are not
                     // LayoutControlItems wrapping a BaseControl, such as the spacer, are skipped
                     // and never affect this.
                     toHide = toHide && string.IsNullOrEmpty(bc.Text);
                     // A memo's Text is its lines joined by line breaks. An address list holding
                     // one empty string therefore gives empty Text and hides the row, while two
                     // empty strings give a line break and show a blank row.
                     li.Visibility = string.IsNullOrEmpty(bc.Text) ? DevLayoutVis.Never : DevLayoutVis.Always;
                  }
               }
            }
            // For example, a contact with only a mobile number leaves every personal row hidden
            // except mobile phone, so toHide ends false and this group shows. Every work row stays
            // empty, so the work group below is hidden.
            this._personalInfoGroup.Visibility = toHide ? DevLayoutVis.Never : DevLayoutVis.Always;

            // toHide must start over for the work group; otherwise a non-empty personal field
            // would keep the work group visible even with every work row empty.
            toHide = true;
            foreach (BaseLayoutItem item in this._workInfoGroup.Items)
            {
               LayoutControlItem li = item as LayoutControlItem;
               if (li != null && li.Control != null)
               {
                  BaseControl bc = li.Control as BaseControl;
                  if (bc != null)
                  {
                     toHide = toHide && string.IsNullOrEmpty(bc.Text);
                     li.Visibility = string.IsNullOrEmpty(bc.Text) ? DevLayoutVis.Never : DevLayoutVis.Always;
                  }
               }
            }
            this._workInfoGroup.Visibility = toHide ? DevLayoutVis.Never : DevLayoutVis.Always;

            // The home e-mail, work e-mail and nickname rows sit directly in the preview group,
            // outside both loops, so each one is set on its own here.
            this._contactInfoHomeEmailLayout.Visibility = string.IsNullOrEmpty(this._contactInfoHomeEmail.Text) ? DevLayoutVis.Never : DevLayoutVis.Always;
            // When the home e-mail row is hidden, the work e-mail row takes over its caption so
            // the first visible e-mail line still carries the label; when both show, the work row
            // gets a blank caption and reads as a second line under the same label.
            this._contactInfoWorkEmailLayout.Text = (this._contactInfoHomeEmailLayout.Visibility == DevLayoutVis.Never) ? this._contactInfoHomeEmailLayout.Text : " ";
            this._contactInfoWorkEmailLayout.Visibility = string.IsNullOrEmpty(this._contactInfoWorkEmail.Text) ? DevLayoutVis.Never : DevLayoutVis.Always;
            // Nickname has no caption swap; it shows or hides on its own text alone.
            this._contactInfoNicknameLayout.Visibility = string.IsNullOrEmpty(this._contactInfoNickname.Text) ? DevLayoutVis.Never : DevLayoutVis.Always;
         }
         finally
         {
            // Releasing the batch here applies every visibility change above in one relayout.
            this.InfoPreviewLayout.EndUpdate();
         }
      }

      /// <summary>
      /// Null falls back to the placeholder, so this setter never leaves the picture box without an
      /// image.
      /// </summary>
      private System.Drawing.Image Photo
      {
         set
         {
            this._contactInfoPhoto.Image = (value ?? ContactRes.nophoto);
         }
      }
      /// <summary>
      /// Writes the group caption, not an editor, so the name never affects the visibility checks.
      /// </summary>
      private string FormattedName
      {
         set
         {
            // Null or empty names fall back to a single space so the caption is never empty.
            this._previewGroup.Text = string.IsNullOrEmpty(value) ? " " : value;
         }
      }
      /// <summary>
      /// Null is passed straight through; the visibility checks use string.IsNullOrEmpty, so null
      /// and empty both hide the row.
      /// </summary>
      private string HomeEmail
      {
         set
         {
            this._contactInfoHomeEmail.Text = value;
         }
      }
      private string WorkEmail
      {
         set
         {
            this._contactInfoWorkEmail.Text = value;
         }
      }
      private string NickName
      {
         set
         {
            this._contactInfoNickname.Text = value;
         }
      }

      private string Company
      {
         set
         {
            this._contactInfoWorkCompany.Text = value;
         }
      }
      private string Department
      {
         set
         {
            this._contactInfoWorkDepartment.Text = value;
         }
      }
      private string JobTitle
      {
         set
         {
            this._contactInfoWorkJobTitle.Text = value;
         }
      }
      private string Office
      {
         set
         {
            this._contactInfoWorkOffice.Text = value;
         }
      }
      private string WorkPhone
      {
         set
         {
            this._contactInfoWorkPhone.Text = value;
         }
      }
      private string FaxPhone
      {
         set
         {
            this._contactInfoWorkFax.Text = value;
         }
      }
      /// <summary>
      /// Receives the combined address lines built in LoadInfo, or null from Reset.
      /// </summary>
      private List<string> WorkStreet
      {
         set
         {
            // The memo receives a copy of the list as an array; null clears it.
            this._contactInfoWorkAddress.Lines = value == null ? null : value.ToArray();
         }
      }

      private string HomePhone
      {
         set
         {
            this._contactInfoPersonalPhone.Text = value;
         }
      }
      private string MobilePhone
      {
         set
         {
            this._contactInfoPersonalMobilePhone.Text = value;
         }
      }
      /// <summary>
      /// Same conversion as WorkStreet, applied to the home address memo.
      /// </summary>
      private List<string> HomeStreet
      {
         set
         {
            this._contactInfoPersonalAddress.Lines = value == null ? null : value.ToArray();
         }
      }
      private DateTime? Birthday
      {
         set
         {
            // Both null and DateTime.MinValue count as no date and give empty text, which hides
            // the row. Other dates use the short date pattern of the current culture.
            this._contactInfoPersonalBirthday.Text = value == null ?
               string.Empty :
               value == DateTime.MinValue ?
               string.Empty :
               value.Value.ToString("d");
         }
      }
      /// <summary>
      /// Uses the same rule as Birthday: null and DateTime.MinValue both give empty text, and other
      /// dates use the short date pattern.
      /// </summary>
      private DateTime? Anniversary
      {
         set
         {
            this._contactInfoPersonalAnniversary.Text = value == null ?
               string.Empty :
               value == DateTime.MinValue ?
               string.Empty :
               value.Value.ToString("d");
         }
      }
      private string Spouse
      {
         set
         {
            this._contactInfoPersonalSpouse.Text = value;
         }
      }

      /// <summary>
      /// Fills the notes memo the same way as the address memos. Null clears it.
      /// </summary>
      private List<string> Notes
      {
         set
         {
            this._contactInfoPersonalMemo.Lines = value == null ? null : value.ToArray();
         }
      }
      #endregion

      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraEditors.LabelControl _contactInfoWorkEmail;
      private DevExpress.XtraEditors.LabelControl _contactInfoHomeEmail;
      private DevExpress.XtraEditors.PictureEdit _contactInfoPhoto;
      private DevExpress.XtraEditors.LabelControl _contactInfoWorkCompany;
      private DevExpress.XtraEditors.LabelControl _contactInfoWorkDepartment;
      private DevExpress.XtraEditors.LabelControl _contactInfoWorkJobTitle;
      private DevExpress.XtraEditors.LabelControl _contactInfoWorkOffice;
      private DevExpress.XtraEditors.LabelControl _contactInfoWorkPhone;
      private DevExpress.XtraEditors.LabelControl _contactInfoWorkFax;
      private DevExpress.XtraEditors.MemoEdit _contactInfoWorkAddress;
      private DevExpress.XtraEditors.LabelControl _contactInfoPersonalMobilePhone;
      private DevExpress.XtraEditors.LabelControl _contactInfoPersonalPhone;
      private DevExpress.XtraEditors.MemoEdit _contactInfoPersonalAddress;
      private DevExpress.XtraEditors.MemoEdit _contactInfoPersonalMemo;
      private DevExpress.XtraEditors.LabelControl _contactInfoPersonalSpouse;
      private DevExpress.XtraEditors.LabelControl _contactInfoPersonalAnniversary;
      private DevExpress.XtraEditors.LabelControl _contactInfoPersonalBirthday;
      /// <summary>
      /// Hosts every editor; each BeginUpdate and EndUpdate pair in this class targets this
      /// control.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControl InfoPreviewLayout;
      private DevExpress.XtraLayout.LayoutControlGroup InfoPreviewLayoutRoot;
      /// <summary>
      /// Its caption is copied onto the work e-mail row when the home e-mail row is hidden.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoHomeEmailLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkEmailLayout;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
      private DevExpress.XtraEditors.LabelControl _contactInfoNickname;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoNicknameLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPhotoLayout;
      /// <summary>
      /// Outer group whose caption shows the contact's formatted name; the e-mail, nickname, work
      /// and personal items are nested inside it.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlGroup _previewGroup;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
      /// <summary>
      /// Hidden as a whole when every editor row inside it is empty; spacer items in it are ignored
      /// by that check.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlGroup _workInfoGroup;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkCompanyLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkDepartmentLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkJobTitleLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkOfficeLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkPhoneLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkFaxLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoWorkAddressLayout;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
      /// <summary>
      /// Follows the same all-empty rule as the work group, applied to phone, address, date, spouse
      /// and notes rows.
      /// </summary>
      private DevExpress.XtraLayout.LayoutControlGroup _personalInfoGroup;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPersonalPhoneLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPersonalMobilePhoneLayout;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPersonalAddressLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPersonalBirthdayLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPersonalAnniversaryLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPersonalSpouseLayout;
      private DevExpress.XtraLayout.LayoutControlItem _contactInfoPersonalMemoLayout;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

      /// <summary>
      /// The components container is disposed only when disposing is true; base.Dispose always runs
      /// afterwards.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoPreview));
         this._contactInfoWorkEmail = new DevExpress.XtraEditors.LabelControl();
         this.InfoPreviewLayout = new DevExpress.XtraLayout.LayoutControl();
         this._contactInfoPhoto = new DevExpress.XtraEditors.PictureEdit();
         this._contactInfoPersonalMemo = new DevExpress.XtraEditors.MemoEdit();
         this._contactInfoHomeEmail = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoPersonalSpouse = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoPersonalAnniversary = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoNickname = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoPersonalBirthday = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoWorkCompany = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoWorkDepartment = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoWorkJobTitle = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoWorkOffice = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoWorkPhone = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoPersonalAddress = new DevExpress.XtraEditors.MemoEdit();
         this._contactInfoWorkFax = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoPersonalMobilePhone = new DevExpress.XtraEditors.LabelControl();
         this._contactInfoWorkAddress = new DevExpress.XtraEditors.MemoEdit();
         this._contactInfoPersonalPhone = new DevExpress.XtraEditors.LabelControl();
         this.InfoPreviewLayoutRoot = new DevExpress.XtraLayout.LayoutControlGroup();
         this._contactInfoPhotoLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
         this._previewGroup = new DevExpress.XtraLayout.LayoutControlGroup();
         this._contactInfoHomeEmailLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoNicknameLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoWorkEmailLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
         this._workInfoGroup = new DevExpress.XtraLayout.LayoutControlGroup();
         this._contactInfoWorkCompanyLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoWorkDepartmentLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoWorkJobTitleLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoWorkOfficeLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoWorkPhoneLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoWorkFaxLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoWorkAddressLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
         this._personalInfoGroup = new DevExpress.XtraLayout.LayoutControlGroup();
         this._contactInfoPersonalPhoneLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoPersonalMobilePhoneLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
         this._contactInfoPersonalAddressLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoPersonalBirthdayLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoPersonalAnniversaryLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoPersonalSpouseLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this._contactInfoPersonalMemoLayout = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
         ((System.ComponentModel.ISupportInitialize)(this.InfoPreviewLayout)).BeginInit();
         this.InfoPreviewLayout.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPhoto.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalMemo.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalAddress.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkAddress.Properties)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.InfoPreviewLayoutRoot)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPhotoLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._previewGroup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoHomeEmailLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoNicknameLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkEmailLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._workInfoGroup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkCompanyLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkDepartmentLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkJobTitleLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkOfficeLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkPhoneLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkFaxLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkAddressLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._personalInfoGroup)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalPhoneLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalMobilePhoneLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalAddressLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalBirthdayLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalAnniversaryLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalSpouseLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalMemoLayout)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
         this.SuspendLayout();
         // 
         // _contactInfoWorkEmail
         // 
         this._contactInfoWorkEmail.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkEmail.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoWorkEmail, "_contactInfoWorkEmail");
         this._contactInfoWorkEmail.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoWorkEmail.Name = "_contactInfoWorkEmail";
         this._contactInfoWorkEmail.StyleController = this.InfoPreviewLayout;
         // 
         // InfoPreviewLayout
         // 
         this.InfoPreviewLayout.AllowCustomizationMenu = false;
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPhoto);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPersonalMemo);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoHomeEmail);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPersonalSpouse);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkEmail);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPersonalAnniversary);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoNickname);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPersonalBirthday);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkCompany);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkDepartment);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkJobTitle);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkOffice);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkPhone);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPersonalAddress);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkFax);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPersonalMobilePhone);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoWorkAddress);
         this.InfoPreviewLayout.Controls.Add(this._contactInfoPersonalPhone);
         resources.ApplyResources(this.InfoPreviewLayout, "InfoPreviewLayout");
         this.InfoPreviewLayout.Name = "InfoPreviewLayout";
         this.InfoPreviewLayout.Root = this.InfoPreviewLayoutRoot;
         // 
         // _contactInfoPhoto
         // 
         resources.ApplyResources(this._contactInfoPhoto, "_contactInfoPhoto");
         this._contactInfoPhoto.EditValue = global::MeldaTra.View.ContactRes.nophoto;
         this._contactInfoPhoto.MinimumSize = new System.Drawing.Size(103, 103);
         this._contactInfoPhoto.Name = "_contactInfoPhoto";
         this._contactInfoPhoto.Properties.AllowFocused = false;
         this._contactInfoPhoto.Properties.ShowMenu = false;
         this._contactInfoPhoto.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
         this._contactInfoPhoto.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoPersonalMemo
         // 
         resources.ApplyResources(this._contactInfoPersonalMemo, "_contactInfoPersonalMemo");
         this._contactInfoPersonalMemo.MinimumSize = new System.Drawing.Size(231, 112);
         this._contactInfoPersonalMemo.Name = "_contactInfoPersonalMemo";
         this._contactInfoPersonalMemo.Properties.AllowFocused = false;
         this._contactInfoPersonalMemo.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoPersonalMemo.Properties.Appearance.Options.UseFont = true;
         this._contactInfoPersonalMemo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this._contactInfoPersonalMemo.Properties.NullValuePrompt = null;
         this._contactInfoPersonalMemo.Properties.ReadOnly = true;
         this._contactInfoPersonalMemo.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
         this._contactInfoPersonalMemo.Properties.UseParentBackground = true;
         this._contactInfoPersonalMemo.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoHomeEmail
         // 
         this._contactInfoHomeEmail.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoHomeEmail.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoHomeEmail, "_contactInfoHomeEmail");
         this._contactInfoHomeEmail.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoHomeEmail.Name = "_contactInfoHomeEmail";
         this._contactInfoHomeEmail.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoPersonalSpouse
         // 
         this._contactInfoPersonalSpouse.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoPersonalSpouse.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoPersonalSpouse, "_contactInfoPersonalSpouse");
         this._contactInfoPersonalSpouse.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoPersonalSpouse.Name = "_contactInfoPersonalSpouse";
         this._contactInfoPersonalSpouse.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoPersonalAnniversary
         // 
         this._contactInfoPersonalAnniversary.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoPersonalAnniversary.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoPersonalAnniversary, "_contactInfoPersonalAnniversary");
         this._contactInfoPersonalAnniversary.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoPersonalAnniversary.Name = "_contactInfoPersonalAnniversary";
         this._contactInfoPersonalAnniversary.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoNickname
         // 
         this._contactInfoNickname.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoNickname.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoNickname, "_contactInfoNickname");
         this._contactInfoNickname.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoNickname.Name = "_contactInfoNickname";
         this._contactInfoNickname.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoPersonalBirthday
         // 
         this._contactInfoPersonalBirthday.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoPersonalBirthday.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoPersonalBirthday, "_contactInfoPersonalBirthday");
         this._contactInfoPersonalBirthday.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoPersonalBirthday.Name = "_contactInfoPersonalBirthday";
         this._contactInfoPersonalBirthday.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoWorkCompany
         // 
         this._contactInfoWorkCompany.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkCompany.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoWorkCompany, "_contactInfoWorkCompany");
         this._contactInfoWorkCompany.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoWorkCompany.Name = "_contactInfoWorkCompany";
         this._contactInfoWorkCompany.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoWorkDepartment
         // 
         this._contactInfoWorkDepartment.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkDepartment.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoWorkDepartment, "_contactInfoWorkDepartment");
         this._contactInfoWorkDepartment.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoWorkDepartment.Name = "_contactInfoWorkDepartment";
         this._contactInfoWorkDepartment.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoWorkJobTitle
         // 
         this._contactInfoWorkJobTitle.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkJobTitle.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoWorkJobTitle, "_contactInfoWorkJobTitle");
         this._contactInfoWorkJobTitle.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoWorkJobTitle.Name = "_contactInfoWorkJobTitle";
         this._contactInfoWorkJobTitle.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoWorkOffice
         // 
         this._contactInfoWorkOffice.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkOffice.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoWorkOffice, "_contactInfoWorkOffice");
         this._contactInfoWorkOffice.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoWorkOffice.Name = "_contactInfoWorkOffice";
         this._contactInfoWorkOffice.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoWorkPhone
         // 
         this._contactInfoWorkPhone.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkPhone.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoWorkPhone, "_contactInfoWorkPhone");
         this._contactInfoWorkPhone.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoWorkPhone.Name = "_contactInfoWorkPhone";
         this._contactInfoWorkPhone.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoPersonalAddress
         // 
         resources.ApplyResources(this._contactInfoPersonalAddress, "_contactInfoPersonalAddress");
         this._contactInfoPersonalAddress.MinimumSize = new System.Drawing.Size(231, 112);
         this._contactInfoPersonalAddress.Name = "_contactInfoPersonalAddress";
         this._contactInfoPersonalAddress.Properties.AllowFocused = false;
         this._contactInfoPersonalAddress.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoPersonalAddress.Properties.Appearance.Options.UseFont = true;
         this._contactInfoPersonalAddress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this._contactInfoPersonalAddress.Properties.NullValuePrompt = null;
         this._contactInfoPersonalAddress.Properties.ReadOnly = true;
         this._contactInfoPersonalAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
         this._contactInfoPersonalAddress.Properties.UseParentBackground = true;
         this._contactInfoPersonalAddress.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoWorkFax
         // 
         this._contactInfoWorkFax.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkFax.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoWorkFax, "_contactInfoWorkFax");
         this._contactInfoWorkFax.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoWorkFax.Name = "_contactInfoWorkFax";
         this._contactInfoWorkFax.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoPersonalMobilePhone
         // 
         this._contactInfoPersonalMobilePhone.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoPersonalMobilePhone.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoPersonalMobilePhone, "_contactInfoPersonalMobilePhone");
         this._contactInfoPersonalMobilePhone.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoPersonalMobilePhone.Name = "_contactInfoPersonalMobilePhone";
         this._contactInfoPersonalMobilePhone.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoWorkAddress
         // 
         resources.ApplyResources(this._contactInfoWorkAddress, "_contactInfoWorkAddress");
         this._contactInfoWorkAddress.MinimumSize = new System.Drawing.Size(231, 112);
         this._contactInfoWorkAddress.Name = "_contactInfoWorkAddress";
         this._contactInfoWorkAddress.Properties.AllowFocused = false;
         this._contactInfoWorkAddress.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoWorkAddress.Properties.Appearance.Options.UseFont = true;
         this._contactInfoWorkAddress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this._contactInfoWorkAddress.Properties.NullValuePrompt = null;
         this._contactInfoWorkAddress.Properties.ReadOnly = true;
         this._contactInfoWorkAddress.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
         this._contactInfoWorkAddress.Properties.UseParentBackground = true;
         this._contactInfoWorkAddress.StyleController = this.InfoPreviewLayout;
         // 
         // _contactInfoPersonalPhone
         // 
         this._contactInfoPersonalPhone.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoPersonalPhone.Appearance.Options.UseFont = true;
         resources.ApplyResources(this._contactInfoPersonalPhone, "_contactInfoPersonalPhone");
         this._contactInfoPersonalPhone.MinimumSize = new System.Drawing.Size(53, 16);
         this._contactInfoPersonalPhone.Name = "_contactInfoPersonalPhone";
         this._contactInfoPersonalPhone.StyleController = this.InfoPreviewLayout;
         // 
         // InfoPreviewLayoutRoot
         // 
         this.InfoPreviewLayoutRoot.AppearanceGroup.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.InfoPreviewLayoutRoot.AppearanceGroup.Options.UseFont = true;
         this.InfoPreviewLayoutRoot.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.InfoPreviewLayoutRoot.AppearanceItemCaption.Options.UseFont = true;
         this.InfoPreviewLayoutRoot.AppearanceTabPage.Header.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.InfoPreviewLayoutRoot.AppearanceTabPage.Header.Options.UseFont = true;
         this.InfoPreviewLayoutRoot.AppearanceTabPage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.InfoPreviewLayoutRoot.AppearanceTabPage.HeaderActive.Options.UseFont = true;
         this.InfoPreviewLayoutRoot.AppearanceTabPage.HeaderDisabled.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.InfoPreviewLayoutRoot.AppearanceTabPage.HeaderDisabled.Options.UseFont = true;
         this.InfoPreviewLayoutRoot.AppearanceTabPage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.InfoPreviewLayoutRoot.AppearanceTabPage.HeaderHotTracked.Options.UseFont = true;
         this.InfoPreviewLayoutRoot.AppearanceTabPage.PageClient.Font = new System.Drawing.Font("Segoe UI", 9F);
         this.InfoPreviewLayoutRoot.AppearanceTabPage.PageClient.Options.UseFont = true;
         resources.ApplyResources(this.InfoPreviewLayoutRoot, "InfoPreviewLayoutRoot");
         this.InfoPreviewLayoutRoot.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._contactInfoPhotoLayout,
            this.emptySpaceItem4,
            this._previewGroup});
         this.InfoPreviewLayoutRoot.Location = new System.Drawing.Point(0, 0);
         this.InfoPreviewLayoutRoot.Name = "Root";
         this.InfoPreviewLayoutRoot.Size = new System.Drawing.Size(563, 853);
         this.InfoPreviewLayoutRoot.TextVisible = false;
         // 
         // _contactInfoPhotoLayout
         // 
         this._contactInfoPhotoLayout.Control = this._contactInfoPhoto;
         resources.ApplyResources(this._contactInfoPhotoLayout, "_contactInfoPhotoLayout");
         this._contactInfoPhotoLayout.Location = new System.Drawing.Point(0, 0);
         this._contactInfoPhotoLayout.Name = "_contactInfoPhotoLayout";
         this._contactInfoPhotoLayout.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 12, 2, 2);
         this._contactInfoPhotoLayout.Size = new System.Drawing.Size(117, 107);
         this._contactInfoPhotoLayout.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
         this._contactInfoPhotoLayout.TextSize = new System.Drawing.Size(0, 0);
         this._contactInfoPhotoLayout.TextToControlDistance = 0;
         this._contactInfoPhotoLayout.TextVisible = false;
         // 
         // emptySpaceItem4
         // 
         resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
         this.emptySpaceItem4.Location = new System.Drawing.Point(0, 107);
         this.emptySpaceItem4.Name = "emptySpaceItem4";
         this.emptySpaceItem4.Size = new System.Drawing.Size(117, 726);
         this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
         // 
         // _previewGroup
         // 
         this._previewGroup.AppearanceGroup.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
         this._previewGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
         this._previewGroup.AppearanceGroup.Options.UseFont = true;
         this._previewGroup.AppearanceGroup.Options.UseForeColor = true;
         this._previewGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F);
         this._previewGroup.AppearanceItemCaption.Options.UseFont = true;
         this._previewGroup.AppearanceItemCaption.Options.UseTextOptions = true;
         this._previewGroup.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
         resources.ApplyResources(this._previewGroup, "_previewGroup");
         this._previewGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._contactInfoHomeEmailLayout,
            this._contactInfoNicknameLayout,
            this._contactInfoWorkEmailLayout,
            this.emptySpaceItem7,
            this._workInfoGroup,
            this._personalInfoGroup,
            this.emptySpaceItem1});
         this._previewGroup.Location = new System.Drawing.Point(117, 0);
         this._previewGroup.Name = "_previewGroup";
         this._previewGroup.Size = new System.Drawing.Size(426, 833);
         // 
         // _contactInfoHomeEmailLayout
         // 
         this._contactInfoHomeEmailLayout.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F);
         this._contactInfoHomeEmailLayout.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
         this._contactInfoHomeEmailLayout.AppearanceItemCaption.Options.UseFont = true;
         this._contactInfoHomeEmailLayout.AppearanceItemCaption.Options.UseForeColor = true;
         this._contactInfoHomeEmailLayout.Control = this._contactInfoHomeEmail;
         resources.ApplyResources(this._contactInfoHomeEmailLayout, "_contactInfoHomeEmailLayout");
         this._contactInfoHomeEmailLayout.Location = new System.Drawing.Point(21, 0);
         this._contactInfoHomeEmailLayout.Name = "_contactInfoHomeEmailLayout";
         this._contactInfoHomeEmailLayout.Size = new System.Drawing.Size(381, 26);
         this._contactInfoHomeEmailLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoNicknameLayout
         // 
         this._contactInfoNicknameLayout.Control = this._contactInfoNickname;
         resources.ApplyResources(this._contactInfoNicknameLayout, "_contactInfoNicknameLayout");
         this._contactInfoNicknameLayout.Location = new System.Drawing.Point(21, 52);
         this._contactInfoNicknameLayout.Name = "_contactInfoNicknameLayout";
         this._contactInfoNicknameLayout.Size = new System.Drawing.Size(381, 25);
         this._contactInfoNicknameLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoWorkEmailLayout
         // 
         this._contactInfoWorkEmailLayout.Control = this._contactInfoWorkEmail;
         resources.ApplyResources(this._contactInfoWorkEmailLayout, "_contactInfoWorkEmailLayout");
         this._contactInfoWorkEmailLayout.Location = new System.Drawing.Point(21, 26);
         this._contactInfoWorkEmailLayout.Name = "_contactInfoWorkEmailLayout";
         this._contactInfoWorkEmailLayout.Size = new System.Drawing.Size(381, 26);
         this._contactInfoWorkEmailLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // emptySpaceItem7
         // 
         resources.ApplyResources(this.emptySpaceItem7, "emptySpaceItem7");
         this.emptySpaceItem7.Location = new System.Drawing.Point(0, 0);
         this.emptySpaceItem7.Name = "emptySpaceItem7";
         this.emptySpaceItem7.Size = new System.Drawing.Size(21, 87);
         this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
         // 
         // _workInfoGroup
         // 
         this._workInfoGroup.AppearanceGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
         this._workInfoGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
         this._workInfoGroup.AppearanceGroup.Options.UseFont = true;
         this._workInfoGroup.AppearanceGroup.Options.UseForeColor = true;
         this._workInfoGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F);
         this._workInfoGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
         this._workInfoGroup.AppearanceItemCaption.Options.UseFont = true;
         this._workInfoGroup.AppearanceItemCaption.Options.UseForeColor = true;
         resources.ApplyResources(this._workInfoGroup, "_workInfoGroup");
         this._workInfoGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._contactInfoWorkCompanyLayout,
            this._contactInfoWorkDepartmentLayout,
            this._contactInfoWorkJobTitleLayout,
            this._contactInfoWorkOfficeLayout,
            this._contactInfoWorkPhoneLayout,
            this._contactInfoWorkFaxLayout,
            this._contactInfoWorkAddressLayout,
            this.emptySpaceItem2});
         this._workInfoGroup.Location = new System.Drawing.Point(0, 87);
         this._workInfoGroup.Name = "_workInfoGroup";
         this._workInfoGroup.Size = new System.Drawing.Size(402, 299);
         // 
         // _contactInfoWorkCompanyLayout
         // 
         this._contactInfoWorkCompanyLayout.Control = this._contactInfoWorkCompany;
         resources.ApplyResources(this._contactInfoWorkCompanyLayout, "_contactInfoWorkCompanyLayout");
         this._contactInfoWorkCompanyLayout.Location = new System.Drawing.Point(20, 0);
         this._contactInfoWorkCompanyLayout.Name = "_contactInfoWorkCompanyLayout";
         this._contactInfoWorkCompanyLayout.Size = new System.Drawing.Size(358, 24);
         this._contactInfoWorkCompanyLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoWorkDepartmentLayout
         // 
         this._contactInfoWorkDepartmentLayout.Control = this._contactInfoWorkDepartment;
         resources.ApplyResources(this._contactInfoWorkDepartmentLayout, "_contactInfoWorkDepartmentLayout");
         this._contactInfoWorkDepartmentLayout.Location = new System.Drawing.Point(20, 24);
         this._contactInfoWorkDepartmentLayout.Name = "_contactInfoWorkDepartmentLayout";
         this._contactInfoWorkDepartmentLayout.Size = new System.Drawing.Size(358, 24);
         this._contactInfoWorkDepartmentLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoWorkJobTitleLayout
         // 
         this._contactInfoWorkJobTitleLayout.Control = this._contactInfoWorkJobTitle;
         resources.ApplyResources(this._contactInfoWorkJobTitleLayout, "_contactInfoWorkJobTitleLayout");
         this._contactInfoWorkJobTitleLayout.Location = new System.Drawing.Point(20, 48);
         this._contactInfoWorkJobTitleLayout.Name = "_contactInfoWorkJobTitleLayout";
         this._contactInfoWorkJobTitleLayout.Size = new System.Drawing.Size(358, 24);
         this._contactInfoWorkJobTitleLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoWorkOfficeLayout
         // 
         this._contactInfoWorkOfficeLayout.Control = this._contactInfoWorkOffice;
         resources.ApplyResources(this._contactInfoWorkOfficeLayout, "_contactInfoWorkOfficeLayout");
         this._contactInfoWorkOfficeLayout.Location = new System.Drawing.Point(20, 72);
         this._contactInfoWorkOfficeLayout.Name = "_contactInfoWorkOfficeLayout";
         this._contactInfoWorkOfficeLayout.Size = new System.Drawing.Size(358, 22);
         this._contactInfoWorkOfficeLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoWorkPhoneLayout
         // 
         this._contactInfoWorkPhoneLayout.Control = this._contactInfoWorkPhone;
         resources.ApplyResources(this._contactInfoWorkPhoneLayout, "_contactInfoWorkPhoneLayout");
         this._contactInfoWorkPhoneLayout.Location = new System.Drawing.Point(20, 94);
         this._contactInfoWorkPhoneLayout.Name = "_contactInfoWorkPhoneLayout";
         this._contactInfoWorkPhoneLayout.Size = new System.Drawing.Size(358, 20);
         this._contactInfoWorkPhoneLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoWorkFaxLayout
         // 
         this._contactInfoWorkFaxLayout.Control = this._contactInfoWorkFax;
         resources.ApplyResources(this._contactInfoWorkFaxLayout, "_contactInfoWorkFaxLayout");
         this._contactInfoWorkFaxLayout.Location = new System.Drawing.Point(20, 114);
         this._contactInfoWorkFaxLayout.Name = "_contactInfoWorkFaxLayout";
         this._contactInfoWorkFaxLayout.Size = new System.Drawing.Size(358, 20);
         this._contactInfoWorkFaxLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoWorkAddressLayout
         // 
         this._contactInfoWorkAddressLayout.AppearanceItemCaption.Options.UseTextOptions = true;
         this._contactInfoWorkAddressLayout.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this._contactInfoWorkAddressLayout.Control = this._contactInfoWorkAddress;
         resources.ApplyResources(this._contactInfoWorkAddressLayout, "_contactInfoWorkAddressLayout");
         this._contactInfoWorkAddressLayout.Location = new System.Drawing.Point(20, 134);
         this._contactInfoWorkAddressLayout.Name = "_contactInfoWorkAddressLayout";
         this._contactInfoWorkAddressLayout.Size = new System.Drawing.Size(358, 116);
         this._contactInfoWorkAddressLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // emptySpaceItem2
         // 
         resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
         this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
         this.emptySpaceItem2.Name = "emptySpaceItem2";
         this.emptySpaceItem2.Size = new System.Drawing.Size(20, 250);
         this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
         // 
         // _personalInfoGroup
         // 
         this._personalInfoGroup.AppearanceGroup.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
         this._personalInfoGroup.AppearanceGroup.ForeColor = System.Drawing.Color.Black;
         this._personalInfoGroup.AppearanceGroup.Options.UseFont = true;
         this._personalInfoGroup.AppearanceGroup.Options.UseForeColor = true;
         this._personalInfoGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F);
         this._personalInfoGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.Black;
         this._personalInfoGroup.AppearanceItemCaption.Options.UseFont = true;
         this._personalInfoGroup.AppearanceItemCaption.Options.UseForeColor = true;
         resources.ApplyResources(this._personalInfoGroup, "_personalInfoGroup");
         this._personalInfoGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._contactInfoPersonalPhoneLayout,
            this._contactInfoPersonalMobilePhoneLayout,
            this.emptySpaceItem3,
            this._contactInfoPersonalAddressLayout,
            this._contactInfoPersonalBirthdayLayout,
            this._contactInfoPersonalAnniversaryLayout,
            this._contactInfoPersonalSpouseLayout,
            this._contactInfoPersonalMemoLayout});
         this._personalInfoGroup.Location = new System.Drawing.Point(0, 386);
         this._personalInfoGroup.Name = "_personalInfoGroup";
         this._personalInfoGroup.Size = new System.Drawing.Size(402, 392);
         // 
         // _contactInfoPersonalPhoneLayout
         // 
         this._contactInfoPersonalPhoneLayout.Control = this._contactInfoPersonalPhone;
         resources.ApplyResources(this._contactInfoPersonalPhoneLayout, "_contactInfoPersonalPhoneLayout");
         this._contactInfoPersonalPhoneLayout.Location = new System.Drawing.Point(20, 0);
         this._contactInfoPersonalPhoneLayout.Name = "_contactInfoPersonalPhoneLayout";
         this._contactInfoPersonalPhoneLayout.Size = new System.Drawing.Size(358, 24);
         this._contactInfoPersonalPhoneLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoPersonalMobilePhoneLayout
         // 
         this._contactInfoPersonalMobilePhoneLayout.Control = this._contactInfoPersonalMobilePhone;
         resources.ApplyResources(this._contactInfoPersonalMobilePhoneLayout, "_contactInfoPersonalMobilePhoneLayout");
         this._contactInfoPersonalMobilePhoneLayout.Location = new System.Drawing.Point(20, 24);
         this._contactInfoPersonalMobilePhoneLayout.Name = "_contactInfoPersonalMobilePhoneLayout";
         this._contactInfoPersonalMobilePhoneLayout.Size = new System.Drawing.Size(358, 24);
         this._contactInfoPersonalMobilePhoneLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // emptySpaceItem3
         // 
         resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
         this.emptySpaceItem3.Location = new System.Drawing.Point(0, 0);
         this.emptySpaceItem3.Name = "emptySpaceItem3";
         this.emptySpaceItem3.Size = new System.Drawing.Size(20, 343);
         this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
         // 
         // _contactInfoPersonalAddressLayout
         // 
         this._contactInfoPersonalAddressLayout.AppearanceItemCaption.Options.UseTextOptions = true;
         this._contactInfoPersonalAddressLayout.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this._contactInfoPersonalAddressLayout.Control = this._contactInfoPersonalAddress;
         resources.ApplyResources(this._contactInfoPersonalAddressLayout, "_contactInfoPersonalAddressLayout");
         this._contactInfoPersonalAddressLayout.Location = new System.Drawing.Point(20, 48);
         this._contactInfoPersonalAddressLayout.Name = "_contactInfoPersonalAddressLayout";
         this._contactInfoPersonalAddressLayout.Size = new System.Drawing.Size(358, 116);
         this._contactInfoPersonalAddressLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoPersonalBirthdayLayout
         // 
         this._contactInfoPersonalBirthdayLayout.Control = this._contactInfoPersonalBirthday;
         resources.ApplyResources(this._contactInfoPersonalBirthdayLayout, "_contactInfoPersonalBirthdayLayout");
         this._contactInfoPersonalBirthdayLayout.Location = new System.Drawing.Point(20, 164);
         this._contactInfoPersonalBirthdayLayout.Name = "_contactInfoPersonalBirthdayLayout";
         this._contactInfoPersonalBirthdayLayout.Size = new System.Drawing.Size(358, 23);
         this._contactInfoPersonalBirthdayLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoPersonalAnniversaryLayout
         // 
         this._contactInfoPersonalAnniversaryLayout.Control = this._contactInfoPersonalAnniversary;
         resources.ApplyResources(this._contactInfoPersonalAnniversaryLayout, "_contactInfoPersonalAnniversaryLayout");
         this._contactInfoPersonalAnniversaryLayout.Location = new System.Drawing.Point(20, 187);
         this._contactInfoPersonalAnniversaryLayout.Name = "_contactInfoPersonalAnniversaryLayout";
         this._contactInfoPersonalAnniversaryLayout.Size = new System.Drawing.Size(358, 20);
         this._contactInfoPersonalAnniversaryLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoPersonalSpouseLayout
         // 
         this._contactInfoPersonalSpouseLayout.Control = this._contactInfoPersonalSpouse;
         resources.ApplyResources(this._contactInfoPersonalSpouseLayout, "_contactInfoPersonalSpouseLayout");
         this._contactInfoPersonalSpouseLayout.Location = new System.Drawing.Point(20, 207);
         this._contactInfoPersonalSpouseLayout.Name = "_contactInfoPersonalSpouseLayout";
         this._contactInfoPersonalSpouseLayout.Size = new System.Drawing.Size(358, 20);
         this._contactInfoPersonalSpouseLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // _contactInfoPersonalMemoLayout
         // 
         this._contactInfoPersonalMemoLayout.AppearanceItemCaption.Options.UseTextOptions = true;
         this._contactInfoPersonalMemoLayout.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
         this._contactInfoPersonalMemoLayout.Control = this._contactInfoPersonalMemo;
         resources.ApplyResources(this._contactInfoPersonalMemoLayout, "_contactInfoPersonalMemoLayout");
         this._contactInfoPersonalMemoLayout.Location = new System.Drawing.Point(20, 227);
         this._contactInfoPersonalMemoLayout.Name = "_contactInfoPersonalMemoLayout";
         this._contactInfoPersonalMemoLayout.Size = new System.Drawing.Size(358, 116);
         this._contactInfoPersonalMemoLayout.TextSize = new System.Drawing.Size(83, 16);
         // 
         // emptySpaceItem1
         // 
         resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
         this.emptySpaceItem1.Location = new System.Drawing.Point(21, 77);
         this.emptySpaceItem1.Name = "emptySpaceItem1";
         this.emptySpaceItem1.Size = new System.Drawing.Size(381, 10);
         this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
         // 
         // emptySpaceItem5
         // 
         resources.ApplyResources(this.emptySpaceItem5, "emptySpaceItem5");
         this.emptySpaceItem5.Location = new System.Drawing.Point(93, 42);
         this.emptySpaceItem5.Name = "emptySpaceItem3";
         this.emptySpaceItem5.Size = new System.Drawing.Size(23, 27);
         this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
         // 
         // InfoPreview
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.InfoPreviewLayout);
         this.Name = "InfoPreview";
         resources.ApplyResources(this, "$this");
         ((System.ComponentModel.ISupportInitialize)(this.InfoPreviewLayout)).EndInit();
         this.InfoPreviewLayout.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPhoto.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalMemo.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalAddress.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkAddress.Properties)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.InfoPreviewLayoutRoot)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPhotoLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._previewGroup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoHomeEmailLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoNicknameLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkEmailLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._workInfoGroup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkCompanyLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkDepartmentLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkJobTitleLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkOfficeLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkPhoneLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkFaxLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoWorkAddressLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._personalInfoGroup)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalPhoneLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalMobilePhoneLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalAddressLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalBirthdayLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalAnniversaryLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalSpouseLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this._contactInfoPersonalMemoLayout)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
