using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using MeldaTra.Interfaces;
using MeldaTra.Interfaces.Contact;
using MeldaTra.Model;
using MeldaTra.Model.Contact;
using MeldaTra.View.Contact;

namespace MeldaTra.Presenter
{
    /// <summary>
    /// Does the contact view's jobs on the contact store: ContactData keeps the records in step
    /// with the Contacts folder, and edits reach the files through the synchronizer's UI pass.
    /// </summary>
    public class ContactPresenter
    {
        private readonly IView _view;
        private readonly ContactData _contactData;

        /// <summary>
        /// synchroObject is the main form, on whose thread the folder watcher reports.
        /// </summary>
        public ContactPresenter(IView view, ISynchronizeInvoke synchroObject, bool regenContacts)
        {
            _view = view;
            _contactData = new ContactData(synchroObject, regenContacts);
            _contactData.Attach(_view.ContactList);
            _contactData.ContactDBUpdated += ContactData_ContactDBUpdated;

            _view.FocusedContactChanged += View_FocusedContactChanged;
            _view.FilterDataSource += View_FilterDataSource;
            _view.DisplayDetailsOrCreateNew += View_DisplayDetailsOrCreateNew;
            _view.DeleteContacts += View_DeleteContacts;
            _view.MoveOrCopyContacts += View_MoveOrCopyContacts;
            _view.SendMailTo += View_SendMailTo;
            _view.DeleteOrCreateFolder += View_DeleteOrCreateFolder;
            _view.ImportVcf += View_ImportVcf;
            _view.ExportVcf += View_ExportVcf;
            _view.ContactRootPath = _contactData.ContactRootPath;
        }

        private void ContactData_ContactDBUpdated()
        {
            if (_view.IsDataReloadAllowed)
                _contactData.ReloadDataSource();
        }

        private void View_FocusedContactChanged(object sender, FocusedContactChangedEventArgs e)
        {
            _view.PreviewPanel.LoadInfo(e.ContactId < 0 ? null : _contactData.UIContactDataSource.Lookup(e.ContactId));
        }

        private void View_FilterDataSource(object sender, FilterDataSourceEventArgs e)
        {
            _contactData.SetFilter(e.FilterPath, e.FilterText);
        }

        /// <summary>
        /// InfoEdit on the contact, or on a new one in e.Path; OK saves it and has the UI pass write
        /// its file. Reloads wait while the form is open.
        /// </summary>
        private void View_DisplayDetailsOrCreateNew(object sender, DisplayDetailsOrCreateNewEventArgs e)
        {
            _view.IsDataReloadAllowed = false;
            try
            {
                using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
                {
                    XPOContact contact = e.CreateNew
                        ? new XPOContact(uow) { FilterPath = e.Path, ChangeType = ChangeType.New }
                        : ContactData.GetContactRecord(e.ContactId, uow);
                    if (contact == null)
                        return;
                    using (InfoEdit edit = new InfoEdit(contact))
                    {
                        if (edit.ShowDialog() != DialogResult.OK)
                            return;
                        edit.SaveInfo(contact);
                    }
                    // A record still waiting to be written as New stays New.
                    if (contact.ChangeType == ChangeType.None)
                        contact.ChangeType = ChangeType.Changed;
                    uow.CommitChanges();
                }
            }
            finally
            {
                _view.IsDataReloadAllowed = true;
            }
            _contactData.SysContactSynchronizer.TriggerSyncDB(UpdateType.UI);
        }

        private void View_DeleteContacts(object sender, ContactsEventArgs e)
        {
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                foreach (int id in e.ContactIds)
                {
                    XPOContact contact = ContactData.GetContactRecord(id, uow);
                    if (contact != null)
                        contact.ChangeType = ChangeType.Deleted;
                }
                uow.CommitChanges();
            }
            _contactData.SysContactSynchronizer.TriggerSyncDB(UpdateType.UI);
        }

        /// <summary>
        /// Moves or copies the contacts' files; the folder watcher's pass then updates the
        /// records. A file gets a name not yet used in the target folder; a move into the folder
        /// the file is in does nothing.
        /// </summary>
        private void View_MoveOrCopyContacts(object sender, MoveOrCopyEventArgs e)
        {
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                foreach (int id in e.ContactIds)
                {
                    XPOContact contact = ContactData.GetContactRecord(id, uow);
                    if (contact == null || !File.Exists(contact.Path))
                        continue;
                    if (e.Move && string.Equals(Path.GetDirectoryName(contact.Path), e.TargetPath, StringComparison.OrdinalIgnoreCase))
                        continue;
                    string target = Path.Combine(e.TargetPath, SysContactSynchronizer.UniqueFileName(e.TargetPath, Path.GetFileNameWithoutExtension(contact.Path)));
                    if (e.Move)
                        File.Move(contact.Path, target);
                    else
                        File.Copy(contact.Path, target);
                }
            }
        }

        /// <summary>
        /// One mailto: link with the contacts' e-mail addresses, for the system's mail program.
        /// </summary>
        private void View_SendMailTo(object sender, ContactsEventArgs e)
        {
            List<string> addresses = new List<string>();
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                foreach (int id in e.ContactIds)
                {
                    XPOContact contact = ContactData.GetContactRecord(id, uow);
                    if (contact != null && !string.IsNullOrEmpty(contact.Email))
                        addresses.Add(contact.Email);
                }
            }
            string link = "mailto:" + string.Join(",", addresses);
            // Mono's shell execute no longer hands links to xdg-open, so there it is called directly.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", link);
            else
                Process.Start(link);
        }

        private void View_DeleteOrCreateFolder(object sender, DeleteOrCreateFolderEventArgs e)
        {
            if (e.Create)
                e.NewPath = _contactData.CreateFolder(e.Path);
            else
                _contactData.DeleteFolder(e.Path);
        }

        /// <summary>
        /// Each card of the picked .vcf files becomes a new contact in e.TargetPath; the UI pass
        /// writes their files.
        /// </summary>
        private void View_ImportVcf(object sender, ContactImportEventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = Strings.ContactVcfFileFilter, Multiselect = true })
            {
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
                {
                    foreach (VCard card in dlg.FileNames.SelectMany(VCard.Read))
                        card.SaveInfo(new XPOContact(uow) { FilterPath = e.TargetPath, ChangeType = ChangeType.New });
                    uow.CommitChanges();
                }
            }
            _contactData.SysContactSynchronizer.TriggerSyncDB(UpdateType.UI);
        }

        /// <summary>
        /// The contacts go to one .vcf file the user names.
        /// </summary>
        private void View_ExportVcf(object sender, ContactsEventArgs e)
        {
            if (e.ContactIds.Count == 0)
                return;
            using (SaveFileDialog dlg = new SaveFileDialog { Filter = Strings.ContactVcfFileFilter, DefaultExt = "vcf" })
            using (UnitOfWork uow = DataManager.GetUnitOfWork(DataManager.DalType.Contact))
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                    VCard.Write(dlg.FileName, e.ContactIds.Select(id => ContactData.GetContactRecord(id, uow)).Where(c => c != null));
            }
        }

        /// <summary>
        /// Stops ContactData's threads.
        /// </summary>
        public void Quit()
        {
            _contactData.StopSyncThread();
        }
    }
}
