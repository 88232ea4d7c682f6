using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

using MeldaTra.Interfaces.Contact;

namespace MeldaTra.Model.Contact
{
    /// <summary>
    /// A contact in the Windows Contacts file format (.contact, XML in the namespace
    /// http://schemas.microsoft.com/Contact). The entries of a collection (e-mail addresses, phone
    /// numbers, ...) are told apart by their labels, as the device converter (IxtaLin) reads
    /// them. Writing changes only the entries the program reads; every other element stays.
    /// </summary>
    internal static class ContactFile
    {
        private static readonly XNamespace C = "http://schemas.microsoft.com/Contact";

        private static readonly string[] None = new string[0];
        private const string Personal = "Personal";
        private const string Business = "Business";
        private const string Preferred = "Preferred";
        private const string Voice = "Voice";

        /// <summary>
        /// An empty contact document.
        /// </summary>
        public static XDocument Create()
        {
            return new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(C + "contact", new XAttribute(XNamespace.Xmlns + "c", C.NamespaceName), new XAttribute(C + "Version", "1")));
        }

        #region the entry each field lives in (reading and writing use the same)
        private static XElement ContactId(XElement r) { return Find(r, "ContactID", None); }
        private static XElement Name(XElement r) { return Find(r, "Name", None); }
        // An address labelled Preferred only is the home one, as the converter reads it.
        private static XElement HomeEmail(XElement r) { return Find(r, "EmailAddress", new[] { Personal }) ?? Find(r, "EmailAddress", new[] { Preferred }, Business); }
        private static XElement WorkEmail(XElement r) { return Find(r, "EmailAddress", new[] { Business }, Personal); }
        // A Voice number without Personal or Business is the home one, as the converter reads it.
        private static XElement HomePhone(XElement r) { return Find(r, "PhoneNumber", new[] { Voice, Personal }) ?? Find(r, "PhoneNumber", new[] { Voice }, Business); }
        private static XElement WorkPhone(XElement r) { return Find(r, "PhoneNumber", new[] { Voice, Business }, Personal); }
        private static XElement MobilePhone(XElement r) { return Find(r, "PhoneNumber", new[] { "Cellular" }); }
        private static XElement FaxPhone(XElement r) { return Find(r, "PhoneNumber", new[] { "Fax" }); }
        private static XElement HomeAddress(XElement r) { return Find(r, "PhysicalAddress", new[] { Personal }) ?? Find(r, "PhysicalAddress", new[] { Preferred }, Business); }
        private static XElement WorkAddress(XElement r) { return Find(r, "PhysicalAddress", new[] { Business }, Personal); }
        private static XElement HomeUrl(XElement r) { return Find(r, "Url", new[] { Personal }); }
        private static XElement WorkUrl(XElement r) { return Find(r, "Url", new[] { Business }, Personal); }
        private static XElement Position(XElement r) { return Find(r, "Position", new[] { Business }) ?? Find(r, "Position", None); }
        private static XElement Birthday(XElement r) { return Find(r, "Date", new[] { "wab:Birthday" }); }
        private static XElement Anniversary(XElement r) { return Find(r, "Date", new[] { "wab:Anniversary" }); }
        private static XElement Spouse(XElement r) { return Find(r, "Person", new[] { "wab:Spouse" }); }
        private static XElement Photo(XElement r) { return Find(r, "Photo", new[] { "UserTile" }); }
        #endregion

