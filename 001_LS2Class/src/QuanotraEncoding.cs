/*
 * Packs field values into a byte buffer and reads them back for a fixed-width binary record.
 * ConvertData is the only public entry point besides the Hi and Lo helpers. Each data type has one
 * writer and one reader: ASCII text, packed BCD digit strings, a BCD variant whose leading zeros
 * become F nibbles, big-endian binary numbers scaled by a count of decimals, and BCD dates, times
 * and date-times. Most conversions go through hex strings: decimal digits are parsed as hex to
 * form BCD bytes, and bytes are printed as hex and parsed as decimal to undo that. Most helpers
 * work on count bytes starting at offset.
 */
using System;

namespace LS2.Class {
    public class QuanotraEncoding {
        /// <summary>
        /// Returns the upper byte of a 16-bit value: 0x1234 gives 0x12 here and 0x34 from Lo.
        /// </summary>
        public byte Hi(ushort val) {
            return (byte)((val & 0xFF00) >> 8);
        }

        public byte Lo(ushort val) {
            return (byte)(val & 0x00FF);
        }

        /// <summary>
        /// The int overloads keep only the low 16 bits first, so 0x12345 is treated as 0x2345.
        /// </summary>
        public byte Hi(int val) {
            UInt16 temp = (UInt16)val;
            return Hi(temp);
        }

        public byte Lo(int val) {
            UInt16 temp = (UInt16)val;
            return Lo(temp);
        }

