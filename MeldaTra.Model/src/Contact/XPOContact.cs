/*
 * Stores a contact through XPO: name, work and personal fields, a photo with an automatic
 * thumbnail, notes kept through a value converter, and three aggregated child collections of
 * emails, phones and addresses. Non-persistent wrappers such as HomeEmail or WorkCity expose the
 * child of one type as a flat property. They read through GetEmail, GetPhone or GetAddress, which
 * return the first child of that type. They write through UpdateEmail, UpdatePhone or
 * GetOrAddAddress, which create the child when it is missing. An empty email or phone value, or an
 * UpdateAddress call with every part empty, deletes the child instead of storing blanks.
 */
namespace MeldaTra.Model.Contact {
    using System.Collections.Generic;
    using System.Drawing;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using MeldaTra.Interfaces.Contact;

    #region XPOContact

    public class XPOContact : XPObject, IXPOContact<XPOEmail, XPOPhone, XPOAddress>, IContactData {
        string _firstName;
        public string FirstName {
            get {
                return _firstName;
            }
            set {
                SetPropertyValue("FirstName", ref _firstName, value);
            }
        }
        string _middleName;
        public string MiddleName {
            get {
                return _middleName;
            }
            set {
                SetPropertyValue("MiddleName", ref _middleName, value);
            }
        }
        string _lastName;
        public string LastName {
            get {
                return _lastName;
            }
            set {
                SetPropertyValue("LastName", ref _lastName, value);
            }
        }
        string _nickName;
        public string NickName {
            get {
                return _nickName;
            }
            set {
                SetPropertyValue("NickName", ref _nickName, value);
            }
        }
        string _title;
        public string Title {
            get {
                return _title;
            }
            set {
                SetPropertyValue("Title", ref _title, value);
            }
        }
        string _formattedName;
        public string FormattedName {
            get {
                return _formattedName;
            }
            set {
                SetPropertyValue("FormattedName", ref _formattedName, value);
            }
        }
        /// <summary>
        /// Assigning Photo overwrites this thumbnail; the image is stored through XPO's image value
        /// converter.
        /// </summary>
        [ValueConverter(typeof(DevExpress.Xpo.Metadata.ImageValueConverter))]
        public Image ThumbPhoto {
            get {
                return _thumbPhoto;
            }
            set {
                SetPropertyValue("ThumbPhoto", ref _thumbPhoto, value);
            }
        }
        Image _thumbPhoto;
        /// <summary>
        /// Delayed makes XPO load the full photo only when Photo is first read, so loading a
        /// contact reads only ThumbPhoto right away.
        /// </summary>
        [Delayed]
        [ValueConverter(typeof(DevExpress.Xpo.Metadata.ImageValueConverter))]
        public Image Photo {
            get {
                // The value comes from XPO's delayed-property store, not from a field of this
                // class.
                return (Image)GetDelayedPropertyValue("Photo");
            }
            set {
                // The thumbnail is rebuilt on every assignment at a fixed 32 by 32 pixels,
                // whatever the photo's shape; assigning null clears both images.
                ThumbPhoto = (value == null) ? null : value.GetThumbnailImage(32, 32, ThumbnailCallback, System.IntPtr.Zero);
                SetDelayedPropertyValue("Photo", value);
            }
        }
        /// <summary>
        /// Image.GetThumbnailImage requires an abort callback, and the Photo setter passes this
        /// one; it always returns true.
        /// </summary>
        public static bool ThumbnailCallback() {
            return true;
        }

