/*
 * Builds a hardware code from disk, motherboard and CPU identifiers, and converts registration
 * keys to and from dash-grouped hex. A key is converted by XORing a 64-bit value with two fixed
 * constants and swapping its two 8-digit halves. Crypt XORs the value, formats it and then swaps
 * the halves. CheckKey swaps first and then XORs, so it reverses Crypt, because XOR with the same
 * mask undoes itself. Arrange is the shared output formatter, and IDCollector supplies the raw
 * identifiers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;

using System.Globalization;
using log4net;
using System.Security.Principal;

namespace PisHub3.Registration
{
    class RegAlgorithm
    {
        const long AppType = 101219750010121975;
        const int AppTypeShift = 5;


        /// <summary>
        /// Returns a multi-line text with one labelled line for each identifier, each starting on a
        /// new line.
        /// </summary>
        public string GetHwIdText()
        {
            IDCollector idc = new IDCollector();
            string disk = "\r\nDisk: " + idc.DiskId();
            string mb = "\r\nMotherboard: " + idc.MotherBoardID();
            string cpu = "\r\nCpu: " + idc.CpuId();
             return disk  + mb + cpu;
        }

        /// <summary>
        /// Concatenates the three identifiers, removes every "00", appends a fixed hex suffix when
        /// fewer than 16 characters remain, keeps the first 16 and maps non-hex characters to 'A'.
        /// That always leaves 16 hex digits, so the parse succeeds. Digit patterns from 8 upward
        /// parse as negative longs, but {0:X} prints the same bits back. Leading zeros are dropped,
        /// so "0A12…" yields 15 digits grouped 4-4-4-3.
        /// </summary>
        public string GetHwIdForClientDisplay()
        {
            IDCollector idc = new IDCollector();
            
            string hwId = idc.DiskId() + idc.MotherBoardID() + idc.CpuId();

            if (hwId == null)
                hwId = "AF093CA65F5BDCE34F67FE";
            hwId = hwId.Replace("00", "");

            if (hwId.Trim().Length < 16)
            {
                hwId = hwId + "AF093CA65F5BDCE34F67FE";
            }
          
            if (hwId.Length > 16)
            {
                hwId = hwId.Substring(0, 16);
            }

            string hex = "";

            foreach (char c in hwId)
            {
                if (Char.IsDigit(c))
                    hex += c.ToString();
                else if (Char.ToLower(c) >= (char)'a' && Char.ToLower(c) <= (char)'f')
                    hex += c.ToString();
                else
                    hex += "A";
            }

            long hash;
            long.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out hash);

            string newHwid = String.Format("{0:X}", hash);
            return Arrange(newHwid);
        }

        /// <summary>
        /// Computes a weighted sum mod 100 with weights 1, 2, 3… by position, returned as two
        /// digits. A digit counts as its character code ('1' is 49) and a letter as its offset from
        /// 'A'. So "AB1" gives 0*1 + 1*2 + 49*3 = 149, which yields "49".
        /// </summary>
        public string GetControlNum(string s)
        {
            s = s.Replace("-", "");
            s = s.ToUpper();
            int k = 1;
            int sum = 0;
            int value = 0;
            foreach (char c in s)
            {
                value = 0;
                if (Char.IsDigit(c))
                {
                    value = Convert.ToInt32(c);
                }
                else
                {
                    value = c - 'A';
                }

                sum += k * value;
                k++;
            }

            int mod = sum % 100;
            string str = mod.ToString("00");
            return str;
        }

            
        /// <summary>
        /// Strips dashes and inserts one after every fourth character, so "ABCDEFGH12" becomes
        /// "ABCD-EFGH-12". TrimEnd removes the trailing dash when the length is a multiple of 4.
        /// </summary>
        public string Arrange(string s)
        {
            s = s.Replace("-", ""); 

            string ret = "";
            int i = 0;
            foreach (char c in s)
            {
                i++;
                ret = ret + c.ToString();
                if (i % 4 == 0)
                {
                    ret = ret + "-";
                }
            }
            return ret.TrimEnd('-');
        }

        /// <summary>
        /// Needs at least 16 characters, otherwise Substring throws. Characters beyond 16 are
        /// dropped, and on exactly 16 the swap undoes itself.
        /// </summary>
        private string Exchange(string s)
        {
            string newStr = s.Substring(8, 8) + s.Substring(0, 8);
            return newStr;
        }
        public string Crypt(string key)
        {
            //the xor operation
            long val;
            // If the parse fails, val stays 0.
            long.TryParse(key.Replace("-", "").Trim(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out val);


             // XOR is commutative, so CheckKey's reversed operand order applies the same mask.
             val = val ^ 0x7FFFFFFFFFFFFFFF ^ AppType;


            //change from decimal to hexadecimal
            string hexValue = String.Format("{0:X}", val).PadLeft(16, '0');

            //swap the two halves of the hex string
            hexValue = Exchange(hexValue);

            // Padding to 16 digits before the swap keeps the split at digit 8 even when the value
            // has leading zero nibbles.
            return Arrange(hexValue);
        }

        /// <summary>
        /// Reverses Crypt: for 16 hex digits k, CheckKey(Crypt(k)) returns k zero-padded and
        /// grouped as 4-4-4-4. The input needs at least 16 digits once dashes are removed.
        /// </summary>
        public string CheckKey(string regKey)
        {
            regKey = regKey.Replace("-", "").Trim();

            //swap the two halves of the string
            regKey = Exchange(regKey);


            //the xor operation
            long val;
            long.TryParse(regKey, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out val);
            val =  val ^  AppType ^ 0x7FFFFFFFFFFFFFFF;
         
            //change from decimal to hexadecimal
            string hexValue = String.Format("{0:X}", val).PadLeft(16, '0');

            //Add dashes
            return Arrange(hexValue);
        }
        /// <summary>
        /// Same steps as CheckKey without padding, so leading zeros vanish and a result starting
        /// 0x0123 has only 15 digits.
        /// </summary>
        public string CheckKeyWithoutPadLeft(string regKey)
        {
            regKey = regKey.Replace("-", "").Trim();

            //swap the two halves of the string
            regKey = Exchange(regKey);


            //the xor operation
            long val;
            long.TryParse(regKey, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out val);
            val =   val ^ AppType ^ 0x7FFFFFFFFFFFFFFF;
         
            //change from decimal to hexadecimal
            string hexValue = String.Format("{0:X}", val);

            //Add dashes
            return Arrange(hexValue);
        }
    }

}
