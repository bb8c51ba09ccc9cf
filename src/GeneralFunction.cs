/*
 * Validates a retailer number and normalises it to ten digits, where the last digit is a check
 * digit. checkRetailerNumber strips leading zeros, pads the number, then either appends a computed
 * check digit (seven-digit input) or verifies the tenth digit against calculateControlDigit.
 */
using System;

using ModelData;
using DAL;

namespace EmvTran
{
    public class GeneralFunction
    {
        /// <summary>
        /// Writes the normalised number back through the ref argument, even on some false returns;
        /// any parse failure yields false.
        /// </summary>
        public static bool checkRetailerNumber(ref string sRetailer)
        {
            try
            {
                if (sRetailer.TrimStart('0').Equals(""))
                {
                    return false;
                }
                else
                {
                    // Non-digit input makes Convert.ToInt64 throw, which lands in the catch and
                    // returns false.
                    if (Convert.ToInt64(sRetailer.TrimStart('0')) < 100)
                    {
                        return false;
                    }
                }

                int iControlDigit = 0;
                sRetailer = sRetailer.TrimStart('0');
                int iLenRetailerNo = sRetailer.Length;
                if (iLenRetailerNo < 7)
                {
                    sRetailer = sRetailer.PadLeft(7, '0');
                    iLenRetailerNo = sRetailer.Length;
                }

                switch (iLenRetailerNo)
                {
                    // Example: 1234567 becomes 123456701; the weighted sum is 192, 192 % 7 = 3,
                    // giving 1234567013.
                    case 7:
                        // add 01 to make it a 9 character retailer number
                        sRetailer += "01";

                        iControlDigit = calculateControlDigit(sRetailer);
                        sRetailer += iControlDigit.ToString();
                        return true;
                    case 8:
                        // Left-padding to ten digits puts the supplied check digit at index 9.
                        sRetailer = sRetailer.PadLeft(10, '0');
                        break;
                    case 9:
                        sRetailer = sRetailer.PadLeft(10, '0');
                        break;
                }
                iControlDigit = calculateControlDigit(sRetailer);
                // A number longer than ten digits is refused.
                if (sRetailer.Length > 10 || !sRetailer.Substring(9, 1).Equals(Convert.ToString(iControlDigit)))
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;

        }

        /// <summary>
        /// Weights digits 0–4 by 2–6 and digits 5–8 by 8–11, so the input needs at least nine
        /// digits.
        /// </summary>
        private static int calculateControlDigit(string sRetailer)
        {
            int iControlDigit = 0;

            try
            {
                int iSum = 0;
                int iMultiplicand = 0;
                int iMultiplier = 0;

                // take the first nine digits 
                for (int i = 0; i < 9; i++)
                {
                    if (i < 5)
                        iMultiplicand = i + 2;
                    else
                        iMultiplicand = i + 3;
                    iMultiplier = Convert.ToInt32(sRetailer.Substring(i, 1));
                    iSum = iSum + (iMultiplicand * iMultiplier);
                }
                // The check digit is always in the range 0–6.
                iControlDigit = iSum % 7;
            }
            catch (Exception)
            {
                // A non-digit or too-short input gives 0 instead of throwing.
                return 0;
            }
            return iControlDigit;

        }

    }
}