        /// <summary>
        /// Sets every field the file can hold; a field the file lacks is cleared. Email and Phone
        /// are the first of home/work e-mail and of mobile/home/work/fax phone, as InfoEdit sets them.
        /// </summary>
        public static void Read(XDocument doc, XPOContact c)
        {
            XElement r = doc.Root;
            if (r.Name != C + "contact")
                throw new XmlException("Not a contact file: " + r.Name);

            c.Id = Text(ContactId(r), "Value");
            Guid guid;
            c.Guid = Guid.TryParse(c.Id, out guid) ? guid : Guid.Empty;

            XElement name = Name(r);
            c.FormattedName = Text(name, "FormattedName");
            c.FirstName = Text(name, "GivenName");
            c.MiddleName = Text(name, "MiddleName");
            c.LastName = Text(name, "FamilyName");
            c.NickName = Text(name, "NickName");
            c.Title = Text(name, "PersonalTitle");

            c.HomeEmail = Text(HomeEmail(r), "Address");
            c.WorkEmail = Text(WorkEmail(r), "Address");
            c.HomePhone = Text(HomePhone(r), "Number");
            c.WorkPhone = Text(WorkPhone(r), "Number");
            c.MobilePhone = Text(MobilePhone(r), "Number");
            c.FaxPhone = Text(FaxPhone(r), "Number");
            SetPrimary(c);

            XElement home = HomeAddress(r);
            c.SetAddress(AddressType.Home, Lines(Text(home, "Street")), Text(home, "Locality"), Text(home, "PostalCode"),
                Text(home, "Region"), Text(home, "Country"), Text(HomeUrl(r), "Value"));
            XElement work = WorkAddress(r);
            c.SetAddress(AddressType.Work, Lines(Text(work, "Street")), Text(work, "Locality"), Text(work, "PostalCode"),
                Text(work, "Region"), Text(work, "Country"), Text(WorkUrl(r), "Value"));

            XElement position = Position(r);
            c.Company = Text(position, "Company");
            c.Department = Text(position, "Department");
            c.JobTitle = Text(position, "JobTitle");
            c.Office = Text(position, "Office");

            c.Birthday = Date(Text(Birthday(r), "Value"));
            c.Anniversary = Date(Text(Anniversary(r), "Value"));
            c.Spouse = Text(Spouse(r), "FormattedName");
            Gender gender;
            c.Gender = Enum.TryParse(Text(r, "Gender"), out gender) ? gender : Gender.Unspecified;
            c.Notes = Lines(Text(r, "Notes"));

            string photo = Text(Photo(r), "Value");
            c.Photo = photo == null ? null : Image.FromStream(new MemoryStream(Convert.FromBase64String(photo)));
        }

        /// <summary>
        /// Puts every field into the document: an empty field removes its entry, a missing entry is
        /// added with the labels the read side looks for.
        /// </summary>
        public static void Write(XDocument doc, XPOContact c)
        {
            XElement r = doc.Root;
            Put(r, ContactId(r), "ContactID", None, "Value", c.Id);
            Put(r, Name(r), "Name", None, "FormattedName", c.FormattedName, "GivenName", c.FirstName, "MiddleName", c.MiddleName,
                "FamilyName", c.LastName, "NickName", c.NickName, "PersonalTitle", c.Title);

            Put(r, HomeEmail(r), "EmailAddress", new[] { Personal }, "Address", c.HomeEmail);
            Put(r, WorkEmail(r), "EmailAddress", new[] { Business }, "Address", c.WorkEmail);
            Put(r, HomePhone(r), "PhoneNumber", new[] { Voice, Personal }, "Number", c.HomePhone);
            Put(r, WorkPhone(r), "PhoneNumber", new[] { Voice, Business }, "Number", c.WorkPhone);
            Put(r, MobilePhone(r), "PhoneNumber", new[] { "Cellular" }, "Number", c.MobilePhone);
            Put(r, FaxPhone(r), "PhoneNumber", new[] { "Fax" }, "Number", c.FaxPhone);

            Put(r, HomeAddress(r), "PhysicalAddress", new[] { Personal }, "Street", Join(c.HomeStreet), "Locality", c.HomeCity,
                "Region", c.HomeState, "PostalCode", c.HomeZipCode, "Country", c.HomeCountry);
            Put(r, WorkAddress(r), "PhysicalAddress", new[] { Business }, "Street", Join(c.WorkStreet), "Locality", c.WorkCity,
                "Region", c.WorkState, "PostalCode", c.WorkZipCode, "Country", c.WorkCountry);
            Put(r, HomeUrl(r), "Url", new[] { Personal }, "Value", c.HomeUrl);
            Put(r, WorkUrl(r), "Url", new[] { Business }, "Value", c.WorkUrl);

            Put(r, Position(r), "Position", new[] { Business }, "Company", c.Company, "Department", c.Department,
                "JobTitle", c.JobTitle, "Office", c.Office);

            Put(r, Birthday(r), "Date", new[] { "wab:Birthday" }, "Value", Date(c.Birthday));
            Put(r, Anniversary(r), "Date", new[] { "wab:Anniversary" }, "Value", Date(c.Anniversary));
            Put(r, Spouse(r), "Person", new[] { "wab:Spouse" }, "FormattedName", c.Spouse);
            SetChild(r, "Gender", c.Gender == Gender.Unspecified ? null : c.Gender.ToString());
            SetChild(r, "Notes", Join(c.Notes));

            string photo = null;
            if (c.Photo != null)
            {
                using (var stream = new MemoryStream())
                {
                    c.Photo.Save(stream, ImageFormat.Png);
                    photo = Convert.ToBase64String(stream.ToArray());
                }
            }
            Put(r, Photo(r), "Photo", new[] { "UserTile" }, "Value", photo);
            if (photo != null)
                Photo(r).Element(C + "Value").SetAttributeValue(C + "ContentType", "image/png");
        }

