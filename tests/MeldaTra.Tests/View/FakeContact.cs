/*
 * A plain property bag that implements IContactData, so InfoEdit can be tested without the store.
 * It records the two calls the view makes instead of setting properties: NotesChanged counts its
 * calls, and SetAddress flattens each address into one string per AddressType, so a test can
 * compare a whole address in one assertion.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using MeldaTra.Interfaces.Contact;

namespace MeldaTra.Tests.View
{
    /// <summary>
    /// Plain IContactData for the contact screens; records the addresses SetAddress is given.
    /// </summary>
    public class FakeContact : IContactData
    {
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string FormattedName { get; set; }
        public string NickName { get; set; }
        public string Title { get; set; }
        public Image Photo { get; set; }
        public Image ThumbPhoto { get; set; }
        public Gender Gender { get; set; }
        public string Spouse { get; set; }
        public DateTime? Birthday { get; set; }
        public DateTime? Anniversary { get; set; }
        /// <summary>
        /// Notes starts as an empty list rather than null, so code that refills or reads the
        /// existing list works on a fresh instance. HomeStreet and WorkStreet have no such default.
        /// </summary>
        public List<string> Notes { get; set; } = new List<string>();
        public string HomeEmail { get; set; }
        public string WorkEmail { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string MobilePhone { get; set; }
        public string FaxPhone { get; set; }
        public string Company { get; set; }
        public string JobTitle { get; set; }
        public string Department { get; set; }
        public string Office { get; set; }
        public List<string> HomeStreet { get; set; }
        public string HomeUrl { get; set; }
        public string HomeCity { get; set; }
        public string HomeZipCode { get; set; }
        public string HomeState { get; set; }
        public string HomeCountry { get; set; }
        public List<string> WorkStreet { get; set; }
        public string WorkUrl { get; set; }
        public string WorkCity { get; set; }
        public string WorkZipCode { get; set; }
        public string WorkState { get; set; }
        public string WorkCountry { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public int NotesChangedCalls;
        public Dictionary<AddressType, string> Addresses = new Dictionary<AddressType, string>();

        public void NotesChanged()
        {
            NotesChangedCalls++;
        }

        public void SetAddress(AddressType type, List<string> street, string city, string zipCode, string state, string country, string url)
        {
            // Street lines come first, then city, zip code, state, country and url, all joined
            // with "|", and a null part becomes empty. For example, street "2 Work Rd", "Floor 3"
            // with country "USA" gives "2 Work Rd|Floor 3||||USA|". street must not be null.
            Addresses[type] = string.Join("|", street) + "|" + string.Join("|", city, zipCode, state, country, url);
        }
    }
}