        private bool DataToBufferBin(long value, ref byte[] Buf, int offset, int count, int iDec) {
            string tmp = null;
            string tmp1 = null;

            // Writes big-endian: the hex digits are left-padded to two per byte, and each pair
            // becomes one byte. For example, 300 with count 2 is "12c", padded to "012c", and
            // written as 0x01 0x2C. For -1 with count 2, the last four of the sixteen 'f' digits
            // give 0xFF 0xFF.
            tmp = Convert.ToString(value, 16).PadLeft(count * 2, '0').ToString();
            // A negative value comes as 16 digits of two's complement; its low bytes are the last
            // digits.
            if (value < 0) tmp = tmp.Substring(tmp.Length - count * 2);

            for (int i = 0; i < count; i++) {
                tmp1 = tmp.Substring(i * 2, 2);
                Buf[offset + i] = (byte)Convert.ToInt16(tmp1, 16);
            }
            return true;
        }
        private bool DataToBufferAsc(string value, ref byte[] Buf, int offset, int count) {
            // Text is trimmed and written left-aligned, and the rest of the field is filled with
            // 0x00. Characters past count are dropped, and each character keeps only its low 8
            // bits. For example, "AB" with count 4 gives 41 42 00 00.
            string tmp = (value == null ? "" : value.Trim());
            char[] tmp1 = tmp.ToCharArray(0, tmp.Length);
            for (int i = 0; i < count; i++) {
                if (i < tmp.Length)
                    Buf[offset + i] = (byte)tmp1[i];
                else
                    Buf[offset + i] = (byte)0x00; // 左靠右補 原值NULL
            }

            return true;
        }
        private bool DataToBufferBcd(string value, ref byte[] Buf, int offset, int count) {
            // Buf[H00:00:00:00...]

            string tmp = ((string)value).PadLeft(count * 2, '0');
            // Digit pairs are parsed as hex, so decimal digits land in the nibbles unchanged. For
            // example, "1234" with count 3 pads to "001234" and is written as 0x00 0x12 0x34.
            string tmp1 = tmp;
            string tmp2 = null;

            for (int i = 0; i < count; i++) {
                if (i * 2 > tmp.Length) {
                    break;
                }
                tmp2 = tmp1.Substring(i * 2, 2);
                Buf[offset + i] = (byte)Convert.ToInt16(tmp2, 16);
            }
            return true;
        }
        private bool DataBufferBCDE(string value, ref byte[] Buf, int offset, int count) {
            // Buf[H00:00:00:00...]

            //==== make byte to char array======
            char[] cvalue = value.ToCharArray();

            //==== replace character '0' to 'F' ====
            for (int i = 0; i < cvalue.Length; i++) {
                // Only the run of leading '0' characters is replaced; the first other character
                // ends the run.
                if (cvalue[i] == '0')
                    cvalue[i] = 'F';
                else
                    break;
            }
            //==== end replace ========


            string tmp = new string(cvalue).PadLeft(count * 2, '0');
            // The padding added here still uses '0'. So "0012" with count 3 becomes "FF12", is
            // padded to "00FF12", and is written as 0x00 0xFF 0x12.
            string tmp1 = null;
            for (int i = 0; i < count; i++) {
                tmp1 = tmp.Substring(i * 2, 2);
                Buf[i + offset] = (byte)Convert.ToInt16(tmp1, 16);
            }
            return true;
        }
        private bool DataToBufferDate(DateTime value, ref byte[] Buf, int offset, int count) {
            string tmp = null;
            // The two-digit year, month and day become three BCD bytes; for example, day 15 is
            // written as 0x15. A count above 3 runs past the six digits, and Substring throws.
            string value1 = value.ToString("yyMMdd");

            for (int i = 0; i < count; i++) {
                tmp = value1.Substring(i * 2, 2);
                Buf[offset + i] = (byte)Convert.ToInt16(tmp, 16);
            }
            return true;
        }
        private bool DataToBufferTime(DateTime value, ref byte[] Buf, int offset, int count) {
            string tmp = null;
            // Writes hour and minute as two BCD bytes: 09:05 gives 0x09 0x05.
            string value1 = value.ToString("HHmm");
            for (int i = 0; i < count; i++) {
                tmp = value1.Substring(i * 2, 2);
                Buf[offset + i] = (byte)Convert.ToInt16(tmp, 16);
            }
            return true;
        }
        private bool DataToBufferDateTime(DateTime value, ref byte[] Buf, int offset, int count) {
            string tmp = null;
            string value1 = "";
            // Count 5 writes a two-digit year. Count 6 writes the century as its own first byte,
            // 0x20 for years 2000 to 2099. Any other count leaves the string empty, which
            // Substring rejects unless count is 0.
            if (count == 5) {
                value1 = value.ToString("yyMMddHHmm");
            }
            if (count == 6) {
                value1 = value.ToString("yyyyMMddHHmm");
            }

            for (int i = 0; i < count; i++) {
                tmp = value1.Substring(i * 2, 2);
                Buf[offset + i] = (byte)Convert.ToInt16(tmp, 16);
            }
            return true;
        }
        private bool BufferToDataBin(ref long value, byte[] Buf, int offset, int count, int iDec) {
            string tmp = null;

            for (int i = 0; i < count; i++) {
                // Bytes are joined as hex in buffer order and parsed as one number, so 0x01 0x2C
                // reads as 300. With fewer than 8 bytes the result is never negative, so 0xFF 0xFF
                // reads as 65535, not -1.
                tmp += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0').ToString();
            }

            value = Convert.ToInt64(tmp, 16);
            return true;
        }
        private bool BufferToDataAsc(ref string value, byte[] Buf, int offset, int count) {
            byte[] xBuf = new byte[count];
            Array.Clear(xBuf, 0, count); // 清空原值
            for (int i = 0; i < count; i++) {
                // Bytes of 0xFF are read as 0x00 before ASCII decoding. Zero bytes stay in the
                // string as NUL characters.
                if (Buf[offset + i] == 0xFF) {
                    xBuf[i] = 0x00;
                } else {
                    xBuf[i] = Buf[offset + i];
                }
            }
            value = System.Text.Encoding.ASCII.GetString(xBuf, 0, count);
            return true;
        }
        private bool BufferToDataBcd(ref string value, byte[] Buf, int offset, int count) {
            string tmp = null;

            for (int i = 0; i < count; i++) {
                // Returns the hex digits of each byte as text; for example, 0x01 0x23 gives
                // "0123".
                tmp += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
            }
            value = tmp;
            return true;
        }
        private bool BufferToDataBcde(ref string value, byte[] Buf, int offset, int count) {
            string tmp = null;
            for (int i = 0; i < count; i++) {
                tmp += Convert.ToString(Buf[offset + i], 16).PadLeft(2, '0');
            }

            char[] tmp1 = tmp.ToCharArray();
            // Leading '0' digits become spaces and are trimmed away. For example, 0x00 0xFF 0x12
            // gives "ff12", with the F nibbles left as lowercase 'f'.
            for (int i = 0; i < tmp1.Length; i++) {
                if (tmp1[i] == '0') {
                    tmp1[i] = ' ';
                } else
                    break;
            }

            tmp = new string(tmp1);

            value = tmp.Trim();
            return true;
        }
        private bool BufferToDataDate(ref DateTime value, byte[] Buf, int offset, int count) {
            // Each BCD byte is printed in hex and read as decimal, e.g. 0x24 gives "24" and then
            // 24, and the year is 2000 plus that. Exactly three bytes are read whatever count is.
            // A byte with a nibble above 9 fails the decimal parse.
            string tmp1 = Convert.ToString(Buf[offset], 16);
            string tmp2 = Convert.ToString(Buf[offset + 1], 16);
            string tmp3 = Convert.ToString(Buf[offset + 2], 16);

            value = new DateTime(Convert.ToInt32(tmp1, 10) + 2000, Convert.ToInt32(tmp2, 10), Convert.ToInt32(tmp3, 10));
            return true;
        }
        private bool DataBufferTime(ref DateTime value, byte[] Buf, int offset, int count) {
            string tmp1 = Convert.ToString(Buf[offset], 16);
            string tmp2 = Convert.ToString(Buf[offset + 1], 16);

            // Only hour and minute come from the buffer; the date part is today's date and the
            // seconds are 0.
            value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                Convert.ToInt32(tmp1, 10), Convert.ToInt32(tmp2, 10), 0);
            return true;
        }
        /// <summary>
        /// Reads back what DataToBufferDateTime writes: with count 6 the century byte comes first,
        /// with count 5 the year is 2000 or later.
        /// </summary>
        private bool DataBufferDateTime(ref DateTime value, byte[] Buf, int offset, int count) {
            // The post-increment moves offset past the century byte, so the five reads below line
            // up with the count 5 layout. For example, century byte 0x20 and year byte 0x24 give
            // 20 * 100 + 24 = 2024.
            int century = count == 6 ? Convert.ToInt32(Convert.ToString(Buf[offset++], 16), 10) : 20;
            string tmp1 = Convert.ToString(Buf[offset], 16);
            string tmp2 = Convert.ToString(Buf[offset + 1], 16);
            string tmp3 = Convert.ToString(Buf[offset + 2], 16);
            string tmp4 = Convert.ToString(Buf[offset + 3], 16);
            string tmp5 = Convert.ToString(Buf[offset + 4], 16);

            value = new DateTime(century * 100 + Convert.ToInt32(tmp1, 10), Convert.ToInt32(tmp2, 10), Convert.ToInt32(tmp3, 10),
                Convert.ToInt32(tmp4, 10), Convert.ToInt32(tmp5, 10), 0);
            return true;
        }