        /// <summary>
        /// The first entry of the collection whose labels hold all of labels and none of excluded.
        /// </summary>
        private static XElement Find(XElement r, string item, string[] labels, params string[] excluded)
        {
            return r.Elements(C + (item + "Collection")).Elements(C + item).FirstOrDefault(e =>
            {
                var held = e.Elements(C + "LabelCollection").Elements(C + "Label").Select(l => l.Value).ToList();
                return labels.All(held.Contains) && !excluded.Any(held.Contains);
            });
        }

        /// <summary>
        /// Sets the entry's values (name, value pairs); an entry with no value left is removed, a
        /// missing one is added to its collection with the given labels.
        /// </summary>
        private static void Put(XElement r, XElement entry, string item, string[] labels, params string[] values)
        {
            bool empty = true;
            for (int i = 1; i < values.Length; i += 2)
                empty &= string.IsNullOrEmpty(values[i]);
            if (empty)
            {
                if (entry != null)
                    entry.Remove();
                return;
            }
            if (entry == null)
            {
                XElement collection = r.Element(C + (item + "Collection"));
                if (collection == null)
                    r.Add(collection = new XElement(C + (item + "Collection")));
                entry = new XElement(C + item, labels.Length == 0 ? null : new XElement(C + "LabelCollection", labels.Select(l => new XElement(C + "Label", l))));
                collection.Add(entry);
            }
            for (int i = 0; i < values.Length; i += 2)
                SetChild(entry, values[i], values[i + 1]);
        }

        /// <summary>
        /// Sets a child element's text, adding it before the labels or removing it when empty.
        /// </summary>
        private static void SetChild(XElement parent, string name, string value)
        {
            XElement e = parent.Element(C + name);
            if (string.IsNullOrEmpty(value))
            {
                if (e != null)
                    e.Remove();
                return;
            }
            if (e == null)
            {
                e = new XElement(C + name);
                XElement labels = parent.Element(C + "LabelCollection");
                if (labels != null)
                    labels.AddBeforeSelf(e);
                else
                    parent.Add(e);
            }
            e.Value = value;
        }

        /// <summary>
        /// A child element's text; null when the element or the child is missing or empty.
        /// </summary>
        private static string Text(XElement e, string child)
        {
            XElement c = e == null ? null : e.Element(C + child);
            return c == null || c.Value.Length == 0 ? null : c.Value;
        }

        /// <summary>
        /// The primary e-mail and phone, chosen from the others as InfoEdit chooses them.
        /// </summary>
        internal static void SetPrimary(IContactData c)
        {
            c.Email = First(c.HomeEmail, c.WorkEmail);
            c.Phone = First(c.MobilePhone, c.HomePhone, c.WorkPhone, c.FaxPhone);
        }

        private static string First(params string[] values)
        {
            return values.FirstOrDefault(v => !string.IsNullOrEmpty(v)) ?? string.Empty;
        }

        private static List<string> Lines(string text)
        {
            return text == null ? new List<string>() : new List<string>(text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None));
        }

        private static string Join(List<string> lines)
        {
            return lines == null ? null : string.Join("\r\n", lines.ToArray());
        }

        /// <summary>
        /// Dates are stored as midnight UTC of the day, e.g. 1980-05-17T00:00:00Z.
        /// </summary>
        private static DateTime? Date(string text)
        {
            if (text == null)
                return null;
            return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal).Date;
        }

        private static string Date(DateTime? date)
        {
            return date == null ? null : date.Value.ToString("yyyy'-'MM'-'dd'T00:00:00Z'", CultureInfo.InvariantCulture);
        }
    }
}