        /// <summary>
        /// Aggregated ties each email to the contact, so XPO deletes the emails together with the
        /// contact.
        /// </summary>
        [Association("Emails"), Aggregated]
        public XPCollection<XPOEmail> Emails {
            get {
                return GetCollection<XPOEmail>("Emails");
            }
        }
        /// <summary>
        /// Email and Phone start as empty strings, unlike the other text fields, and are stored
        /// apart from the Emails and Phones collections; no code here copies between them.
        /// </summary>
        string _email = string.Empty;
        public string Email {
            get {
                return _email;
            }
            set {
                SetPropertyValue("Email", ref _email, value);
            }
        }
        /// <summary>
        /// Aggregated like Emails; PhoneType values are looked up in this collection by GetPhone.
        /// </summary>
        [Association("Phones"), Aggregated]
        public XPCollection<XPOPhone> Phones {
            get {
                return GetCollection<XPOPhone>("Phones");
            }
        }
        string _phone = string.Empty;
        public string Phone {
            get {
                return _phone;
            }
            set {
                SetPropertyValue("Phone", ref _phone, value);
            }
        }
        string _company;
        public string Company {
            get {
                return _company;
            }
            set {
                SetPropertyValue("Company", ref _company, value);
            }
        }
        string _jobTitle;
        public string JobTitle {
            get {
                return _jobTitle;
            }
            set {
                SetPropertyValue("JobTitle", ref _jobTitle, value);
            }
        }
        string _department;
        public string Department {
            get {
                return _department;
            }
            set {
                SetPropertyValue("Department", ref _department, value);
            }
        }
        string _office;
        public string Office {
            get {
                return _office;
            }
            set {
                SetPropertyValue("Office", ref _office, value);
            }
        }
        Gender _gender;
        public Gender Gender {
            get {
                return _gender;
            }
            set {
                SetPropertyValue("Gender", ref _gender, value);
            }
        }
        System.DateTime? _birthday;
        /// <summary>
        /// Nullable, so a contact without a known birthday stores no date rather than
        /// DateTime.MinValue; Anniversary works the same way.
        /// </summary>
        public System.DateTime? Birthday {
            get { return _birthday; }
            set {
                SetPropertyValue<System.DateTime?>("Birthday", ref _birthday, value);
            }
        }
        string _spouse;
        public string Spouse {
            get {
                return _spouse;
            }
            set {
                SetPropertyValue("Spouse", ref _spouse, value);
            }
        }
        System.DateTime? _anniversary;
        public System.DateTime? Anniversary {
            get { return _anniversary; }
            set {
                SetPropertyValue<System.DateTime?>("Anniversary", ref _anniversary, value);
            }
        }
        List<string> _notes;
        [Persistent]
        [ValueConverter(typeof(StringCollectionValueConverter))]
        public List<string> Notes {
            // The list is created on first read, so callers can add notes without a null check.
            get {
                if (_notes == null) {
                    _notes = new List<string>();
                }
                return _notes;
            }
            set {
                SetPropertyValue("Notes", ref _notes, value);
            }
        }
        /// <summary>
        /// The Notes getter hands out the list itself, so adding or removing lines never passes
        /// through SetPropertyValue; calling this afterwards raises the change so XPO treats Notes
        /// as modified.
        /// </summary>
        public void NotesChanged() {
            OnChanged("Notes");
        }
        [Association("Addresses"), Aggregated]
        public XPCollection<XPOAddress> Addresses {
            get {
                return GetCollection<XPOAddress>("Addresses");
            }
        }
        string _filterPath;
        public string FilterPath {
            get {
                return _filterPath;
            }
            set {
                SetPropertyValue("FilterPath", ref _filterPath, value);
            }
        }
        string _filterString;
        public string FilterString {
            get {
                return _filterString;
            }
            set {
                SetPropertyValue("FilterString", ref _filterString, value);
            }
        }
        System.DateTime _lastModified;
        public System.DateTime LastModified {
            get {
                return _lastModified;
            }
            set {
                SetPropertyValue("LastModified", ref _lastModified, value);
            }
        }
        string _id;
        public string Id {
            get {
                return _id;
            }
            set {
                SetPropertyValue("Id", ref _id, value);
            }
        }
        System.Guid _guid;
        /// <summary>
        /// Unlike XPOAppointment, this Guid is an ordinary column; the object's key is XPO's
        /// integer Oid.
        /// </summary>
        public System.Guid Guid {
            get {
                return _guid;
            }
            set {
                SetPropertyValue("Guid", ref _guid, value);
            }
        }
        string _path;
        public string Path {
            get {
                return _path;
            }
            set {
                SetPropertyValue("Path", ref _path, value);
            }
        }
        /// <summary>
        /// A new contact starts with ChangeType.None.
        /// </summary>
        ChangeType _changeType = ChangeType.None;
        public ChangeType ChangeType {
            get {
                return _changeType;
            }
            set {
                SetPropertyValue("ChangeType", ref _changeType, value);
            }
        }
        public XPOContact() {
        }

        public XPOContact(Session session) : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        #region Non-Persistent

        [NonPersistent]
        public string HomeEmail {
            get {
                XPOEmail email = GetEmail(EmailType.Home);
                if (email != null) {
                    return email.Address;
                }
                return string.Empty;
            }
            set {
                UpdateEmail(EmailType.Home, value);
            }
        }
        [NonPersistent]
        public string WorkEmail {
            get {
                XPOEmail email = GetEmail(EmailType.Work);
                if (email != null) {
                    return email.Address;
                }
                return string.Empty;
            }
            set {
                UpdateEmail(EmailType.Work, value);
            }
        }

