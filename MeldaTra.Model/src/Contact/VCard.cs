/*
 * Converts between vCard text and contact data. Read unfolds the file's physical lines, cuts them
 * into cards at BEGIN and END, decodes quoted-printable values with their charset and stores each
 * property as a Line. SaveInfo maps those lines onto an IContactData, and LoadInfo builds them
 * from one. Write runs LoadInfo per contact, then escapes and folds the lines. The only state is
 * _lines, which LoadInfo clears first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

using MeldaTra.Interfaces.Contact;

namespace MeldaTra.Model.Contact
{
    /// <summary>
    /// One vCard, held as its content lines. SaveInfo fills a contact from the card and LoadInfo
    /// fills the card from a contact, as the contact forms do. Reads versions 2.1 and 3.0, writes
    /// 3.0.
    /// </summary>
    public class VCard : IDataLoader, IDataSaver
    {
        /// <summary>
        /// A content line: its name, its types (with 2.1's bare parameters and the encoding) in
        /// upper case, and its value split at the unescaped semicolons and unescaped.
        /// </summary>
        class Line
        {
            public string Name;
            public HashSet<string> Types;
            public string[] Parts;
        }

        /// <summary>
        /// Keeps the card's order, so when a property repeats, SaveInfo lets the last line win.
        /// </summary>
        readonly List<Line> _lines = new List<Line>();

        /// <summary>
        /// Every card of the file, in order; a file without BEGIN:VCARD gives none.
        /// </summary>
        public static List<VCard> Read(string path)
        {
            // Unfolding: a line starting with a blank continues the one before (2.1 keeps the
            // blank, 3.0 drops it), as does the line after a quoted-printable one ending in '='.
            var text = new List<string>();
            // Set from each VERSION line as it passes, so it governs the continuation lines that
            // follow; before any VERSION line it is false and the 3.0 rule applies.
            bool v21 = false;
            foreach (string raw in File.ReadAllLines(path))
            {
                string prev = text.Count > 0 ? text[text.Count - 1] : null;
                // Only a parameter before the first colon of the previous line counts; the
                // trailing '=' is dropped and the next line is appended whole, even if it starts
                // with a blank.
                if (prev != null && prev.EndsWith("=") && prev.Split(':')[0].ToUpperInvariant().Contains("QUOTED-PRINTABLE"))
                    text[text.Count - 1] = prev.Substring(0, prev.Length - 1) + raw;
                else if (prev != null && raw.Length > 0 && (raw[0] == ' ' || raw[0] == '\t'))
                    text[text.Count - 1] = prev + (v21 ? raw : raw.Substring(1));
                else
                    text.Add(raw);
                // Tested on the raw line, so a VERSION line that was merged into the line above
                // still switches the mode.
                if (raw.ToUpperInvariant().StartsWith("VERSION:"))
                    v21 = raw.Trim().ToUpperInvariant() == "VERSION:2.1";
            }

            var cards = new List<VCard>();
            VCard card = null;
            foreach (string line in text)
            {
                int colon = line.IndexOf(':');
                // Lines without a colon, blank ones included, are skipped.
                if (colon < 0)
                    continue;
                string[] head = line.Substring(0, colon).Split(';');
                // A group prefix ("item1.EMAIL") is dropped.
                string name = head[0].Substring(head[0].IndexOf('.') + 1).ToUpperInvariant();
                string value = line.Substring(colon + 1);
                // A new BEGIN opens a new card even without an END before it; lines outside any
                // card find card null and are dropped.
                if (name == "BEGIN" && value.Trim().ToUpperInvariant() == "VCARD")
                    cards.Add(card = new VCard());
                else if (name == "END")
                    card = null;
                // VERSION is never stored, so Write always emits its own.
                if (card == null || name == "BEGIN" || name == "END" || name == "VERSION")
                    continue;

                var types = new HashSet<string>();
                string charset = "UTF-8";
                // "TYPE=HOME,WORK" adds HOME and WORK, a 2.1 bare "HOME" adds HOME, and
                // "ENCODING=QUOTED-PRINTABLE" adds QUOTED-PRINTABLE.
                foreach (string p in head.Skip(1))
                {
                    string[] kv = p.Split('=');
                    if (kv[0].ToUpperInvariant() == "CHARSET")
                        charset = kv[1];
                    else
                        types.UnionWith(kv[kv.Length - 1].Trim('"').ToUpperInvariant().Split(','));
                }
                if (types.Contains("QUOTED-PRINTABLE"))
                {
                    var bytes = new List<byte>();
                    for (int i = 0; i < value.Length; i++)
                    {
                        byte b;
                        // "=C3=A9" yields the bytes C3 and A9, which the UTF-8 charset decodes to
                        // "é"; any other character is added as its UTF-8 bytes.
                        if (value[i] == '=' && i + 2 < value.Length && byte.TryParse(value.Substring(i + 1, 2), NumberStyles.HexNumber, null, out b))
                        {
                            bytes.Add(b);
                            i += 2;
                        }
                        else
                            bytes.AddRange(Encoding.UTF8.GetBytes(value[i].ToString()));
                    }
                    value = Encoding.GetEncoding(charset).GetString(bytes.ToArray());
                }
                // Escapes are undone after quoted-printable decoding, so an encoded backslash
                // still escapes.
                card._lines.Add(new Line { Name = name, Types = types, Parts = Split(value) });
            }
            return cards;
        }

        /// <summary>
        /// Writes the contacts as one 3.0 card each into the file.
        /// </summary>
        public static void Write(string path, IEnumerable<IContactData> contacts)
        {
            // Every written line ends in CR LF.
            using (var writer = new StreamWriter(path) { NewLine = "\r\n" })
            {
                foreach (IContactData contact in contacts)
                {
                    var card = new VCard();
                    card.LoadInfo(contact);
                    writer.WriteLine("BEGIN:VCARD");
                    writer.WriteLine("VERSION:3.0");
                    foreach (Line l in card._lines)
                    {
                        // Backslashes are escaped first so the ones added for ",", ";" and
                        // newlines are not doubled; "a;b" becomes "a\;b", while the joining
                        // semicolons stay separators. PHOTO gets ENCODING=b, which Read turns into
                        // type B.
                        string line = l.Name + (l.Name == "PHOTO" ? ";ENCODING=b" : "") + (l.Types.Count > 0 ? ";TYPE=" + string.Join(",", l.Types) : "") +
                            ":" + string.Join(";", l.Parts.Select(p => p.Replace("\\", "\\\\").Replace(",", "\\,").Replace(";", "\\;").Replace("\n", "\\n")));
                        // Folded at 75 characters, each further line led by a blank.
                        for (int i = 0, n = 75; i < line.Length; i += n, n = 74)
                            writer.WriteLine((i == 0 ? "" : " ") + line.Substring(i, Math.Min(n, line.Length - i)));
                    }
                    writer.WriteLine("END:VCARD");
                }
            }
        }

        /// <summary>
        /// Fills the card from the contact; empty fields give no line.
        /// </summary>
        public void LoadInfo(IContactData dataSource)
        {
            // Clearing lets one card be refilled without keeping the previous contact's lines.
            _lines.Clear();
            // The trailing null leaves the fifth N component empty.
            Add("N", null, dataSource.LastName, dataSource.FirstName, dataSource.MiddleName, dataSource.Title, null);
            Add("FN", null, dataSource.FormattedName);
            Add("NICKNAME", null, dataSource.NickName);
            Add("EMAIL", "INTERNET,HOME", dataSource.HomeEmail);
            Add("EMAIL", "INTERNET,WORK", dataSource.WorkEmail);
            Add("TEL", "HOME", dataSource.HomePhone);
            Add("TEL", "WORK", dataSource.WorkPhone);
            Add("TEL", "CELL", dataSource.MobilePhone);
            Add("TEL", "FAX", dataSource.FaxPhone);
            // The two leading nulls leave post office box and extended address empty; street lines
            // joined by "\n" are written as "\n" escapes.
            Add("ADR", "HOME", null, null, Join(dataSource.HomeStreet), dataSource.HomeCity, dataSource.HomeState, dataSource.HomeZipCode, dataSource.HomeCountry);
            Add("ADR", "WORK", null, null, Join(dataSource.WorkStreet), dataSource.WorkCity, dataSource.WorkState, dataSource.WorkZipCode, dataSource.WorkCountry);
            Add("URL", "HOME", dataSource.HomeUrl);
            Add("URL", "WORK", dataSource.WorkUrl);
            Add("ORG", null, dataSource.Company, dataSource.Department);
            Add("TITLE", null, dataSource.JobTitle);
            // A null birthday gives null through ?. and so no line.
            Add("BDAY", null, dataSource.Birthday?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            Add("NOTE", null, Join(dataSource.Notes));
            // The photo is always re-encoded as PNG in base64, which SaveInfo accepts back because
            // of the B type.
            if (dataSource.Photo != null)
            {
                var stream = new MemoryStream();
                dataSource.Photo.Save(stream, ImageFormat.Png);
                Add("PHOTO", "PNG", Convert.ToBase64String(stream.ToArray()));
            }
        }

        /// <summary>
        /// Fills the contact from the card. A type WORK gives the work field, else the home one;
        /// the primary e-mail and phone follow InfoEdit's order.
        /// </summary>
        public void SaveInfo(IContactData dataStore)
        {
            var addresses = new Dictionary<AddressType, string[]>();
            var urls = new Dictionary<AddressType, string>();
            foreach (Line l in _lines)
            {
                // Rejoins the parts so single-valued properties get their unescaped semicolons
                // back: "a\;b" splits into "a" and "b" and becomes "a;b".
                string text = string.Join(";", l.Parts);
                // A line without a WORK type, or with no type at all, counts as home.
                AddressType type = l.Types.Contains("WORK") ? AddressType.Work : AddressType.Home;
                switch (l.Name)
                {
                    case "N":
                        dataStore.LastName = Part(l.Parts, 0);
                        dataStore.FirstName = Part(l.Parts, 1);
                        dataStore.MiddleName = Part(l.Parts, 2);
                        dataStore.Title = Part(l.Parts, 3);
                        break;
                    case "FN":
                        dataStore.FormattedName = text;
                        break;
                    case "NICKNAME":
                        dataStore.NickName = text;
                        break;
                    case "EMAIL":
                        if (type == AddressType.Work)
                            dataStore.WorkEmail = text;
                        else
                            dataStore.HomeEmail = text;
                        break;
                    case "TEL":
                        // CELL is tested before FAX and WORK, so "TYPE=WORK,CELL" fills
                        // MobilePhone.
                        if (l.Types.Contains("CELL"))
                            dataStore.MobilePhone = text;
                        else if (l.Types.Contains("FAX"))
                            dataStore.FaxPhone = text;
                        else if (type == AddressType.Work)
                            dataStore.WorkPhone = text;
                        else
                            dataStore.HomePhone = text;
                        break;
                    case "ADR":
                        // Addresses and URLs are only gathered here, because SetAddress takes all
                        // fields of one address at once.
                        addresses[type] = l.Parts;
                        break;
                    case "URL":
                        urls[type] = text;
                        break;
                    case "ORG":
                        dataStore.Company = Part(l.Parts, 0);
                        dataStore.Department = Part(l.Parts, 1);
                        break;
                    case "TITLE":
                        dataStore.JobTitle = text;
                        break;
                    case "BDAY":
                        DateTime birthday;
                        // "1990-05-17T00:00:00" is cut at 'T' to "1990-05-17"; "19900517" also
                        // parses; anything else leaves the birthday unchanged.
                        if (DateTime.TryParseExact(text.Split('T')[0], new[] { "yyyy-MM-dd", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out birthday))
                            dataStore.Birthday = birthday;
                        break;
                    case "NOTE":
                        dataStore.Notes = Lines(text);
                        break;
                    case "PHOTO":
                        if (l.Types.Contains("B") || l.Types.Contains("BASE64"))
                            dataStore.Photo = Image.FromStream(new MemoryStream(Convert.FromBase64String(text)));
                        break;
                }
            }
            // Runs for both types even when the card had no ADR or URL of that type, then with
            // empty parts and a null url.
            foreach (AddressType type in new[] { AddressType.Home, AddressType.Work })
            {
                string[] a;
                string url;
                addresses.TryGetValue(type, out a);
                urls.TryGetValue(type, out url);
                a = a ?? new string[0];
                // ADR: post office box; extended address; street; city; region; postal code; country.
                dataStore.SetAddress(type, Lines(Part(a, 2)), Part(a, 3), Part(a, 5), Part(a, 4), Part(a, 6), url);
            }
            // Runs last, after every field has been set.
            ContactFile.SetPrimary(dataStore);
        }

        void Add(string name, string types, params string[] parts)
        {
            // A line is added only when some part has text; ORG with an empty company and
            // department "Sales" becomes ";Sales".
            if (parts.Any(p => !string.IsNullOrEmpty(p)))
            {
                // Null types give an empty set, so Write omits TYPE; null parts become "" so
                // escaping and joining never meet null.
                _lines.Add(new Line { Name = name, Types = new HashSet<string>((types ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)),
                    Parts = parts.Select(p => p ?? "").ToArray() });
            }
        }

        /// <summary>
        /// Splits a value at its unescaped semicolons and unescapes "\n", "\,", "\;" and "\\".
        /// </summary>
        static string[] Split(string value)
        {
            var parts = new List<string>();
            var part = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                // "\n" and "\N" become a newline and any other escaped character is kept as is, so
                // "\," gives ","; a backslash at the very end stays literal.
                if (c == '\\' && i + 1 < value.Length)
                {
                    c = value[++i];
                    part.Append(c == 'n' || c == 'N' ? '\n' : c);
                }
                else if (c == ';')
                {
                    parts.Add(part.ToString());
                    part.Clear();
                }
                else
                    part.Append(c);
            }
            // The last part is always added: an empty value gives one empty part, and "a;" gives
            // "a" and "".
            parts.Add(part.ToString());
            return parts.ToArray();
        }

        static string Part(string[] parts, int index)
        {
            // Missing components read as empty; an N of just "Doe" sets an empty FirstName.
            return index < parts.Length ? parts[index] : string.Empty;
        }

        static string Join(List<string> lines)
        {
            // Null stays null, so Add treats it as empty.
            return lines == null ? null : string.Join("\n", lines);
        }

        static List<string> Lines(string text)
        {
            // CR LF is normalised first: "a\r\nb" gives "a" and "b", and empty text gives an empty
            // list.
            return text.Length == 0 ? new List<string>() : new List<string>(text.Replace("\r\n", "\n").Split('\n'));
        }
    }
}
