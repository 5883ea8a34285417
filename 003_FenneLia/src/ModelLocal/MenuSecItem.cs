/*
 * Pairs a program code with an expiry time and converts both to and from "code##time" text.
 * _fromString expects that text as Base64-encoded UTF-8, while _toString returns it unencoded.
 */
using System;
using System.Text;

namespace FenneLia.ModelLocal
{
    public class MenuSecItem
    {
        public string PrgCode { get; set; }
        public DateTime ValidTo { get; set; }

        public string _toString()
        {
            // "O" is the round-trip date format, which DateTime.Parse reads back in _fromString.
            return PrgCode + "##" + ValidTo.ToString("O");
        }

        public MenuSecItem _fromString(string data_base64)
        {
            byte[] d = Convert.FromBase64String(data_base64);
            // RemoveEmptyEntries drops empty pieces, so text with an empty code leaves only the
            // time at t[0]; reading t[1] then throws.
            string[] t = Encoding.UTF8.GetString(d).Split(new string[] {"##"}, StringSplitOptions.RemoveEmptyEntries);
            this.PrgCode = t[0];
            this.ValidTo = DateTime.Parse(t[1]);
            return this;
        }

    }


}