        [NonPersistent]
        public string HomePhone {
            get {
                XPOPhone phone = GetPhone(PhoneType.Home);
                if (phone != null) {
                    return phone.Number;
                }
                return string.Empty;
            }
            set {
                UpdatePhone(PhoneType.Home, value);
            }
        }
        [NonPersistent]
        public string WorkPhone {
            get {
                XPOPhone phone = GetPhone(PhoneType.Work);
                if (phone != null) {
                    return phone.Number;
                }
                return string.Empty;
            }
            set {
                UpdatePhone(PhoneType.Work, value);
            }
        }
        [NonPersistent]
        public string MobilePhone {
            get {
                XPOPhone phone = GetPhone(PhoneType.Mobile);
                if (phone != null) {
                    return phone.Number;
                }
                return string.Empty;
            }
            set {
                UpdatePhone(PhoneType.Mobile, value);
            }
        }
        [NonPersistent]
        public string FaxPhone {
            get {
                XPOPhone phone = GetPhone(PhoneType.Fax);
                if (phone != null) {
                    return phone.Number;
                }
                return string.Empty;
            }
            set {
                UpdatePhone(PhoneType.Fax, value);
            }
        }
        /// <summary>
        /// The address wrappers behave differently: the getters return null when the address is
        /// missing, and the setters create the address of that type when it is missing.
        /// </summary>
        [NonPersistent]
        public List<string> HomeStreet {
            get {
                // The getter returns the address's own list, so editing the returned list changes
                // the stored street directly.
                XPOAddress address = GetAddress(AddressType.Home);
                if (address != null) {
                    return address.Street;
                }
                return null;
            }
            set {
                // Any assignment, even null, creates a Home address when none exists, because
                // GetOrAddAddress runs before the value is looked at.
                XPOAddress address = GetOrAddAddress(AddressType.Home);
                address.Street = value;
            }
        }
        [NonPersistent]
        public string HomeUrl {
            get {
                XPOAddress address = GetAddress(AddressType.Home);
                if (address != null) {
                    return address.Url;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Home);
                address.Url = value;
            }
        }
        [NonPersistent]
        public string HomeCity {
            get {
                XPOAddress address = GetAddress(AddressType.Home);
                if (address != null) {
                    return address.City;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Home);
                address.City = value;
            }
        }
        [NonPersistent]
        public string HomeZipCode {
            get {
                XPOAddress address = GetAddress(AddressType.Home);
                if (address != null) {
                    return address.ZipCode;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Home);
                address.ZipCode = value;
            }
        }
        [NonPersistent]
        public string HomeState {
            get {
                XPOAddress address = GetAddress(AddressType.Home);
                if (address != null) {
                    return address.State;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Home);
                address.State = value;
            }
        }
        [NonPersistent]
        public string HomeCountry {
            get {
                XPOAddress address = GetAddress(AddressType.Home);
                if (address != null) {
                    return address.Country;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Home);
                address.Country = value;
            }
        }
        [NonPersistent]
        public List<string> WorkStreet {
            get {
                XPOAddress address = GetAddress(AddressType.Work);
                if (address != null) {
                    return address.Street;
                }
                return null;
            }
            set {
                // Like HomeStreet, setting a Work field adds a Work address on first use; later
                // Work setters then reuse that address.
                XPOAddress address = GetOrAddAddress(AddressType.Work);
                address.Street = value;
            }
        }
        [NonPersistent]
        public string WorkUrl {
            get {
                XPOAddress address = GetAddress(AddressType.Work);
                if (address != null) {
                    return address.Url;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Work);
                address.Url = value;
            }
        }
        [NonPersistent]
        public string WorkCity {
            get {
                XPOAddress address = GetAddress(AddressType.Work);
                if (address != null) {
                    return address.City;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Work);
                address.City = value;
            }
        }
        [NonPersistent]
        public string WorkZipCode {
            get {
                XPOAddress address = GetAddress(AddressType.Work);
                if (address != null) {
                    return address.ZipCode;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Work);
                address.ZipCode = value;
            }
        }
        [NonPersistent]
        public string WorkState {
            get {
                XPOAddress address = GetAddress(AddressType.Work);
                if (address != null) {
                    return address.State;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Work);
                address.State = value;
            }
        }
        [NonPersistent]
        public string WorkCountry {
            get {
                XPOAddress address = GetAddress(AddressType.Work);
                if (address != null) {
                    return address.Country;
                }
                return null;
            }
            set {
                XPOAddress address = GetOrAddAddress(AddressType.Work);
                address.Country = value;
            }
        }

        #endregion

