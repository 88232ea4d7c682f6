/*
 * Stores one phone number of a contact through XPO and keeps the Phones association consistent
 * from the phone's side. Changing Contact takes the phone out of the old contact's Phones and adds
 * it to the new contact's Phones, except while the object is loading.
 */
namespace MeldaTra.Model.Contact {
    using DevExpress.Xpo;
    using MeldaTra.Interfaces.Contact;

    #region XPOPhone

    public class XPOPhone : XPObject, IXPOPhone<XPOContact> {
        XPOContact _contact;
        [Association("Phones")]
        public XPOContact Contact {
            get {
                return _contact;
            }
            set {
                // ReferenceEquals compares object identity, so assigning the same contact again
                // returns at once without touching any collection.
                if (ReferenceEquals(_contact, value)) {
                    return;
                }
                XPOContact prevContact = _contact;
                _contact = value;
                // During loading only the field is set; neither contact's Phones collection is
                // changed and no change is raised.
                if (IsLoading) {
                    return;
                }
                if (prevContact != null) {
                    // Removed by reference, not looked up by Oid: unsaved phones share a
                    // placeholder key, so a lookup could find another one or none.
                    prevContact.Phones.Remove(this);
                }
                if (_contact != null) {
                    // Adding to the new contact's Phones after the removal keeps the phone in one
                    // contact's collection at a time.
                    _contact.Phones.Add(this);
                }
                OnChanged("Contact");
            }
        }
        PhoneType _type;
        public PhoneType Type {
            get {
                return _type;
            }
            set {
                SetPropertyValue("Type", ref _type, value);
            }
        }
        string _number;
        public string Number {
            get {
                return _number;
            }
            set {
                SetPropertyValue("Number", ref _number, value);
            }
        }
        public XPOPhone() {
        }

        public XPOPhone(Session session) : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

    }
    #endregion
}
