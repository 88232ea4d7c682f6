/*
 * Contact screen contract that exposes its DevExpress tree list and preview panel, and raises
 * events for mail, delete, move or copy, vCard import and export, folder and filter actions.
 */
using System;
using DevExpress.XtraTreeList;
using HelperInterfaces;

namespace MeldaTra.Interfaces.Contact
{
    public interface IView : IUtil, ICommonView
    {
        String ContactRootPath { get; set; }
        /// <summary>
        /// Typed as IDataLoader, so a presenter can only hand it contact data through LoadInfo.
        /// </summary>
        IDataLoader PreviewPanel { get; }
        TreeList ContactList{ get; }
        event ContactSendMailEventHandler SendMailTo;
        event ContactDeletedEventHandler DeleteContacts;
        event MoveOrCopyContactEventHandler MoveOrCopyContacts;
        event ContactImportEventHandler ImportVcf;
        event ContactExportEventHandler ExportVcf;
        event ContactDisplayDetailsOrCreateNewEventHandler DisplayDetailsOrCreateNew;
        event FocusedContactChangedEventHandler FocusedContactChanged;
        event FilterDataSourceEventHandler FilterDataSource;
        event DeleteOrCreateFolderEventHandler DeleteOrCreateFolder;
        string SelectedPath { get;}
        bool IsDataReloadAllowed { get; set; }
    }
}
