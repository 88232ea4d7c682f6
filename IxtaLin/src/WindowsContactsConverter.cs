/*
 * Converts one contact between the Windows Contacts object model and the flat, string-only
 * ContactInfo record, in both directions. WindowsContactsToContactInfo first empties the record
 * with ContactInfoClear. It then copies names, notes, e-mail, IM handles, phones, addresses,
 * position, dates, related people, URLs and a resized JPEG photo, joining several values of one
 * kind with a tab. It finishes by cutting long fields with ContactInfoSetLimit.
 * ContactInfoToWindowsContacts goes the other way: ContactInfoValueParser splits each tab list,
 * the first value overwrites the labelled entry, and later values are added only when the
 * *AlreadyExist helpers find no equal entry. The only shared state is the POOMCharsLimit constant,
 * so the static methods can be called in any order and from any caller.
 */
using Microsoft.Communications.Contacts;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace IxtaLin
{
    /// <summary>
    /// Holds only static helpers and one constant, so no instance is needed. Each conversion works
    /// on the objects the caller passes in and keeps nothing between calls.
    /// </summary>
    public class WindowsContactsConverter
    {
        /// <summary>
        /// Upper length, in characters, that ContactInfoSetLimit applies to most fields. For
        /// example, a 1500-character Firstname keeps its first 1022 characters. Category and
        /// Company use 255 and Note uses 10000, written as literals instead of this constant.
        /// </summary>
        private const int POOMCharsLimit = 1022;

        /// <summary>
        /// convert Windows Contact to ContactInfo
        /// </summary>
        /// <param name="wContact"></param>
        /// <param name="contactInfo"></param>
        /// <returns></returns>
        public static bool WindowsContactsToContactInfo(Microsoft.Communications.Contacts.Contact wContact, ref ContactInfo contactInfo)
        {
            // Every field is nulled first, so a ContactInfo reused across contacts keeps nothing
            // from the previous one. Any field the Windows contact lacks stays null rather than
            // empty. The method returns true on every path that does not throw; exceptions such as
            // a failing Image.FromFile are not caught here and reach the caller.
            ContactInfoClear(ref contactInfo);
            #region //Names
            // When the contact has no name entries, every name field stays null from the clear
            // step.
            if (wContact.Names.Count > 0)
            {
                Name DefaultUsedName;
                // A negative DefaultIndex means no entry is marked default, so the first entry is
                // used instead. Only this one name entry is read, and any others are ignored.
                if (wContact.Names.DefaultIndex >= 0)
                {
                    DefaultUsedName = wContact.Names.Default;
                }
                else
                {
                    DefaultUsedName = wContact.Names[0];
                }
                // Each name part is copied only when non-empty, so an empty part leaves the field
                // null. The same guard protects every single-value copy in this method.
                if (!string.IsNullOrEmpty(DefaultUsedName.GivenName))
                {
                    //Firstname
                    contactInfo.Firstname = DefaultUsedName.GivenName;
                }
                if (!string.IsNullOrEmpty(DefaultUsedName.MiddleName))
                {
                    //Middlename
                    contactInfo.Middlename = DefaultUsedName.MiddleName;
                }
                if (!string.IsNullOrEmpty(DefaultUsedName.FamilyName))
                {
                    //Lastname
                    contactInfo.Lastname = DefaultUsedName.FamilyName;
                }
                if (!string.IsNullOrEmpty(DefaultUsedName.FormattedName))
                {
                    //Fullname
                    contactInfo.Fullname = DefaultUsedName.FormattedName;
                }
                if (!string.IsNullOrEmpty(DefaultUsedName.Nickname))
                {
                    //Nickname
                    contactInfo.Nickname = DefaultUsedName.Nickname;
                }
                if (!string.IsNullOrEmpty(DefaultUsedName.PersonalTitle))
                {
                    //Title
                    contactInfo.Title = DefaultUsedName.PersonalTitle;
                }
                if (!string.IsNullOrEmpty(DefaultUsedName.Suffix))
                {
                    //Suffix;
                    contactInfo.Suffix = DefaultUsedName.Suffix;
                }
            }
            #endregion
            #region //Notes
            // Notes are copied as a whole, and ContactInfoSetLimit later cuts them to 10000
            // characters.
            if (!string.IsNullOrEmpty(wContact.Notes))
            {
                //Note
                contactInfo.Note = wContact.Notes;
            }
            #endregion
            #region //EmailAddress
            // GetLabelsAt(i) and the indexer [i] refer to the same entry, so the labels and the
            // address below always describe one item.
            if (wContact.EmailAddresses != null)
            {
                for (int i = 0; i < wContact.EmailAddresses.Count; i++)
                {
                    ILabelCollection email = wContact.EmailAddresses.GetLabelsAt(i);
                    // An entry whose Address text is empty is skipped by every branch below,
                    // whatever its labels.
                    EmailAddress Address = wContact.EmailAddresses[i];
                    // Labels are checked in the order Personal, Business, Preferred; an address
                    // with several labels goes only to the first matching field, and one with none
                    // of them is dropped.
                    if (email.Contains("Personal") && !string.IsNullOrEmpty(Address.Address))
                    {
                        //mail_1_address;
                        if (string.IsNullOrEmpty(contactInfo.MailHome))
                        {
                            // The first Personal address fills MailHome directly, with no leading
                            // tab before it.
                            contactInfo.MailHome = Address.Address;
                        }
                        else
                        {
                            // Several addresses of one kind are joined with a tab, the separator
                            // that ContactInfoValueParser splits on when converting back, for
                            // example "a@x" and "b@y" become "a@x\tb@y".
                            contactInfo.MailHome = contactInfo.MailHome + "\t" + Address.Address;
                        }
                    }
                    else if (email.Contains("Business") && !string.IsNullOrEmpty(Address.Address))
                    {
                        //mail_2_address;
                        if (string.IsNullOrEmpty(contactInfo.MailWork))
                        {
                            // Business addresses build MailWork the same way. On the write path
                            // MailWork goes back under the Business label.
                            contactInfo.MailWork = Address.Address;
                        }
                        else
                        {
                            contactInfo.MailWork = contactInfo.MailWork + "\t" + Address.Address;
                        }
                    }
                    else if (email.Contains("Preferred") && !string.IsNullOrEmpty(Address.Address))
                    {
                        //mail_1_address;
                        if (string.IsNullOrEmpty(contactInfo.MailHome))
                        {
                            // A Preferred-only address joins MailHome, so on the write path it
                            // comes back labelled Personal. MailOther is never filled by this
                            // method; it is only nulled by ContactInfoClear.
                            contactInfo.MailHome = Address.Address;
                        }
                        else
                        {
                            contactInfo.MailHome = contactInfo.MailHome + "\t" + Address.Address;
                        }
                    }
                }
            }
            #endregion
            #region //IMAddress
            // Nothing here removes or reorders handles; they are kept in the order the collection
            // returns them.
            if (wContact.IMAddresses != null)
            {
                // Handles are grouped by protocol and tab-joined the same way; a protocol other
                // than the five listed is dropped.
                foreach (IMAddress im in wContact.IMAddresses)
                {
                    // An empty handle is skipped before the protocol is checked, so it never adds
                    // a stray tab to a list.
                    if (!string.IsNullOrEmpty(im.Handle))
                    {
                        // The protocol is compared with ordinal, case-sensitive equality, so only
                        // these exact upper-case names match.
                        if ("X-AIM" == im.Protocol && !string.IsNullOrEmpty(im.Handle))
                        {
                            //IM_AIM
                            if (string.IsNullOrEmpty(contactInfo.IM_AIM))
                            {
                                contactInfo.IM_AIM = im.Handle;
                            }
                            else
                            {
                                contactInfo.IM_AIM = contactInfo.IM_AIM + "\t" + im.Handle;
                            }
                        }
                        else if ("X-ICQ" == im.Protocol && !string.IsNullOrEmpty(im.Handle))
                        {
                            //IM_ICQ
                            if (string.IsNullOrEmpty(contactInfo.IM_ICQ))
                            {
                                contactInfo.IM_ICQ = im.Handle;
                            }
                            else
                            {
                                contactInfo.IM_ICQ = contactInfo.IM_ICQ + "\t" + im.Handle;
                            }
                        }
                        else if ("X-JABBER" == im.Protocol && !string.IsNullOrEmpty(im.Handle))
                        {
                            //IM_GOOGLE
                            if (string.IsNullOrEmpty(contactInfo.IM_GOOGLE))
                            {
                                // Jabber handles are stored in IM_GOOGLE. The write path sends
                                // IM_GOOGLE back under the same X-JABBER protocol, so the pairing
                                // holds both ways.
                                contactInfo.IM_GOOGLE = im.Handle;
                            }
                            else
                            {
                                contactInfo.IM_GOOGLE = contactInfo.IM_GOOGLE + "\t" + im.Handle;
                            }
                        }
                        else if ("X-MSN" == im.Protocol && !string.IsNullOrEmpty(im.Handle))
                        {
                            //IM_MSN
                            if (string.IsNullOrEmpty(contactInfo.IM_MSN))
                            {
                                contactInfo.IM_MSN = im.Handle;
                            }
                            else
                            {
                                contactInfo.IM_MSN = contactInfo.IM_MSN + "\t" + im.Handle;
                            }
                        }
                        else if ("X-YAHOO" == im.Protocol && !string.IsNullOrEmpty(im.Handle))
                        {
                            //IM_YAHOO
                            if (string.IsNullOrEmpty(contactInfo.IM_YAHOO))
                            {
                                contactInfo.IM_YAHOO = im.Handle;
                            }
                            else
                            {
                                contactInfo.IM_YAHOO = contactInfo.IM_YAHOO + "\t" + im.Handle;
                            }
                        }
                    }
                }
            }
            #endregion
            #region //PhoneNumbers
            // PhoneRadio is never filled here and is only nulled by ContactInfoClear.
            if (wContact.PhoneNumbers != null)
            {
                for (int i = 0; i < wContact.PhoneNumbers.Count; i++)
                {
                    // As with e-mail, the labels and the number at index i belong to the same
                    // entry.
                    ILabelCollection phoneAddress = wContact.PhoneNumbers.GetLabelsAt(i);
                    PhoneNumber phone = wContact.PhoneNumbers[i];
                    // Voice, Fax, Cellular, Pager and Car are tried in that order, so a number
                    // with several of these labels lands only in the first matching field.
                    if (phoneAddress.Contains("Voice"))
                    {
                        // Personal is tested before Business, so a Voice number carrying both
                        // labels goes to PhoneHome only.
                        if (phoneAddress.Contains("Personal") && !string.IsNullOrEmpty(phone.Number))
                        {
                            //phone-HomePhone;
                            if (string.IsNullOrEmpty(contactInfo.PhoneHome))
                            {
                                // The first home number fills the field directly. Each later one
                                // is appended after a tab, for example "111" then "222" gives
                                // "111\t222".
                                contactInfo.PhoneHome = phone.Number;
                            }
                            else
                            {
                                contactInfo.PhoneHome = contactInfo.PhoneHome + "\t" + phone.Number;
                            }
                        }
                        else if (phoneAddress.Contains("Business") && !string.IsNullOrEmpty(phone.Number))
                        {
                            //phone-CompanyMainPhone;
                            if (string.IsNullOrEmpty(contactInfo.PhoneWork))
                            {
                                // Business voice numbers go to PhoneWork and are written back
                                // under the Business and Voice labels.
                                contactInfo.PhoneWork = phone.Number;
                            }
                            else
                            {
                                contactInfo.PhoneWork = contactInfo.PhoneWork + "\t" + phone.Number;
                            }
                        }
                        else if (!string.IsNullOrEmpty(phone.Number))
                        {
                            //phone-HomePhone;
                            if (string.IsNullOrEmpty(contactInfo.PhoneHome))
                            {
                                // A Voice number with neither Personal nor Business still lands in
                                // PhoneHome. On the write path it therefore returns with the
                                // Personal label added.
                                contactInfo.PhoneHome = phone.Number;
                            }
                            else
                            {
                                contactInfo.PhoneHome = contactInfo.PhoneHome + "\t" + phone.Number;
                            }
                        }
                    }
                    else if (phoneAddress.Contains("Fax"))
                    {
                        // Fax numbers follow the same Personal-before-Business rule as voice
                        // numbers.
                        if (phoneAddress.Contains("Personal") && !string.IsNullOrEmpty(phone.Number))
                        {
                            //HomeFaxNumber;
                            if (string.IsNullOrEmpty(contactInfo.FaxHome))
                            {
                                contactInfo.FaxHome = phone.Number;
                            }
                            else
                            {
                                contactInfo.FaxHome = contactInfo.FaxHome + "\t" + phone.Number;
                            }
                        }
                        else if (phoneAddress.Contains("Business") && !string.IsNullOrEmpty(phone.Number))
                        {
                            //FaxNumberOfficeLocation;
                            if (string.IsNullOrEmpty(contactInfo.FaxWork))
                            {
                                // Business fax numbers go to FaxWork, and the write path returns
                                // them under Business and Fax.
                                contactInfo.FaxWork = phone.Number;
                            }
                            else
                            {
                                contactInfo.FaxWork = contactInfo.FaxWork + "\t" + phone.Number;
                            }
                        }
                        else if (!string.IsNullOrEmpty(phone.Number))
                        {
                            //HomeFaxNumber;
                            if (string.IsNullOrEmpty(contactInfo.FaxHome))
                            {
                                // A fax number with neither Personal nor Business goes to FaxHome.
                                contactInfo.FaxHome = phone.Number;
                            }
                            else
                            {
                                contactInfo.FaxHome = contactInfo.FaxHome + "\t" + phone.Number;
                            }
                        }
                    }
                    else if (phoneAddress.Contains("Cellular"))
                    {
                        // Cellular numbers go to PhoneMobile whatever their Personal or Business
                        // labels.
                        if (!string.IsNullOrEmpty(phone.Number))
                        {
                            //phone-MobilePhone;
                            if (string.IsNullOrEmpty(contactInfo.PhoneMobile))
                            {
                                contactInfo.PhoneMobile = phone.Number;
                            }
                            else
                            {
                                contactInfo.PhoneMobile = contactInfo.PhoneMobile + "\t" + phone.Number;
                            }
                        }
                    }
                    else if (phoneAddress.Contains("Pager"))
                    {
                        // Pager numbers go to Pager whatever their other labels.
                        if (!string.IsNullOrEmpty(phone.Number))
                        {
                            //phone-Pager;
                            if (string.IsNullOrEmpty(contactInfo.Pager))
                            {
                                contactInfo.Pager = phone.Number;
                            }
                            else
                            {
                                contactInfo.Pager = contactInfo.Pager + "\t" + phone.Number;
                            }
                        }
                    }
                    else if (phoneAddress.Contains("Car") && !string.IsNullOrEmpty(phone.Number))
                    {
                        //phone-CarPhone;
                        if (string.IsNullOrEmpty(contactInfo.PhoneCar))
                        {
                            // Car numbers go to PhoneCar. A number with none of Voice, Fax,
                            // Cellular, Pager or Car is dropped.
                            contactInfo.PhoneCar = phone.Number;
                        }
                        else
                        {
                            contactInfo.PhoneCar = contactInfo.PhoneCar + "\t" + phone.Number;
                        }
                    }
                }
            }
            #endregion
            #region //PhysicalAddress
            // These flags record which slots were filled by labelled addresses, so that the
            // Preferred address below fills only a free slot.
            bool bIsHome = false;
            // Both flags start false and are set only by the labelled lookups below.
            bool bIsWork = false;

            // The label indexer returns null when no address carries the label, and that skips the
            // whole block.
            if (null != wContact.Addresses["Personal"])
            {
                // The flag is set as soon as a Personal entry exists, even if all its fields are
                // empty. A Preferred address then cannot take the home slot.
                bIsHome = true;
                PhysicalAddress physicalAddress_Home = wContact.Addresses["Personal"];

                if (!string.IsNullOrEmpty(physicalAddress_Home.Street))
                {
                    contactInfo.StreetHome = physicalAddress_Home.Street;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Home.City))
                {
                    contactInfo.CityHome = physicalAddress_Home.City;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Home.State))
                {
                    contactInfo.StateHome = physicalAddress_Home.State;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Home.ZipCode))
                {
                    contactInfo.ZipcodeHome = physicalAddress_Home.ZipCode;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Home.Country))
                {
                    contactInfo.CountryHome = physicalAddress_Home.Country;
                }
            }
            // Business fills the work fields with the same per-field rule as the Personal block.
            if (null != wContact.Addresses["Business"])
            {
                // Set whenever a Business entry exists, which pushes a Preferred address to the
                // Other slot when a home slot is also taken.
                bIsWork = true;
                PhysicalAddress physicalAddress_Work = wContact.Addresses["Business"];

                if (!string.IsNullOrEmpty(physicalAddress_Work.Street))
                {
                    contactInfo.StreetWork = physicalAddress_Work.Street;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Work.City))
                {
                    contactInfo.CityWork = physicalAddress_Work.City;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Work.State))
                {
                    contactInfo.StateWork = physicalAddress_Work.State;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Work.ZipCode))
                {
                    contactInfo.ZipcodeWork = physicalAddress_Work.ZipCode;
                }
                if (!string.IsNullOrEmpty(physicalAddress_Work.Country))
                {
                    contactInfo.CountryWork = physicalAddress_Work.Country;
                }
            }
            // The Preferred address is used only when it differs from both the Personal and the
            // Business entry, so an address that carries two labels is not copied twice.
            if (null != wContact.Addresses["Preferred"] && wContact.Addresses["Preferred"] != wContact.Addresses["Personal"] && wContact.Addresses["Preferred"] != wContact.Addresses["Business"])
            {
                // Every field of the Preferred address below is tested against the same two flags,
                // so the whole address goes to one slot.
                PhysicalAddress physicalAddress_Preferred = wContact.Addresses["Preferred"];
                if (!string.IsNullOrEmpty(physicalAddress_Preferred.Street))
                {
                    // The Preferred address fills the first free slot: home if no Personal address
                    // was found, else work if no Business address, else other.
                    if (!bIsHome)
                    {
                        // No Personal entry was found, so the Preferred street takes the home
                        // slot.
                        contactInfo.StreetHome = physicalAddress_Preferred.Street;
                    }
                    else if (!bIsWork)
                    {
                        contactInfo.StreetWork = physicalAddress_Preferred.Street;
                    }
                    else
                    {
                        // The Other fields are filled only here. The write path never reads
                        // StreetOther, CityOther, StateOther, ZipcodeOther or CountryOther, so
                        // these travel one way.
                        contactInfo.StreetOther = physicalAddress_Preferred.Street;
                    }
                }
                if (!string.IsNullOrEmpty(physicalAddress_Preferred.City))
                {
                    if (!bIsHome)
                    {
                        contactInfo.CityHome = physicalAddress_Preferred.City;
                    }
                    else if (!bIsWork)
                    {
                        contactInfo.CityWork = physicalAddress_Preferred.City;
                    }
                    else
                    {
                        contactInfo.CityOther = physicalAddress_Preferred.City;
                    }
                }
                if (!string.IsNullOrEmpty(physicalAddress_Preferred.State))
                {
                    if (!bIsHome)
                    {
                        contactInfo.StateHome = physicalAddress_Preferred.State;
                    }
                    else if (!bIsWork)
                    {
                        contactInfo.StateWork = physicalAddress_Preferred.State;
                    }
                    else
                    {
                        contactInfo.StateOther = physicalAddress_Preferred.State;
                    }
                }
                if (!string.IsNullOrEmpty(physicalAddress_Preferred.ZipCode))
                {
                    if (!bIsHome)
                    {
                        contactInfo.ZipcodeHome = physicalAddress_Preferred.ZipCode;
                    }
                    else if (!bIsWork)
                    {
                        contactInfo.ZipcodeWork = physicalAddress_Preferred.ZipCode;
                    }
                    else
                    {
                        contactInfo.ZipcodeOther = physicalAddress_Preferred.ZipCode;
                    }
                }
                if (!string.IsNullOrEmpty(physicalAddress_Preferred.Country))
                {
                    if (!bIsHome)
                    {
                        contactInfo.CountryHome = physicalAddress_Preferred.Country;
                    }
                    else if (!bIsWork)
                    {
                        contactInfo.CountryWork = physicalAddress_Preferred.Country;
                    }
                    else
                    {
                        contactInfo.CountryOther = physicalAddress_Preferred.Country;
                    }
                }
            }
            #endregion
            #region //Positions
            // Only the first position is read, while the reverse conversion writes the Business
            // position.
            if (wContact.Positions.Count > 0)
            {
                // Positions[0] is looked up again for each field. Every one of them refers to the
                // same first entry.
                if (!string.IsNullOrEmpty(wContact.Positions[0].JobTitle))
                {
                    //JobTitle
                    contactInfo.Jobtitle = wContact.Positions[0].JobTitle;
                }
                if (!string.IsNullOrEmpty(wContact.Positions[0].Company))
                {
                    //Company
                    contactInfo.Company = wContact.Positions[0].Company;
                }
                if (!string.IsNullOrEmpty(wContact.Positions[0].Department))
                {
                    //Department
                    contactInfo.Department = wContact.Positions[0].Department;
                }
                if (!string.IsNullOrEmpty(wContact.Positions[0].Office))
                {
                    //OfficeLocation
                    contactInfo.OfficeLocation = wContact.Positions[0].Office;
                }
            }
            #endregion
            #region //Dates
            // When the date collection is empty, both dates stay null.
            if (wContact.Dates.Count > 0)
            {
                // A date set to DateTime.MinValue counts as having no date.
                if (wContact.Dates["wab:Birthday"].HasValue && wContact.Dates["wab:Birthday"].Value != DateTime.MinValue)
                {
                    // .Date drops the time of day. The format has no zero padding, so 5 March 1990
                    // becomes "1990/3/5".
                    DateTime Birthdate = wContact.Dates["wab:Birthday"].Value.Date;
                    //Birthday
                    contactInfo.Birthday = string.Format("{0}/{1}/{2}", Birthdate.Year, Birthdate.Month, Birthdate.Day);
                }
                //Anniversary
                if (wContact.Dates["wab:Anniversary"].HasValue && wContact.Dates["wab:Anniversary"].Value != DateTime.MinValue)
                {
                    DateTime anniverdate = wContact.Dates["wab:Anniversary"].Value.Date;
                    // Anniversary uses the same unpadded year/month/day form, for example
                    // "2001/12/24".
                    contactInfo.Anniversary = string.Format("{0}/{1}/{2}", anniverdate.Year, anniverdate.Month, anniverdate.Day);
                }
            }
            #endregion
            #region //People
            // If no people are stored at all, Spouse, Children, AssistantName and PhoneAssistant
            // stay null.
            if (wContact.People.Count > 0)
            {
                // Each relation is looked up by its label; a single name per label is read.
                Person relatioshipPerson = wContact.People["wab:Spouse"];
                // The label is looked up a second time to copy the name, and that lookup gives the
                // same entry as the one tested.
                if (!string.IsNullOrEmpty(relatioshipPerson.Name))
                {
                    //Spouse
                    contactInfo.Spouse = wContact.People["wab:Spouse"].Name;
                }
                // A single Child entry is read, so Children holds one name, not a list.
                relatioshipPerson = wContact.People["wab:Child"];
                if (!string.IsNullOrEmpty(relatioshipPerson.Name))
                {
                    //Children
                    contactInfo.Children = wContact.People["wab:Child"].Name;
                }
                // Unlike the other relations, the assistant also supplies a phone in the next
                // step.
                relatioshipPerson = wContact.People["wab:Assistant"];
                if (!string.IsNullOrEmpty(relatioshipPerson.Name))
                {
                    //AssistantName
                    contactInfo.AssistantName = wContact.People["wab:Assistant"].Name;
                }
                // This checks the phone of the assistant entry, because relatioshipPerson still
                // holds the Assistant lookup at this point.
                if (!string.IsNullOrEmpty(relatioshipPerson.Phone))
                {
                    //PhoneAssistant
                    contactInfo.PhoneAssistant = wContact.People["wab:Assistant"].Phone;
                }
            }
            #endregion
            #region //Urls
            // When the URL collection is empty, both web fields stay null.
            if (wContact.Urls.Count > 0)
            {
                // AbsoluteUri returns the normalised form of the address, so the text may differ
                // slightly from what was stored.
                if (null != wContact.Urls["Personal"] && !string.IsNullOrEmpty(wContact.Urls["Personal"].AbsoluteUri))
                {
                    //WebHome
                    contactInfo.WebHome = wContact.Urls["Personal"].AbsoluteUri;
                }
                // The Business URL goes to WebWork. Only the Personal and Business labels are
                // read.
                if (null != wContact.Urls["Business"] && !string.IsNullOrEmpty(wContact.Urls["Business"].AbsoluteUri))
                {
                    //WebWork
                    contactInfo.WebWork = wContact.Urls["Business"].AbsoluteUri;
                }
            }
            #endregion
            #region //Photos
            // When no photo is usable, PhotoBase64 stays null.
            if (wContact.Photos.Count > 0)
            {
                // This stays null when the UserTile photo has neither bytes nor a URL, and then
                // the resize step is skipped.
                Stream stream = null;

                //Priority:Value -> Url.File form
                Photo tempPicture = wContact.Photos["UserTile"];
                // Stored bytes take priority over a URL, so the file is read only when Value is
                // null or empty.
                if (null != tempPicture.Value && tempPicture.Value.Length > 0)
                {
                    // The photo's own stream is used directly, with no copy made.
                    Photo photo = wContact.Photos["UserTile"];
                    stream = photo.Value;
                }
                else if (null != wContact.Photos["UserTile"].Url)
                {
                    Photo photo = wContact.Photos["UserTile"];
                    // ToString on the Uri gives its text form, which the next step trims into a
                    // local path.
                    string strUrlPath = photo.Url.ToString();
                    if (photo.Url.IsFile)
                    {
                        string filestr = "file:///";
                        if (strUrlPath.StartsWith(filestr, StringComparison.OrdinalIgnoreCase))
                        {
                            strUrlPath = strUrlPath.Substring(filestr.Length);
                        }
                    }

                    // Image.FromFile throws when the path is missing or not an image. Nothing here
                    // catches that, so the exception leaves the method.
                    Image image = Image.FromFile(strUrlPath);
                    MemoryStream memStream = new MemoryStream();
                    // The image is re-encoded in its own format into memory, so the rest of the
                    // code works from a stream as in the bytes case.
                    image.Save(memStream, image.RawFormat);
                    // Disposed at once, so the photo file is not kept locked.
                    image.Dispose();
                    stream = memStream;
                }

                if (null != stream)
                {
                    // Both sources arrive here as a stream, so a single path performs the resize
                    // and encoding.
                    Image image = Image.FromStream(stream);
                    // The photo is fitted into a 96-pixel box with its aspect ratio kept, for
                    // example 200x100 gives 96x48 and 100x200 gives 48x96.
                    int width = 96;
                    int height = 96;

                    // The longer side is set to 96 and the shorter side is scaled to match. A
                    // square image, for example 50x50, takes the else branch and gets a 96x96
                    // target.
                    if (image.Width > image.Height)
                    {
                        // Integer division rounds down, so a very wide or very tall image can give
                        // a side of 0.
                        height = image.Height * width / image.Width;
                    }
                    else
                    {
                        // For a tall image, 100x200 gives 100*96/200 = 48 for the width, with the
                        // height staying 96.
                        width = image.Width * height / image.Height;
                    }

                    //must resize image
                    Image newImage = ImageResize.Crop(image, width, height, ImageResize.AnchorPosition.Center);
                    // The JPEG bytes are collected in memory so they can be Base64-encoded below.
                    MemoryStream memStream0 = new MemoryStream();
                    // The device receives JPEG regardless of the source format.
                    newImage.Save(memStream0, ImageFormat.Jpeg); //transfer to jpg
                    // Both images are disposed once the JPEG has been written, because the bytes
                    // are already in memStream0.
                    newImage.Dispose();
                    image.Dispose();
                    // Base64FormattingOptions.None gives one line with no inserted breaks. The
                    // photo is not cut by ContactInfoSetLimit.
                    contactInfo.PhotoBase64 = Convert.ToBase64String(memStream0.ToArray(), Base64FormattingOptions.None);
                }
            }
            #endregion
            //Set contacts limit
            ContactInfoSetLimit(ref contactInfo);
            // true is returned after every field has been processed.
            return true;
        }

        /// <summary>
        /// convert ContactInfo to Windows Contact
        /// </summary>
        /// <param name="contactInfo"></param>
        /// <param name="wContact"></param>
        /// <returns></returns>
        public static bool ContactInfoToWindowsContacts(ContactInfo contactInfo, ref Microsoft.Communications.Contacts.Contact wContact)
        {
            // str is reused for every tab list below and is reassigned before each use.
            string[] str = null;
            // True means the next value is the first of its list. That value replaces the labelled
            // entry, and each later one is added as a new entry.
            bool isPreferred = true;
            #region //EmailAddress
            // An empty MailHome assigns null to the Personal slot, which clears that labelled
            // address.
            if (!string.IsNullOrEmpty(contactInfo.MailHome))
            {
                //MailHome
                string[] eMailLabels = { "Personal" };
                // For example, "a@x\tb@y" splits into "a@x", which replaces the Personal entry,
                // and "b@y", which is added with the Personal label unless that text is already
                // present.
                str = ContactInfoValueParser(contactInfo.MailHome);
                // The first value of each list replaces the labelled slot, and later values are
                // added only when the contact does not already hold that exact address.
                isPreferred = true;
                foreach (string Key in str)
                {
                    // The builder is made from the raw address text; no format check is done here.
                    EmailAddressBuilder builder = new EmailAddressBuilder(Key);
                    if (isPreferred)
                    {
                        // Assigning through the label indexer replaces the current Personal
                        // address, so a changed first address overwrites the old one instead of
                        // adding a second.
                        wContact.EmailAddresses["Personal"] = builder.ToEmailAddress();
                        isPreferred = false; //clear
                    }
                    else if (!EMailAlreadyExist(wContact, Key))
                    {
                        // EMailAlreadyExist searches every address of the contact under any label,
                        // so an address already stored as Business is not added again as Personal.
                        wContact.EmailAddresses.Add(builder.ToEmailAddress(), eMailLabels);
                    }
                }
            }
            else
            {
                //clear EmailAddress
                wContact.EmailAddresses["Personal"] = null;
            }

            // MailWork follows the same steps as MailHome under the Business label, and an empty
            // value clears the Business slot.
            if (!string.IsNullOrEmpty(contactInfo.MailWork))
            {
                //MailWork
                string[] eMailLabels = { "Business" };
                str = ContactInfoValueParser(contactInfo.MailWork);
                isPreferred = true;
                foreach (string Key in str)
                {
                    EmailAddressBuilder builder = new EmailAddressBuilder(Key);
                    if (isPreferred)
                    {
                        // The first value overwrites the Business slot.
                        wContact.EmailAddresses["Business"] = builder.ToEmailAddress();
                        isPreferred = false; //clear
                    }
                    else if (!EMailAlreadyExist(wContact, Key))
                    {
                        wContact.EmailAddresses.Add(builder.ToEmailAddress(), eMailLabels);
                    }
                }
            }
            else
            {
                //clear emailaddress
                wContact.EmailAddresses["Business"] = null;
            }
            // MailOther entries are added without a label, each only when the contact does not
            // already hold that address, and are never cleared when the field is empty.
            if (!string.IsNullOrEmpty(contactInfo.MailOther))
            {
                //MailOther
                str = ContactInfoValueParser(contactInfo.MailOther);
                // For MailOther, the first value gets no labelled slot, so it goes through the
                // same duplicate check as the rest.
                isPreferred = true;
                foreach (string Key in str)
                {
                    EmailAddressBuilder builder = new EmailAddressBuilder(Key);
                    if (isPreferred)
                    {
                        if (!EMailAlreadyExist(wContact, Key))
                        {
                            // Added with no labels. The read path keeps only Personal, Business or
                            // Preferred addresses, so these entries do not come back into
                            // ContactInfo.
                            wContact.EmailAddresses.Add(builder.ToEmailAddress());
                        }
                        isPreferred = false; //clear
                    }
                    else if (!EMailAlreadyExist(wContact, Key))
                    {
                        wContact.EmailAddresses.Add(builder.ToEmailAddress());
                    }
                }
            }
            #endregion
            #region //Names
            // Null fields are turned into empty strings so that the NameBuilder receives no null
            // parts.
            string Firstname = string.IsNullOrEmpty(contactInfo.Firstname) ? "" : contactInfo.Firstname; //Firstname
            string Middlename = string.IsNullOrEmpty(contactInfo.Middlename) ? "" : contactInfo.Middlename;//Middlename
            string Lastname = string.IsNullOrEmpty(contactInfo.Lastname) ? "" : contactInfo.Lastname;
            string Fullname = string.IsNullOrEmpty(contactInfo.Fullname) ? "" : contactInfo.Fullname;
            string Nickname = string.IsNullOrEmpty(contactInfo.Nickname) ? "" : contactInfo.Nickname;
            string Title = string.IsNullOrEmpty(contactInfo.Title) ? "" : contactInfo.Title;
            string Suffix = string.IsNullOrEmpty(contactInfo.Suffix) ? "" : contactInfo.Suffix; //Suffix

            // The literal empty strings fill the second, third and eighth NameBuilder parameters,
            // which take no value from ContactInfo.
            NameBuilder nameBuilder = new NameBuilder(Fullname, "", "", Title, Firstname, Middlename, Lastname, "", Suffix, Nickname);
            // Only the first name entry is replaced, and any further names on the contact are left
            // alone.
            if (wContact.Names.Count > 0)
            {
                // Assigning index 0 replaces the stored first name entry as a whole with the newly
                // built one.
                wContact.Names[0] = nameBuilder.ToName();
            }
            else
            {
                // A contact with no names gets this as its only entry.
                wContact.Names.Add(nameBuilder.ToName());
            }
            #endregion
            #region //PhoneNumbers
            // An empty PhoneHome assigns null to the slot labelled both Personal and Voice,
            // clearing it.
            if (!string.IsNullOrEmpty(contactInfo.PhoneHome))
            {
                //newPhoneHome
                string[] nonEMailLabels_HomePhone = { "Personal", "Voice" };

                // For example, "111\t222" writes "111" into the Personal Voice slot and adds "222"
                // with both labels, unless some entry already holds "222".
                str = ContactInfoValueParser(contactInfo.PhoneHome);
                isPreferred = true;
                foreach (string Key in str)
                {
                    // The builder starts from the existing labelled entry, so properties other
                    // than the number are carried over from it.
                    PhoneNumberBuilder builder = new PhoneNumberBuilder(wContact.PhoneNumbers["Personal", "Voice"]);
                    // Only the number text is replaced; the builder keeps whatever else the
                    // existing entry carried.
                    builder.Number = Key;
                    if (isPreferred)
                    {
                        // The first value overwrites the labelled slot. Each later value's builder
                        // therefore starts from this newly written entry.
                        wContact.PhoneNumbers["Personal", "Voice"] = builder.ToPhoneNumber();
                        isPreferred = false; //clear
                    }
                    else if (!PhoneNumberAlreadyExist(wContact, Key))
                    {
                        // PhoneNumberAlreadyExist checks every number on the contact, so a number
                        // already stored under another label is not added again.
                        wContact.PhoneNumbers.Add(builder.ToPhoneNumber(), nonEMailLabels_HomePhone);
                    }
                }
            }
            else
            {
                //clear Phonehome
                wContact.PhoneNumbers["Personal", "Voice"] = null;
            }

            // Work phones use the Business and Voice labels, and an empty PhoneWork clears that
            // slot.
            if (!string.IsNullOrEmpty(contactInfo.PhoneWork))
            {
                //newPhoneWork
                string[] nonEMailLabels_WorkPhone = { "Business", "Voice" };
                str = ContactInfoValueParser(contactInfo.PhoneWork);
                isPreferred = true;
                foreach (string Key in str)
                {
                    PhoneNumberBuilder builder = new PhoneNumberBuilder(wContact.PhoneNumbers["Business", "Voice"]);
                    builder.Number = Key;
                    if (isPreferred)
                    {
                        wContact.PhoneNumbers["Business", "Voice"] = builder.ToPhoneNumber();
                        isPreferred = false; //clear
                    }
                    else if (!PhoneNumberAlreadyExist(wContact, Key))
                    {
                        wContact.PhoneNumbers.Add(builder.ToPhoneNumber(), nonEMailLabels_WorkPhone);
                    }
                }
            }
            else
            {
                //clear Phonework
                wContact.PhoneNumbers["Business", "Voice"] = null;
            }

            // Home faxes use the Personal and Fax labels, and an empty FaxHome clears that slot.
            if (!string.IsNullOrEmpty(contactInfo.FaxHome))
            {
                //newFaxHome
                string[] nonEMailLabels_HomeFax = { "Personal", "Fax" };
                str = ContactInfoValueParser(contactInfo.FaxHome);
                isPreferred = true;
                foreach (string Key in str)
                {
                    PhoneNumberBuilder builder = new PhoneNumberBuilder(wContact.PhoneNumbers["Personal", "Fax"]);
                    builder.Number = Key;
                    if (isPreferred)
                    {
                        wContact.PhoneNumbers["Personal", "Fax"] = builder.ToPhoneNumber();
                        isPreferred = false; //clear
                    }
                    else if (!PhoneNumberAlreadyExist(wContact, Key))
                    {
                        wContact.PhoneNumbers.Add(builder.ToPhoneNumber(), nonEMailLabels_HomeFax);
                    }
                }
            }
            else
            {
                //clear Faxhome
                wContact.PhoneNumbers["Personal", "Fax"] = null;
            }
            // Work faxes use the Business and Fax labels, and an empty FaxWork clears that slot.
            if (!string.IsNullOrEmpty(contactInfo.FaxWork))
            {
                //newFaxWork
                string[] nonEMailLabels_WorkFax = { "Business", "Fax" };
                str = ContactInfoValueParser(contactInfo.FaxWork);
                isPreferred = true;
                foreach (string Key in str)
                {
                    PhoneNumberBuilder builder = new PhoneNumberBuilder(wContact.PhoneNumbers["Business", "Fax"]);
                    builder.Number = Key;
                    if (isPreferred)
                    {
                        wContact.PhoneNumbers["Business", "Fax"] = builder.ToPhoneNumber();
                        isPreferred = false; //clear
                    }
                    else if (!PhoneNumberAlreadyExist(wContact, Key))
                    {
                        wContact.PhoneNumbers.Add(builder.ToPhoneNumber(), nonEMailLabels_WorkFax);
                    }
                }
            }
            else
            {
                //clear Faxwork
                wContact.PhoneNumbers["Business", "Fax"] = null;
            }

            // Mobile numbers use the plain Cellular label, and an empty PhoneMobile clears the
            // Cellular slot.
            if (!string.IsNullOrEmpty(contactInfo.PhoneMobile))
            {
                //newPhoneMobile
                string[] nonEMailLabels_MobilePhone = { "Cellular" };
                str = ContactInfoValueParser(contactInfo.PhoneMobile);
                isPreferred = true;
                foreach (string Key in str)
                {
                    // The builder starts from whatever entry the Cellular lookup returns, so its
                    // other properties carry over.
                    PhoneNumberBuilder builder = new PhoneNumberBuilder(wContact.PhoneNumbers["Cellular"]);
                    builder.Number = Key;
                    if (isPreferred)
                    {
                        // A number labelled both Personal and Cellular is removed before the plain
                        // Cellular slot is written, so one mobile number does not remain in two
                        // entries.
                        wContact.PhoneNumbers["Personal", "Cellular"] = null;

                        // Written after the Personal Cellular entry is cleared, so this becomes
                        // the mobile entry the read path finds under Cellular.
                        wContact.PhoneNumbers["Cellular"] = builder.ToPhoneNumber();
                        isPreferred = false; //clear
                    }
                    else if (!PhoneNumberAlreadyExist(wContact, Key))
                    {
                        // Extra mobile numbers carry only the Cellular label.
                        wContact.PhoneNumbers.Add(builder.ToPhoneNumber(), nonEMailLabels_MobilePhone);
                    }
                }
            }
            else
            {
                //clear PhoneMobile
                wContact.PhoneNumbers["Cellular"] = null;
            }
            // Car phones are stored under Personal and Car. The read path tests only Car, so the
            // Personal label does not change where they land.
            if (!string.IsNullOrEmpty(contactInfo.PhoneCar))
            {
                //newCarPhone
                string[] nonEMailLabels_CarPhone = { "Personal", "Car" };
                str = ContactInfoValueParser(contactInfo.PhoneCar);
                isPreferred = true;
                foreach (string Key in str)
                {
                    PhoneNumberBuilder builder = new PhoneNumberBuilder(wContact.PhoneNumbers["Personal", "Car"]);
                    builder.Number = Key;
                    if (isPreferred)
                    {
                        wContact.PhoneNumbers["Personal", "Car"] = builder.ToPhoneNumber();
                        isPreferred = false; //clear
                    }
                    else if (!PhoneNumberAlreadyExist(wContact, Key))
                    {
                        wContact.PhoneNumbers.Add(builder.ToPhoneNumber(), nonEMailLabels_CarPhone);
                    }
                }
            }
            else
            {
                //clear Phonecar
                wContact.PhoneNumbers["Personal", "Car"] = null;
            }
            // Pagers are stored under Personal and Pager. The read path matches them on Pager
            // alone.
            if (!string.IsNullOrEmpty(contactInfo.Pager))
            {
                //newPager
                string[] nonEMailLabels_Pager = { "Personal", "Pager" };
                str = ContactInfoValueParser(contactInfo.Pager);
                isPreferred = true;
                foreach (string Key in str)
                {
                    PhoneNumberBuilder builder = new PhoneNumberBuilder(wContact.PhoneNumbers["Personal", "Pager"]);
                    builder.Number = Key;
                    if (isPreferred)
                    {
                        wContact.PhoneNumbers["Personal", "Pager"] = builder.ToPhoneNumber();
                        isPreferred = false; //clear
                    }
                    else if (!PhoneNumberAlreadyExist(wContact, Key))
                    {
                        wContact.PhoneNumbers.Add(builder.ToPhoneNumber(), nonEMailLabels_Pager);
                    }
                }
            }
            else
            {
                //clear Pager
                wContact.PhoneNumbers["Personal", "Pager"] = null;
            }
            #endregion
            #region //People
            // The assistant phone is stored only when an assistant name is present. Without a
            // name, PhoneAssistant is not written at all.
            if (!string.IsNullOrEmpty(contactInfo.AssistantName))
            {
                // The builder starts from the name alone; a phone is added only when
                // PhoneAssistant has text.
                PersonBuilder personBuilder0 = new PersonBuilder(contactInfo.AssistantName);
                if (!string.IsNullOrEmpty(contactInfo.PhoneAssistant))
                {
                    str = ContactInfoValueParser(contactInfo.PhoneAssistant);
                    // Only the first assistant phone in the tab list is kept, because a person
                    // holds a single phone.
                    personBuilder0.Phone = str[0];
                }
                // Assigning by label replaces any earlier assistant entry as a whole.
                wContact.People["wab:Assistant"] = personBuilder0.ToPerson();
            }
            else
            {
                // A person with an empty name stands for "no assistant"; the read path ignores
                // names that are empty.
                wContact.People["wab:Assistant"] = new PersonBuilder("").ToPerson();
            }

            // Spouse is written as a name-only person. An empty field writes an empty-name person,
            // which the read path treats as no spouse.
            if (!string.IsNullOrEmpty(contactInfo.Spouse))
            {
                PersonBuilder personBuilder1 = new PersonBuilder(contactInfo.Spouse);
                wContact.People["wab:Spouse"] = personBuilder1.ToPerson();
            }
            else
            {
                wContact.People["wab:Spouse"] = new PersonBuilder("").ToPerson();
            }

            // Children is written as one person whose name is the whole field, matching the single
            // name the read path produces.
            if (!string.IsNullOrEmpty(contactInfo.Children))
            {
                PersonBuilder personBuilder2 = new PersonBuilder(contactInfo.Children);
                wContact.People["wab:Child"] = personBuilder2.ToPerson();
            }
            else
            {
                wContact.People["wab:Child"] = new PersonBuilder("").ToPerson();
            }
            #endregion
            #region //Addresses
            // Both addresses are always rewritten, and a missing field becomes an empty string so
            // that stale values are cleared.
            PhysicalAddressBuilder addressBuilder = new PhysicalAddressBuilder(wContact.Addresses["Personal"]);
            // The builder starts from the stored Personal address, so any properties not set here
            // are kept from it.
            addressBuilder.Street = !string.IsNullOrEmpty(contactInfo.StreetHome)
                                    ? contactInfo.StreetHome
                                    : string.Empty;
            addressBuilder.City = !string.IsNullOrEmpty(contactInfo.CityHome)
                                    ? contactInfo.CityHome
                                    : string.Empty;
            addressBuilder.ZipCode = !string.IsNullOrEmpty(contactInfo.ZipcodeHome)
                                        ? contactInfo.ZipcodeHome
                                        : string.Empty;
            addressBuilder.State = !string.IsNullOrEmpty(contactInfo.StateHome)
                                        ? contactInfo.StateHome
                                        : string.Empty;
            addressBuilder.Country = !string.IsNullOrEmpty(contactInfo.CountryHome)
                                        ? contactInfo.CountryHome
                                        : string.Empty;
            // Assigning replaces the Personal address, even when every field is now empty.
            wContact.Addresses["Personal"] = addressBuilder.ToPhysicalAddress();

            // The same steps rebuild the Business address from the work fields.
            addressBuilder = new PhysicalAddressBuilder(wContact.Addresses["Business"]);
            addressBuilder.Street = !string.IsNullOrEmpty(contactInfo.StreetWork)
                                    ? contactInfo.StreetWork
                                    : string.Empty;
            addressBuilder.City = !string.IsNullOrEmpty(contactInfo.CityWork)
                                    ? contactInfo.CityWork
                                    : string.Empty;
            addressBuilder.ZipCode = !string.IsNullOrEmpty(contactInfo.ZipcodeWork)
                                        ? contactInfo.ZipcodeWork
                                        : string.Empty;
            addressBuilder.State = !string.IsNullOrEmpty(contactInfo.StateWork)
                                        ? contactInfo.StateWork
                                        : string.Empty;
            addressBuilder.Country = !string.IsNullOrEmpty(contactInfo.CountryWork)
                                        ? contactInfo.CountryWork
                                        : string.Empty;
            // With no work fields set, this writes a Business address whose five fields are all
            // empty.
            wContact.Addresses["Business"] = addressBuilder.ToPhysicalAddress();

            #endregion
            #region //IMAddresses
            // IM handles are only ever added here, never removed. The tab-joined handles of one
            // protocol are split again, and the duplicate check compares "protocol:handle" text for
            // each, for example "X-AIM:name".
            if (!string.IsNullOrEmpty(contactInfo.IM_AIM))
            {
                //AIM
                foreach (string handle in ContactInfoValueParser(contactInfo.IM_AIM))
                {
                    // For example, handle "name" is checked as "X-AIM:name". The match is ordinal
                    // and case-sensitive, so "Name" would be added as a separate entry.
                    if (!IMAddressAlreadyExist(wContact, "X-AIM:" + handle))
                    {
                        // The builder takes the handle first and the protocol second.
                        IMAddressBuilder im_aimBuilder = new IMAddressBuilder(handle, "X-AIM");
                        wContact.IMAddresses.Add(im_aimBuilder.ToIMAddress());
                    }
                }
            }
            if (!string.IsNullOrEmpty(contactInfo.IM_ICQ))
            {
                //ICQ
                foreach (string handle in ContactInfoValueParser(contactInfo.IM_ICQ))
                {
                    if (!IMAddressAlreadyExist(wContact, "X-ICQ:" + handle))
                    {
                        IMAddressBuilder im_icqBuilder = new IMAddressBuilder(handle, "X-ICQ");
                        wContact.IMAddresses.Add(im_icqBuilder.ToIMAddress());
                    }
                }
            }
            if (!string.IsNullOrEmpty(contactInfo.IM_GOOGLE))
            {
                //GOOGLE
                foreach (string handle in ContactInfoValueParser(contactInfo.IM_GOOGLE))
                {
                    // IM_GOOGLE handles are written under X-JABBER, the same protocol the read
                    // path maps to IM_GOOGLE.
                    if (!IMAddressAlreadyExist(wContact, "X-JABBER:" + handle))
                    {
                        IMAddressBuilder im_googleBuilder = new IMAddressBuilder(handle, "X-JABBER");
                        wContact.IMAddresses.Add(im_googleBuilder.ToIMAddress());
                    }
                }
            }
            if (!string.IsNullOrEmpty(contactInfo.IM_MSN))
            {
                //MSN
                foreach (string handle in ContactInfoValueParser(contactInfo.IM_MSN))
                {
                    if (!IMAddressAlreadyExist(wContact, "X-MSN:" + handle))
                    {
                        IMAddressBuilder im_msnBuilder = new IMAddressBuilder(handle, "X-MSN");
                        wContact.IMAddresses.Add(im_msnBuilder.ToIMAddress());
                    }
                }
            }
            if (!string.IsNullOrEmpty(contactInfo.IM_YAHOO))
            {
                //YAHOO
                foreach (string handle in ContactInfoValueParser(contactInfo.IM_YAHOO))
                {
                    if (!IMAddressAlreadyExist(wContact, "X-YAHOO:" + handle))
                    {
                        IMAddressBuilder im_yahooBuilder = new IMAddressBuilder(handle, "X-YAHOO");
                        wContact.IMAddresses.Add(im_yahooBuilder.ToIMAddress());
                    }
                }
            }
            #endregion
            #region //Notes
            // Notes are always overwritten, so an empty Note clears any stored text.
            if (!string.IsNullOrEmpty(contactInfo.Note))
            {
                wContact.Notes = contactInfo.Note;//Note
            }
            else
            {
                // string.Empty is written instead of null to clear the notes.
                wContact.Notes = string.Empty;
            }
            #endregion
            #region //Positions
            // The builder starts from the stored Business position, so fields not set here come
            // from it.
            PositionBuilder positionBuilder = new PositionBuilder(wContact.Positions["Business"]);

            // The position is always written under the Business label, and empty fields clear the
            // stored values.
            positionBuilder.Company = string.IsNullOrEmpty(contactInfo.Company) ? "" : contactInfo.Company;//Company
            positionBuilder.Department = string.IsNullOrEmpty(contactInfo.Department) ? "" : contactInfo.Department;//Department
            positionBuilder.JobTitle = string.IsNullOrEmpty(contactInfo.Jobtitle) ? "" : contactInfo.Jobtitle;//Jobtitle
            positionBuilder.Office = string.IsNullOrEmpty(contactInfo.OfficeLocation) ? "" : contactInfo.OfficeLocation; //OfficeLocation;;
            // Only the Business position is written. Other positions on the contact are left as
            // they are.
            wContact.Positions["Business"] = positionBuilder.ToPosition();
            #endregion
            #region //Dates
            // Convert.ToDateTime throws FormatException on text it cannot parse. That is not
            // caught here, so the URL and photo steps after it would not run.
            if (!string.IsNullOrEmpty(contactInfo.Birthday))
            {
                // Convert.ToDateTime uses the current culture; the year/month/day form written by
                // the read path is expected here.
                wContact.Dates["wab:Birthday"] = Convert.ToDateTime(contactInfo.Birthday); //Birthday
            }
            else
            {
                // Assigning null clears the stored birthday.
                wContact.Dates["wab:Birthday"] = null;
            }
            if (!string.IsNullOrEmpty(contactInfo.Anniversary))
            {
                // Anniversary uses the same parsing and the same failure behaviour as Birthday.
                wContact.Dates["wab:Anniversary"] = Convert.ToDateTime(contactInfo.Anniversary); //Anniversary;
            }
            else
            {
                // Assigning null clears the stored anniversary.
                wContact.Dates["wab:Anniversary"] = null;
            }
            #endregion
            // A URL that cannot be parsed is logged and skipped so that the other URL and the
            // remaining fields are still saved.
            try
            {
                #region //Urls
                // An empty WebHome clears the Personal URL by assigning null.
                if (!string.IsNullOrEmpty(contactInfo.WebHome))
                {
                    //WebHome
                    if (!contactInfo.WebHome.StartsWith("http://") && !contactInfo.WebHome.StartsWith("https://"))
                    {
                        contactInfo.WebHome = "http://" + contactInfo.WebHome;
                    }
                    // If the Uri constructor throws, this assignment is not reached and the
                    // Personal URL keeps its old value.
                    wContact.Urls["Personal"] = new Uri(contactInfo.WebHome);
                }
                else
                {
                    //clear Urls
                    wContact.Urls["Personal"] = null;
                }
            }
            catch (Exception ex)
            {
                // The message and stack trace are joined with a newline into one log entry; null
                // is passed as the first argument.
                WindowsContactsProvider.writelog(null, "ContactInfoToWindowsContacts failed in Url: " + ex.Message + "\n" + ex.StackTrace);
            }
            try
            {
                // The same steps apply to WebWork under the Business label, inside its own try
                // block.
                if (!string.IsNullOrEmpty(contactInfo.WebWork))
                {
                    //WebWork
                    if (!contactInfo.WebWork.StartsWith("http://") && !contactInfo.WebWork.StartsWith("https://"))
                    {
                        contactInfo.WebWork = "http://" + contactInfo.WebWork;
                    }
                    // If this Uri constructor throws, the Business URL keeps its previous value.
                    wContact.Urls["Business"] = new Uri(contactInfo.WebWork);
                }
                else
                {
                    //clear Urls
                    wContact.Urls["Business"] = null;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Logs the Business URL failure in the same format as the Personal one.
                WindowsContactsProvider.writelog(null, "ContactInfoToWindowsContacts failed in Url: " + ex.Message + "\n" + ex.StackTrace);
            }
            #region //Photos
            // An empty PhotoBase64 replaces the UserTile with a photo built from an empty
            // PhotoBuilder, which removes the stored picture.
            if (!string.IsNullOrEmpty(contactInfo.PhotoBase64))
            {
                // Base64 text that cannot be decoded is logged and the photo is skipped, while the
                // other fields are kept.
                try
                {
                    //new photo
                    MemoryStream picStream = new MemoryStream(Convert.FromBase64String(contactInfo.PhotoBase64));
                    // The builder starts from the current UserTile, and only its Value stream is
                    // replaced.
                    PhotoBuilder photoBuilder = new PhotoBuilder(wContact.Photos["UserTile"]);
                    photoBuilder.Value = picStream;
                    // Assigning replaces the UserTile photo with the newly built one.
                    wContact.Photos["UserTile"] = photoBuilder.ToPhoto();
                }
                catch (Exception ex)
                {
                    // Convert.FromBase64String throws FormatException on text that is not valid
                    // Base64, which lands here.
                    WindowsContactsProvider.writelog(null, "ContactInfoToWindowsContacts failed in photo: " + ex.Message + "\n" + ex.StackTrace);
                }
            }
            else
            {
                //clear Photo
                wContact.Photos["UserTile"] = new PhotoBuilder().ToPhoto();
            }
            #endregion
            return true;
        }

        /// <summary>
        /// clear WindowsContact
        /// </summary>
        /// <param name="wContact"></param>
        protected static void WindowsContactClear(ref Microsoft.Communications.Contacts.Contact wContact)
        {
            // Resets only some slots: the spouse, both addresses, the Business position, both
            // dates and the Personal URL. Names, e-mail, phones, IM handles, notes, photos and the
            // Business URL are left as they are.
            PersonBuilder personBuilder = new PersonBuilder("");
            wContact.People["wab:Spouse"] = personBuilder.ToPerson();
            PhysicalAddressBuilder addressBuilder = new PhysicalAddressBuilder(wContact.Addresses["Personal"]);
            // The chained assignment sets all five address fields to "" at once, while keeping
            // other properties from the stored address.
            addressBuilder.Street = addressBuilder.City = addressBuilder.ZipCode = addressBuilder.State = addressBuilder.Country
                                = "";
            wContact.Addresses["Personal"] = addressBuilder.ToPhysicalAddress();
            addressBuilder = new PhysicalAddressBuilder(wContact.Addresses["Business"]);
            addressBuilder.Street = addressBuilder.City = addressBuilder.ZipCode = addressBuilder.State = addressBuilder.Country
                                = "";
            wContact.Addresses["Business"] = addressBuilder.ToPhysicalAddress();
            PositionBuilder positionBuilder = new PositionBuilder(wContact.Positions["Business"]);
            // The four position fields are emptied the same way, and other properties come from
            // the stored Business position.
            positionBuilder.Company = positionBuilder.Department = positionBuilder.JobTitle = positionBuilder.Office = "";
            wContact.Positions["Business"] = positionBuilder.ToPosition();
            // Assigning null removes each date, which matches how the write path clears an empty
            // date.
            wContact.Dates["wab:Birthday"] = null;
            wContact.Dates["wab:Anniversary"] = null;
            wContact.Urls["Personal"] = null;
        }

        /// <summary>
        /// clear ContactInfo
        /// </summary>
        /// <param name="contactInfo"></param>
        protected static void ContactInfoClear(ref ContactInfo contactInfo)
        {
            // Every field is set to null, including Category and PhoneRadio, which the read path
            // never fills. Afterwards IsNullOrEmpty is true for every field.
            contactInfo.Anniversary = null;
            contactInfo.AssistantName = null;
            contactInfo.Birthday = null;
            contactInfo.Category = null;
            contactInfo.Children = null;
            contactInfo.CityHome = null;
            contactInfo.CityOther = null;
            contactInfo.CityWork = null;
            contactInfo.Company = null;
            contactInfo.CountryHome = null;
            contactInfo.CountryOther = null;
            contactInfo.CountryWork = null;
            contactInfo.Department = null;
            contactInfo.FaxHome = null;
            contactInfo.FaxWork = null;
            contactInfo.Firstname = null;
            contactInfo.Fullname = null;
            contactInfo.IM_AIM = null;
            contactInfo.IM_GOOGLE = null;
            contactInfo.IM_ICQ = null;
            contactInfo.IM_MSN = null;
            contactInfo.IM_YAHOO = null;
            contactInfo.Jobtitle = null;
            contactInfo.Lastname = null;
            contactInfo.MailHome = null;
            contactInfo.MailOther = null;
            contactInfo.MailWork = null;
            contactInfo.Middlename = null;
            contactInfo.Nickname = null;
            contactInfo.Note = null;
            contactInfo.OfficeLocation = null;
            contactInfo.Pager = null;
            contactInfo.PhoneAssistant = null;
            contactInfo.PhoneCar = null;
            contactInfo.PhoneHome = null;
            contactInfo.PhoneMobile = null;
            contactInfo.PhoneRadio = null;
            contactInfo.PhoneWork = null;
            contactInfo.PhotoBase64 = null;
            contactInfo.Spouse = null;
            contactInfo.StateHome = null;
            contactInfo.StateOther = null;
            contactInfo.StateWork = null;
            contactInfo.StreetHome = null;
            contactInfo.StreetOther = null;
            contactInfo.StreetWork = null;
            contactInfo.Suffix = null;
            contactInfo.Title = null;
            contactInfo.WebHome = null;
            contactInfo.WebWork = null;
            contactInfo.ZipcodeHome = null;
            contactInfo.ZipcodeOther = null;
            contactInfo.ZipcodeWork = null;
        }

        /// <summary>
        /// set contact info limit
        /// </summary>
        /// <param name="contactInfo"></param>
        protected static void ContactInfoSetLimit(ref ContactInfo contactInfo)
        {
            // Each field is cut with Substring to its first N characters. A tab-joined list can be
            // cut in the middle of a value, so its last item may end up shortened.
            if (!string.IsNullOrEmpty(contactInfo.AssistantName) && contactInfo.AssistantName.Length > POOMCharsLimit)
            {
                contactInfo.AssistantName = contactInfo.AssistantName.Substring(0, POOMCharsLimit);
            }

            // Category is limited to 255 characters instead of POOMCharsLimit.
            if (!string.IsNullOrEmpty(contactInfo.Category) && contactInfo.Category.Length > 255)
            {
                contactInfo.Category = contactInfo.Category.Substring(0, 255);
            }

            if (!string.IsNullOrEmpty(contactInfo.Children) && contactInfo.Children.Length > POOMCharsLimit)
            {
                contactInfo.Children = contactInfo.Children.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.CityHome) && contactInfo.CityHome.Length > POOMCharsLimit)
            {
                contactInfo.CityHome = contactInfo.CityHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.CityOther) && contactInfo.CityOther.Length > POOMCharsLimit)
            {
                contactInfo.CityOther = contactInfo.CityOther.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.CityWork) && contactInfo.CityWork.Length > POOMCharsLimit)
            {
                contactInfo.CityWork = contactInfo.CityWork.Substring(0, POOMCharsLimit);
            }

            // Company is also limited to 255, while the other position fields below use
            // POOMCharsLimit.
            if (!string.IsNullOrEmpty(contactInfo.Company) && contactInfo.Company.Length > 255)
            {
                contactInfo.Company = contactInfo.Company.Substring(0, 255);
            }

            if (!string.IsNullOrEmpty(contactInfo.CountryHome) && contactInfo.CountryHome.Length > POOMCharsLimit)
            {
                contactInfo.CountryHome = contactInfo.CountryHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.CountryOther) && contactInfo.CountryOther.Length > POOMCharsLimit)
            {
                contactInfo.CountryOther = contactInfo.CountryOther.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.CountryWork) && contactInfo.CountryWork.Length > POOMCharsLimit)
            {
                contactInfo.CountryWork = contactInfo.CountryWork.Substring(0, POOMCharsLimit);
            }

            // Department uses the general limit, unlike Company above.
            if (!string.IsNullOrEmpty(contactInfo.Department) && contactInfo.Department.Length > POOMCharsLimit)
            {
                contactInfo.Department = contactInfo.Department.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.FaxHome) && contactInfo.FaxHome.Length > POOMCharsLimit)
            {
                contactInfo.FaxHome = contactInfo.FaxHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.FaxWork) && contactInfo.FaxWork.Length > POOMCharsLimit)
            {
                contactInfo.FaxWork = contactInfo.FaxWork.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Firstname) && contactInfo.Firstname.Length > POOMCharsLimit)
            {
                contactInfo.Firstname = contactInfo.Firstname.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Fullname) && contactInfo.Fullname.Length > POOMCharsLimit)
            {
                contactInfo.Fullname = contactInfo.Fullname.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Jobtitle) && contactInfo.Jobtitle.Length > POOMCharsLimit)
            {
                contactInfo.Jobtitle = contactInfo.Jobtitle.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Lastname) && contactInfo.Lastname.Length > POOMCharsLimit)
            {
                contactInfo.Lastname = contactInfo.Lastname.Substring(0, POOMCharsLimit);
            }

            // For example, a MailHome list of 1100 characters keeps characters 0 to 1021.
            if (!string.IsNullOrEmpty(contactInfo.MailHome) && contactInfo.MailHome.Length > POOMCharsLimit)
            {
                contactInfo.MailHome = contactInfo.MailHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.MailOther) && contactInfo.MailOther.Length > POOMCharsLimit)
            {
                contactInfo.MailOther = contactInfo.MailOther.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.MailWork) && contactInfo.MailWork.Length > POOMCharsLimit)
            {
                contactInfo.MailWork = contactInfo.MailWork.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Middlename) && contactInfo.Middlename.Length > POOMCharsLimit)
            {
                contactInfo.Middlename = contactInfo.Middlename.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Nickname) && contactInfo.Nickname.Length > POOMCharsLimit)
            {
                contactInfo.Nickname = contactInfo.Nickname.Substring(0, POOMCharsLimit);
            }

            // Note has its own, larger limit: 12000 characters become the first 10000.
            if (!string.IsNullOrEmpty(contactInfo.Note) && contactInfo.Note.Length > 10000)
            {
                contactInfo.Note = contactInfo.Note.Substring(0, 10000);
            }

            if (!string.IsNullOrEmpty(contactInfo.OfficeLocation) && contactInfo.OfficeLocation.Length > POOMCharsLimit)
            {
                contactInfo.OfficeLocation = contactInfo.OfficeLocation.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Pager) && contactInfo.Pager.Length > POOMCharsLimit)
            {
                contactInfo.Pager = contactInfo.Pager.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.PhoneAssistant) && contactInfo.PhoneAssistant.Length > POOMCharsLimit)
            {
                contactInfo.PhoneAssistant = contactInfo.PhoneAssistant.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.PhoneCar) && contactInfo.PhoneCar.Length > POOMCharsLimit)
            {
                contactInfo.PhoneCar = contactInfo.PhoneCar.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.PhoneHome) && contactInfo.PhoneHome.Length > POOMCharsLimit)
            {
                contactInfo.PhoneHome = contactInfo.PhoneHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.PhoneMobile) && contactInfo.PhoneMobile.Length > POOMCharsLimit)
            {
                contactInfo.PhoneMobile = contactInfo.PhoneMobile.Substring(0, POOMCharsLimit);
            }

            // PhoneRadio is always null after the read path, so this check never cuts anything
            // there.
            if (!string.IsNullOrEmpty(contactInfo.PhoneRadio) && contactInfo.PhoneRadio.Length > POOMCharsLimit)
            {
                contactInfo.PhoneRadio = contactInfo.PhoneRadio.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.PhoneWork) && contactInfo.PhoneWork.Length > POOMCharsLimit)
            {
                contactInfo.PhoneWork = contactInfo.PhoneWork.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Spouse) && contactInfo.Spouse.Length > POOMCharsLimit)
            {
                contactInfo.Spouse = contactInfo.Spouse.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.StateHome) && contactInfo.StateHome.Length > POOMCharsLimit)
            {
                contactInfo.StateHome = contactInfo.StateHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.StateOther) && contactInfo.StateOther.Length > POOMCharsLimit)
            {
                contactInfo.StateOther = contactInfo.StateOther.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.StateWork) && contactInfo.StateWork.Length > POOMCharsLimit)
            {
                contactInfo.StateWork = contactInfo.StateWork.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.StreetHome) && contactInfo.StreetHome.Length > POOMCharsLimit)
            {
                contactInfo.StreetHome = contactInfo.StreetHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.StreetOther) && contactInfo.StreetOther.Length > POOMCharsLimit)
            {
                contactInfo.StreetOther = contactInfo.StreetOther.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.StreetWork) && contactInfo.StreetWork.Length > POOMCharsLimit)
            {
                contactInfo.StreetWork = contactInfo.StreetWork.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Suffix) && contactInfo.Suffix.Length > POOMCharsLimit)
            {
                contactInfo.Suffix = contactInfo.Suffix.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.Title) && contactInfo.Title.Length > POOMCharsLimit)
            {
                contactInfo.Title = contactInfo.Title.Substring(0, POOMCharsLimit);
            }

            // The web fields hold the AbsoluteUri text, which is cut like any other string.
            if (!string.IsNullOrEmpty(contactInfo.WebHome) && contactInfo.WebHome.Length > POOMCharsLimit)
            {
                contactInfo.WebHome = contactInfo.WebHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.WebWork) && contactInfo.WebWork.Length > POOMCharsLimit)
            {
                contactInfo.WebWork = contactInfo.WebWork.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.ZipcodeHome) && contactInfo.ZipcodeHome.Length > POOMCharsLimit)
            {
                contactInfo.ZipcodeHome = contactInfo.ZipcodeHome.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.ZipcodeOther) && contactInfo.ZipcodeOther.Length > POOMCharsLimit)
            {
                contactInfo.ZipcodeOther = contactInfo.ZipcodeOther.Substring(0, POOMCharsLimit);
            }

            if (!string.IsNullOrEmpty(contactInfo.ZipcodeWork) && contactInfo.ZipcodeWork.Length > POOMCharsLimit)
            {
                contactInfo.ZipcodeWork = contactInfo.ZipcodeWork.Substring(0, POOMCharsLimit);
            }
        }

        /// <summary>
        /// get value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected static string[] ContactInfoValueParser(string value)
        {
            // Splits on tab only, and RemoveEmptyEntries drops blanks. For example "a\t\tb" gives
            // ["a","b"] and "\t" gives an empty array. A null value would throw, so every caller
            // checks IsNullOrEmpty first.
            string[] separated = { "\t" };
            return value.Split(separated, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// check whether the Physical address has existed
        /// </summary>
        /// <param name="wcontact"></param>
        /// <param name="targetAddress"></param>
        /// <returns></returns>
        protected static bool PhysicalAddressAlreadyExist(Microsoft.Communications.Contacts.Contact wcontact, string targetAddress)
        {
            // Compares the target text with each address's ToString form, so two addresses are
            // equal only when that text matches exactly.
            foreach (PhysicalAddress phy in wcontact.Addresses)
            {
                // Returns at the first match; an empty collection gives false.
                if (targetAddress == phy.ToString()) { return true; }
            }
            return false;
        }

        /// <summary>
        /// check whether the EMailAlreadyExist has existed
        /// </summary>
        /// <param name="wcontact"></param>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        protected static bool EMailAlreadyExist(Microsoft.Communications.Contacts.Contact wcontact, string emailAddress)
        {
            // Checks every address under any label, comparing with ordinal, case-sensitive string
            // equality, so "A@x" and "a@x" count as different.
            foreach (EmailAddress eMailAddress in wcontact.EmailAddresses)
            {
                if (eMailAddress.Address == emailAddress) { return true; }
            }
            return false;
        }

        /// <summary>
        /// check whether the IM Address has existed
        /// </summary>
        /// <param name="wcontact"></param>
        /// <param name="targetAddress"></param>
        /// <returns></returns>
        protected static bool IMAddressAlreadyExist(Microsoft.Communications.Contacts.Contact wcontact, string targetAddress)
        {
            foreach (IMAddress im_address in wcontact.IMAddresses)
            {
                // Each entry is rebuilt as "protocol:handle" text, for example "X-MSN:name", to
                // match the form the callers pass in.
                if (targetAddress == im_address.Protocol + ":" + im_address.Handle) { return true; }
            }
            return false;
        }

        /// <summary>
        /// check whether the Phone Number has existed
        /// </summary>
        /// <param name="wcontact"></param>
        /// <param name="targetPhone"></param>
        /// <returns></returns>
        protected static bool PhoneNumberAlreadyExist(Microsoft.Communications.Contacts.Contact wcontact, string targetPhone)
        {
            // Checks every number on the contact whatever its labels. The text must match exactly,
            // so "555 1234" and "5551234" count as different numbers.
            foreach (PhoneNumber phoneNumber in wcontact.PhoneNumbers)
            {
                if (targetPhone == phoneNumber.Number) { return true; }
            }
            // false is returned only after every number has been compared without a match.
            return false;
        }
    }
}