        /// <summary>
        /// Walks Emails in collection order and returns the first match; if two Home emails exist,
        /// HomeEmail reads and UpdateEmail changes only the first.
        /// </summary>
        public XPOEmail GetEmail(EmailType emailType) {
            foreach (XPOEmail email in Emails) {
                if (email.Type == emailType) {
                    return email;
                }
            }
            return null;
        }
        public XPOPhone GetPhone(PhoneType phoneType) {
            foreach (XPOPhone phone in Phones) {
                if (phone.Type == phoneType) {
                    return phone;
                }
            }
            return null;
        }
        /// <summary>
        /// Returns null, not an empty address, when no address of that type exists, which is what
        /// makes the address getters return null.
        /// </summary>
        public XPOAddress GetAddress(AddressType addrType) {
            foreach (XPOAddress address in Addresses) {
                if (address.Type == addrType) {
                    return address;
                }
            }
            return null;
        }
        /// <summary>
        /// The new address is created in the contact's Session with the requested type and added to
        /// Addresses, so the next GetAddress call for that type finds it.
        /// </summary>
        private XPOAddress GetOrAddAddress(AddressType addrType) {
            XPOAddress address = GetAddress(addrType);
            if (address == null) {
                address = new XPOAddress(Session) { Type = addrType };
                Addresses.Add(address);
            }
            return address;
        }
        /// <summary>
        /// Returns the email taken out of the Emails collection, or null when none of that type
        /// existed; the three Remove methods share this pattern.
        /// </summary>
        public XPOEmail RemoveEmail(EmailType emailType) {
            XPOEmail email = GetEmail(emailType);
            if (email != null) {
                Emails.Remove(email);
            }
            return email;
        }
        public XPOPhone RemovePhone(PhoneType phoneType) {
            XPOPhone phone = GetPhone(phoneType);
            if (phone != null) {
                Phones.Remove(phone);
            }
            return phone;
        }
        public XPOAddress RemoveAddress(AddressType addrType) {
            XPOAddress addr = GetAddress(addrType);
            if (addr != null) {
                Addresses.Remove(addr);
            }
            return addr;
        }
        /// <summary>
        /// Example: with no Work email, UpdateEmail(Work, any non-empty string) creates one, stores
        /// the string and returns it; calling UpdateEmail(Work, "") afterwards removes it and
        /// returns the removed object.
        /// </summary>
        public XPOEmail UpdateEmail(EmailType emailType, string mailAddr) {
            if (string.IsNullOrEmpty(mailAddr)) {
                return RemoveEmail(emailType);
            }
            XPOEmail email = GetEmail(emailType);
            if (email == null) {
                email = new XPOEmail(Session) { Type = emailType };
                Emails.Add(email);
            }
            email.Address = mailAddr;
            return email;
        }
        /// <summary>
        /// Same pattern as UpdateEmail: null or empty removes the phone of that type, otherwise the
        /// existing phone is updated or a new one is added.
        /// </summary>
        public XPOPhone UpdatePhone(PhoneType phoneType, string phoneNumber) {
            if (string.IsNullOrEmpty(phoneNumber)) {
                return RemovePhone(phoneType);
            }
            XPOPhone phone = GetPhone(phoneType);
            if (phone == null) {
                phone = new XPOPhone(Session) { Type = phoneType };
                Phones.Add(phone);
            }
            phone.Number = phoneNumber;
            return phone;
        }

        /// <summary>
        /// Forwards to UpdateAddress and discards the returned address.
        /// </summary>
        public void SetAddress(AddressType type, List<string> street, string city, string zipCode, string state, string country, string url) {
            UpdateAddress(type, street, city, zipCode, state, country, url);
        }

        public XPOAddress UpdateAddress(AddressType type, List<string> street, string city, string zipCode, string state, 
            string country, string url) {
            // The address counts as empty only when every part is null or empty. A street of two
            // empty strings joins to "" and counts as empty; the same street with a city such as
            // "X" keeps the address.
            if ((street == null || street.Count == 0 || string.IsNullOrEmpty(string.Join(string.Empty, street.ToArray()))) &&
                string.IsNullOrEmpty(city) && string.IsNullOrEmpty(zipCode) && string.IsNullOrEmpty(state) &&
                string.IsNullOrEmpty(country) && string.IsNullOrEmpty(url)) {
                return RemoveAddress(type);
            }
            XPOAddress address = GetOrAddAddress(type);
            // A null street leaves the stored street lines as they are, while an empty list clears
            // them.
            if (street != null) {
                address.Street.Clear();
                foreach (string s in street) {
                    // Each line has Environment.NewLine removed, so one entry cannot span several
                    // lines; "Main St" + NewLine + "Apt 4" becomes "Main StApt 4".
                    address.Street.Add(s.Replace(System.Environment.NewLine, ""));
                }
                // The list is edited in place rather than reassigned, so StreetChanged is called
                // once after the whole edit.
                address.StreetChanged();
            }
            // Unlike street, these parts are always overwritten, so passing null for city clears
            // the stored city.
            address.City = city;
            address.ZipCode = zipCode;
            address.State = state;
            address.Country = country;
            address.Url = url;
            return address;
        }
        /// <summary>
        /// Explicit interface implementation that exposes XPO's integer Oid key through the
        /// interface.
        /// </summary>
        int IXPOContact<XPOEmail, XPOPhone, XPOAddress>.Oid {
            get { return Oid; }
        }
    }
    #endregion
}
