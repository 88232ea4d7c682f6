/*
 * Persistable contact contract for DevExpress XPO, generic over its email, phone and address
 * record types so each channel can be stored as its own object. Each channel pairs a read-only
 * collection with Get, Remove and Update methods keyed by an enum, while Email and Phone stay as
 * single strings. It also carries bookkeeping such as path, filter text, change type, timestamp
 * and Guid.
 */
using System;
using System.Collections.Generic;
using DevExpress.Xpo;
using System.Drawing;

namespace MeldaTra.Interfaces.Contact
{
    /// <summary>
    /// Members take implicit values 0 to 3 in order, so inserting one shifts every later value.
    /// </summary>
    public enum PhoneType
    {
        Home,
        Work,
        Mobile,
        Fax
    }

    public interface IXPOContact<TXPOEmail, TXPOPhone, TXPOAddress> : DevExpress.Xpo.IXPObject, IComparable
    {
        String FirstName { get; set; }
        String MiddleName { get; set; }
        String LastName { get; set; }
        String NickName { get; set; }
        String Title { get; set; }
        String FormattedName { get; set; }
        Image Photo { get; set; }
        Image ThumbPhoto { get; set; }

        /// <summary>
        /// Getter only, so the collection object cannot be swapped through this contract; changes
        /// go through it or through the Update and Remove methods.
        /// </summary>
        XPCollection<TXPOEmail> Emails { get; }
        String Email { get;  set; }
        XPCollection<TXPOPhone> Phones { get; }
        String Phone { get; set; }

        String Company { get; set; }
        String JobTitle { get; set; }
        String Department { get; set; }
        String Office{ get;set;}

        Gender Gender { get; set; }
        DateTime? Birthday { get; set; }
        String Spouse { get; set; }
        DateTime? Anniversary{get;set;}
        List<String> Notes { get; set; }

        XPCollection<TXPOAddress> Addresses { get; }
        String FilterPath { get; set; }
        String FilterString { get; set; }
        DateTime LastModified { get; set; }
        Guid Guid { get; set; }
        String Path { get; set; }
        String Id { get; set; }
        
        ChangeType ChangeType { get; set; }
        int Oid { get; }

        TXPOEmail GetEmail(EmailType emailType);
        TXPOEmail RemoveEmail(EmailType emailType);
        TXPOEmail UpdateEmail(EmailType emailType, String mailAddr);

        TXPOPhone GetPhone(PhoneType phoneType);
        TXPOPhone RemovePhone(PhoneType phoneType);
        TXPOPhone UpdatePhone(PhoneType phoneType, String phoneNumber);

        TXPOAddress GetAddress(AddressType addrType);
        TXPOAddress RemoveAddress(AddressType addrType);
        TXPOAddress UpdateAddress(AddressType type,List<String> street, String city, String zipCode, String state, String country, String url);

        void NotesChanged();
    }
}
