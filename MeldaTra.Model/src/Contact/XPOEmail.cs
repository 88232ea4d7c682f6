/*
 * Persistent e-mail address of a contact, with a numeric key inherited from XPObject. The Contact
 * setter keeps both ends of the "Emails" association in step by hand: it detaches the entry from
 * the old contact's collection, attaches it to the new one, and then signals the change. Type and
 * Address are plain tracked properties.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using MeldaTra.Interfaces.Contact;
using MeldaTra.Interfaces.Helper;

namespace MeldaTra.Model.Contact
{
    public class XPOEmail : XPObject, IXPOEmail<XPOContact>
    {
        public XPOEmail()
        { }

        public XPOEmail(Session session)
            : base(session)
        { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private XPOContact _contact;
        /// <summary>
        /// The association name must match the one on XPOContact's Emails collection.
        /// </summary>
        [Association("Emails")]
        public XPOContact Contact
        {
            get { return _contact; }
            set
            {
                // Assigning the same contact again is a no-op, with no collection updates and no
                // notification.
                if (!object.ReferenceEquals(_contact, value))
                {
                    XPOContact old = _contact;
                    _contact = value;

                    // While XPO loads the object from the database, only the field is set; the
                    // collections are built by XPO itself, and no change is raised.
                    if (IsLoading)
                        return;

                    if (old != null)
                    {
                        // Removed by reference, not looked up by Oid: unsaved e-mails share a
                        // placeholder key, so a lookup could find another one or none.
                        old.Emails.Remove(this);
                    }
                    if (_contact != null)
                    {
                        // A null value only detaches the entry, leaving it with no contact.
                        _contact.Emails.Add(this);
                    }
                    // Notification comes after both collections are consistent.
                    OnChanged("Contact");
                }
            }
        }

        private EmailType _type;
        public EmailType Type
        {
            get { return _type; }
            set { SetPropertyValue("Type", ref _type, value); }
        }

        private string _address;
        public string Address
        {
            get { return _address; }
            set { SetPropertyValue("Address", ref _address, value); }
        }
    }
}
