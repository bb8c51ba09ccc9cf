/*
 * Builds a clsISO message from the arguments, turns it into a record string with one clsTran and
 * appends it to the folder's transaction file. It then decodes that file with a second clsTran and
 * prints four values of each record. Exit codes are 2 for wrong usage, 1 for a failure and 0 for
 * success.
 */
using System;
using EmvTran;

namespace EmvTranExample
{
    /// <summary>
    /// Packs one transaction into the folder's transaction file, then reads the whole file back.
    /// Usage: EmvTranExample FOLDER RETAILER CARD AMOUNT
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.WriteLine("usage: EmvTranExample FOLDER RETAILER CARD AMOUNT");
                return 2;
            }
            string folder = args[0], retailer = args[1];
            // The retailer is passed by ref, so the value stored below and given to the reader is
            // whatever checkRetailerNumber leaves in it, while the error message quotes the raw
            // argument.
            if (!GeneralFunction.checkRetailerNumber(ref retailer))
            {
                Console.WriteLine("retailer number " + args[1] + " is not valid: its check digit or its length is wrong");
                return 1;
            }

            clsISO iso = new clsISO();
            // The cast needs every public property of clsISO to hold a General; a property of any
            // other type, or a null one, would throw here.
            foreach (System.Reflection.PropertyInfo p in typeof(clsISO).GetProperties())
                ((General)p.GetValue(iso)).bIsExist = false;
            iso.mti_00.bIsExist = iso.pan_02.bIsExist = iso.transAmount_04.bIsExist = true;
            iso.transDateTime_07.bIsExist = iso.currency_49.bIsExist = true;
            iso.retailer_41.bIsExist = iso.messageSpecs_59.bIsExist = true;
            iso.mti_00.value = "0100";
            iso.pan_02.value = args[2];
            iso.transAmount_04.value = args[3];
            iso.currency_49.value = "376";
            iso.retailer_41.value = retailer;
            iso.messageSpecs_59.brand.value = "1";
            iso.messageSpecs_59.solek.value = "1";
            iso.messageSpecs_59.manpik.value = "1";
            // Ticks has at most 19 digits, so padding to 23 fills the uid exactly; for example, an
            // 18-digit tick count gets five leading zeros.
            iso.messageSpecs_59.uid.value = DateTime.Now.Ticks.ToString().PadLeft(23, '0');

            System.IO.Directory.CreateDirectory(folder);
            clsTran tran = new clsTran(folder);
            string record = "";
            if (tran.convertFromIso(iso, ref record) != 0)
                return Fail(tran);
            tran.strRecord = record;
            tran.addRecord();
            if (tran.status != 0)
                return Fail(tran);

            clsTran reader = new clsTran(folder);
            reader.retailerNum = retailer;
            reader.openR();
            if (reader.status != 0)
                return Fail(reader);
            byte[] bytes = null;
            int result;
            // The loop prints while readAndConvert returns 0, reusing the same record, bytes and
            // iso variables on every pass.
            while ((result = reader.readAndConvert(ref record, ref bytes, ref iso)) == 0)
                Console.WriteLine("MTI " + iso.mti_00.value + "  card " + iso.pan_02.value + "  amount " + iso.transAmount_04.value + "  uid " + iso.messageSpecs_59.uid.value);
            reader.closeR();
            // Any value other than 0 ends the loop; only 1 counts as a normal end, and every other
            // code is reported through Fail.
            return result == 1 ? 0 : Fail(reader);
        }

        static int Fail(clsTran tran)
        {
            Console.WriteLine("status " + tran.status + ": " + tran.sException);
            return 1;
        }
    }
}
