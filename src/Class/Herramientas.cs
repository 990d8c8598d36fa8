using System;
using System.Text;
using System.Text.RegularExpressions;

namespace TCITools
{
    /// <summary>
    /// Helper routines shared by the pages: data URLs of stored files, the Base64 form in which
    /// passwords are stored, e-mail format check and date arithmetic.
    /// </summary>
    public class Herramientas
    {
        /// <summary>Nothing stored gives an empty URL: a blank picture.</summary>
        public string ByteArrayToUrl(byte[] bytes)
        {
            return bytes == null ? "" : "data:image;base64," + Convert.ToBase64String(bytes);
        }

        public string ByteArrayToUrlPDF(byte[] bytes)
        {
            return bytes == null ? "" : "data:application/pdf;base64," + Convert.ToBase64String(bytes);
        }

        /// <summary>Stored form of a password; sign-in compares against it.</summary>
        public string StringToBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>Registration's name for the same stored form, so a registered password signs in.</summary>
        public string EncryptBase64(string text)
        {
            return StringToBase64(text);
        }

        public bool VerifyFormatEmail(string email)
        {
            return Regex.IsMatch(email ?? "", @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        public DateTime DateIncrement(DateTime date, int years, int months, int days, int hours, int minutes, int seconds)
        {
            return date.AddYears(years).AddMonths(months).AddDays(days).AddHours(hours).AddMinutes(minutes).AddSeconds(seconds);
        }
    }
}

namespace EVDARIATools
{
    /// <summary>The same helper library under its other name.</summary>
    public class Herramientas : TCITools.Herramientas
    {
    }
}
