using System;
using System.Collections.Generic;
using System.Linq;

using MeldaTra.Interfaces.Contact;
using DevExpress.Xpo;

namespace MeldaTra.Model.Contact
{
    /// <summary>
    /// XPObject type representing a Contact address
    /// individual address information section.
    /// </summary>
    public class XPOAddress : XPObject, IXPOAddress<XPOContact>
    {
        // private members
        private XPOContact _contact;
        private AddressType _type;
        private List<string> _street;
        private string _city;
        private string _zipCode;
        private string _state;
        private string _country;
        private string _url;

        // constructor(s)
        public XPOAddress() { }

        /// <summary>
        /// Initializes a new instance of the XPOAddress class. This constructor
        /// is required for object creation by XPO
        /// </summary>
        /// <param name="session">Session for manipulating data in backing store</param>
        public XPOAddress(Session session)
            : base(session)
        {
        }


        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Contact field represents the address object owner.
        /// </summary>
        [Association("Addresses")]
        public XPOContact Contact
        {
            get
            {
                return _contact;
            }
            set
            {

                // Assigning the owner already held is a no-op, so the two collections are not
                // touched again and no change is raised.
                if (ReferenceEquals(_contact, value))
                    return;

                var prevContact = _contact;
                _contact = value;
                
                // While XPO loads the object from the store only the field is set; the association
                // collections are not updated and no change notification is raised.
                if (IsLoading)
                    return;

                // Remove self from the previous owner
                if (prevContact != null)
                {
                    // Removed by reference, not looked up by Oid: unsaved addresses share a
                    // placeholder key, so a lookup could find another one or none.
                    prevContact.Addresses.Remove(this);
                }

                // Add self to the new owner collection
                if(_contact != null)
                    _contact.Addresses.Add(this);

                // The change is raised only after both owner collections have been updated, so
                // listeners see a consistent pair.
                OnChanged("Contact");
            }
        }

        /// <summary>
        /// Type field represents the address type
        /// (home, work, mailing or shipping).
        /// </summary>
        public AddressType Type
        {
            get
            {
                return _type;
            }
            set
            {

                SetPropertyValue("Type", ref _type, value);
            }
        }

        /// <summary>
        /// Street field represents the address street
        /// information(lines).
        /// </summary>
        [Persistent]
        [ValueConverter(typeof(StringCollectionValueConverter))]
        public List<string> Street
        {
            get
            {
                // The getter never returns null; it creates an empty list on first read. Such a
                // list is not assigned through SetPropertyValue, so no change is raised for it.
                if (_street == null)
                    _street = new List<string>();

                return _street;
            }
            set
            {
                // Only replacing the whole list goes through SetPropertyValue; adding or editing
                // lines in place does not, so StreetChanged must be called afterwards.
                SetPropertyValue("Street", ref _street, value);
            }
        }

        /// <summary>
        /// Call this method to manually notify the binding system that the Street lines have been changed.
        /// </summary>
        public void StreetChanged()
        {
            // Raises the change for Street when the list content was edited in place, so bindings
            // and the session see it.
            OnChanged("Street");
        }
        /// <summary>
        /// City field represents the address city.
        /// </summary>
        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                SetPropertyValue("City", ref _city, value);
            }
        }

        /// <summary>
        /// ZipCode field represents the address 
        /// zip or postal code.
        /// </summary>
        public string ZipCode
        {
            get
            {
                return _zipCode;
            }
            set
            {
                SetPropertyValue("ZipCode", ref _zipCode, value);
            }
        }

        /// <summary>
        /// State field represents the address state
        /// or province.
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                SetPropertyValue("State", ref _state, value);
            }
        }

        /// <summary>
        /// Country field represensts the address country.
        /// </summary>
        public string Country
        {
            get
            {
                return _country;
            }
            set
            {
                SetPropertyValue("Country", ref _country, value);
            }
        }

        /// <summary>
        /// Url field represents the URL for the address
        /// online map information.
        /// </summary>
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                SetPropertyValue("Url", ref _url, value);
            }
        }
    }
}
