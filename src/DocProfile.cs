/*
 * Holds an organisation's details as settable strings: two sets of names, each in RU, UA and MD
 * variants, plus postal address, phone, fax, telex, bank account, email, the boss's position and
 * name, and a logo value. It has no logic of its own.
 */
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.Net.Mail;
using System.Net.Security;

using System.Security;
using System.Security.Permissions;

namespace SeldaFen
{
    public class DocProfile
    {
        /// <summary>
        /// Sets nothing, so every property stays null until a caller assigns it.
        /// </summary>
        public DocProfile()
        {
        }

        /// <summary>
        /// The RU, UA and MD variants are independent properties, and nothing keeps them consistent
        /// with each other.
        /// </summary>
        public string mainNameRU { get; set; }
        public string mainNameUA { get; set; }
        public string mainNameMD { get; set; }
        public string nameRU { get; set; }
        public string nameUA { get; set; }
        public string nameMD { get; set; }
        public string postAddress { get; set; }
        public string phoneNumber { get; set; }
        public string faxNumber { get; set; }
        public string telexNumber { get; set; }
        public string bankAccount { get; set; }
        public string emailAddress { get; set; }
        public string bossPosition { get; set; }
        public string bossName { get; set; }
        public string logo { get; set; }

    }
}
