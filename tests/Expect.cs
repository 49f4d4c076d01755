using System.Text.RegularExpressions;
using Xunit;

namespace DeviceControlTests
{
    /// <summary>
    /// What the printer must receive for the receipt and the barcode sample, which both programs
    /// print. One char per byte.
    /// </summary>
    internal static class Expect
    {
        // PrintText's commands: ESC a alignment, ESC ! attribute, GS ! text size.
        public static string Text(int alignment, int attribute, int size)
        {
            return "\u001Ba" + (char)alignment + "\u001B!" + (char)attribute + "\u001D!" + (char)size;
        }

        public static void Receipt(string got)
        {
            // "ABC Shop" centred as a raster image (GS v 0) with dots in it
            Match image = Regex.Match(got, "^\u001Ba\u0001\u001Dv0\u0000(.)(.)(.)(.)", RegexOptions.Singleline);
            Assert.True(image.Success);
            int size = (image.Groups[1].Value[0] + 256 * image.Groups[2].Value[0]) * (image.Groups[3].Value[0] + 256 * image.Groups[4].Value[0]);
            Assert.Contains(got.Substring(image.Length, size), dot => dot != '\0');
            Assert.StartsWith(Text(1, 8, 0) + "\nThank you very much.\nLooking forward to your visit again.\n" + Text(1, 0, 0),
                got.Substring(image.Length + size));
            Assert.Contains(Text(1, 0, 0) + "1001  Hamburger          4   12.00\n" +
                Text(1, 0, 0) + "1002  French fries       2    4.00\n" +
                Text(1, 0, 0) + "1003  Orange juice       2    3.00\n" +
                Text(1, 0, 0) + "1004  Apple juice        1    1.50\n" +
                Text(1, 0, 0) + "1005  Coke               2    2.00\n" +
                Text(1, 0, 16) + "\nSub Total  " + Text(1, 0, 0) + "       22.50" +
                Text(1, 0, 16) + "\nTax        " + Text(1, 0, 0) + "        1.80" +
                Text(1, 0, 16) + "\nTotal       24.30\n\n", got);
            // JAN-13, centred, height 80, width 4, text below; then the cut
            Assert.EndsWith("\u001Ba\u0001\u001DhP\u001Dw\u0004\u001DH\u0002\u001DkC\u000C100000000012" +
                Text(1, 0, 0) + "\n\u001DVB\u0000", got);
        }

        public static void Barcodes(string got, string url)
        {
            // left, height 100, width 3, text below, then GS k with the symbology
            string bars = "\u001Ba\u0000\u001Dhd\u001Dw\u0003\u001DH\u0002\u001Dk";
            Assert.Equal(Text(0, 0, 0) + "[ UPC-A ]\n" + bars + "A\u000C123456789012" +
                Text(0, 0, 0) + "\n\n[ JAN-13 ]\n" + bars + "C\u000C123456789012" +
                Text(0, 0, 0) + "\n\n[ CODE 39 ]\n" + bars + "E\u0006ABC123" +
                Text(0, 0, 0) + "\n\n[ CODE 128 ]\n" + bars + "I\n{BABCD1234" +
                Text(0, 0, 0) + "\n\n[ CODABAR ]\n" + bars + "G\nA23456789A" +
                Text(0, 0, 0) + "\n\n[ QR Code ]\n" +
                "\u001Ba\u0000\u001D(k\u0004\u00001A2\u0000\u001D(k\u0003\u00001C\u0006\u001D(k\u0003\u00001E1" +
                "\u001D(k" + (char)(url.Length + 3) + "\u00001P0" + url + "\u001D(k\u0003\u00001Q0" +
                Text(0, 0, 0) + "\n\n\n\u001DVB\u0000", got);
        }
    }
}
