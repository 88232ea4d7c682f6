/*
 * Flat, settable snapshot of one contact's fields, including separate home and work email, phone
 * and address groups alongside single Email and Phone values, plus two methods that act on the
 * whole object.
 */
using System;
using System.Collections.Generic;

namespace MeldaTra.Interfaces.Contact
{
    public interface IContactData
    {
        string FirstName { get; set; }
        string MiddleName { get; set; }
        string LastName { get; set; }
        string FormattedName { get; set; }
        string NickName { get; set; }
        string Title { get; set; }
        System.Drawing.Image Photo { get; set; }
        System.Drawing.Image ThumbPhoto { get; set; }

        Gender Gender { get; set; }
        string Spouse { get; set; }

        DateTime? Birthday { get; set; }
        DateTime? Anniversary { get; set; }

        /// <summary>
        /// Editing this list in place does not run the setter, so callers must call NotesChanged
        /// themselves when any reaction to note edits is needed.
        /// </summary>
        List<string> Notes { get; set; }

        string HomeEmail { get; set; }
        string WorkEmail { get; set; }

        string HomePhone { get; set; }
        string WorkPhone { get; set; }
        string MobilePhone { get; set; }
        string FaxPhone { get; set; }

        string Company { get; set; }
        string JobTitle { get; set; }
        string Department { get; set; }
        string Office { get; set; }

        List<string> HomeStreet { get; set; }
        string HomeUrl { get; set; }
        string HomeCity { get; set; }
        string HomeZipCode { get; set; }
        string HomeState { get; set; }
        string HomeCountry { get; set; }

        List<string> WorkStreet { get; set; }
        string WorkUrl { get; set; }
        string WorkCity { get; set; }
        string WorkZipCode { get; set; }
        string WorkState { get; set; }
        string WorkCountry { get; set; }

        string Email { get; set; }
        string Phone { get; set; }

        void NotesChanged();
        /// <summary>
        /// Its parameters mirror the Home* and Work* properties, letting a whole address, street
        /// lines included, travel in one call together with an AddressType.
        /// </summary>
        void SetAddress(AddressType type, List<string> street, string city, string zipCode, string state, string country, string url);
    }
}