        /// <summary>
        /// Dispatches on direction and type; value is read, or replaced, through the ref parameter.
        /// Any direction and type combination not listed returns false. For dtBIN, idec is the
        /// number of implied decimal places.
        /// </summary>
        public bool ConvertData(ConvertType mode, DataType dtype, ref object value, ref byte[] buf, int offset, int count, int idec) {
            switch (mode) {
                case ConvertType.CTBUFFERTODATA:
                    switch (dtype) {
                        case DataType.dtASC: {
                                string nvalue = null;
                                if (BufferToDataAsc(ref nvalue, buf, offset, count)) {
                                    value = nvalue;
                                    return true;
                                }
                            }
                            break;
                        case DataType.dtBCD: {
                                string nvalue = null;
                                if (BufferToDataBcd(ref nvalue, buf, offset, count)) {
                                    value = nvalue;
                                    return true;
                                }
                            }
                            break;
                        case DataType.dtBCDE: {
                                string nvalue = null;
                                if (BufferToDataBcde(ref nvalue, buf, offset, count)) {
                                    value = nvalue;
                                    return true;
                                }
                            }
                            break;
                        case DataType.dtBIN: {
                                long nvalue = 0;
                                if (BufferToDataBin(ref nvalue, buf, offset, count, idec)) {
                                    // The stored integer is scaled down: raw 12345 with idec 2
                                    // reads as 123.45.
                                    value = ((double)nvalue) / Math.Pow(10, idec);
                                    return true;
                                }
                            }
                            break;
                        case DataType.dtDATE: {
                                // This is only a starting value; the reader replaces it before it
                                // is returned.
                                DateTime nvalue = new DateTime(2000, 0x0C, 30);
                                if (BufferToDataDate(ref nvalue, buf, offset, count)) {
                                    value = nvalue;
                                    return true;
                                }
                            }
                            break;
                        case DataType.dtDATETIME: {
                                DateTime nvalue = new DateTime(2000, 0x0C, 30);
                                if (DataBufferDateTime(ref nvalue, buf, offset, count)) {
                                    value = nvalue;
                                    return true;
                                }
                            }
                            break;
                        case DataType.dtTIME: {
                                DateTime nvalue = new DateTime(2000, 0x0C, 30);
                                if (DataBufferTime(ref nvalue, buf, offset, count)) {
                                    value = nvalue;
                                    return true;
                                }
                            }
                            break;
                    }
                    break;
                case ConvertType.ctDATATOBUFFER:
                    switch (dtype) {
                        case DataType.dtASC:
                            // These casts expect value to hold a string for the text types and a
                            // DateTime for the date types. Any other type throws
                            // InvalidCastException.
                            return DataToBufferAsc((string)value, ref buf, offset, count);
                        case DataType.dtBCD:
                            return DataToBufferBcd((string)value, ref buf, offset, count);
                        case DataType.dtBCDE:
                            return DataBufferBCDE((string)value, ref buf, offset, count);
                        case DataType.dtBIN:
                            // The value is scaled up and floored before packing: 123.456 with idec
                            // 2 becomes 12345.6 and is floored to 12345. Floor moves negative
                            // values down, so -1.5 with idec 0 becomes -2.
                            string vx = Math.Floor(Convert.ToDecimal(value) * (decimal)Math.Pow(10, Convert.ToDouble(idec))).ToString();
                            return DataToBufferBin(Convert.ToInt64(vx, 10), ref buf, offset, count, idec);
                        case DataType.dtDATE:
                            return DataToBufferDate((DateTime)value, ref buf, offset, count);
                        case DataType.dtDATETIME:
                            return DataToBufferDateTime((DateTime)value, ref buf, offset, count);
                        case DataType.dtTIME:
                            return DataToBufferTime((DateTime)value, ref buf, offset, count);
                    }
                    break;
            }
            return false;
        }
    }
}
