/*
 * Checks the value coder and its helpers: values encoded to XML text decode back equal, exceptions
 * carry their reason as Base64, dates keep their time, and gzip payloads unzip. It also checks
 * that the string cipher reads back its own text and that the XML character classes are right.
 * Each test builds values, runs them through encoder and decoder or a helper, and asserts on the
 * result. The assembly attribute turns off parallel runs for every test class here, so tests that
 * share the static test server and its store run one at a time.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using dradetec.foundation;
using dradetec.xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FAPServerAdmin.Tests
{
    public class CoderTests
    {
        [Fact]
        public void DictionaryWithValuesComesBackEqualThroughEncoderAndDecoder()
        {
            DRADETECArray gids = new DRADETECArray();
            gids.addObject(new DRADETECString("A"));
            // The second element is added as a plain string with markup characters, a quote and a
            // newline. The assertions expect it back as a string object equal to one built from
            // the same text, so the coder must escape these characters and wrap plain strings.
            gids.addObject("plain <\"&\n> text");
            DRADETECDictionary dictionary = new DRADETECDictionary();
            dictionary.setValueForKey(new DRADETECString("5044"), "buildNumber");
            dictionary.setValueForKey(new DRADETECNumber("42"), "count");
            dictionary.setValueForKey(gids, "gids");
            // The bytes include both ends of the byte range, so the data type must round-trip
            // non-printable values, not only text.
            dictionary.setValueForKey(new DRADETECData(new byte[] { 0, 1, 254, 255 }), "bytes");

            // Encoding to a string and decoding from XML text is the whole round trip; the cast
            // holds only if the root keeps its dictionary class.
            DRADETECDictionary decoded = (DRADETECDictionary)DRADETECDecoder.decodeRootObjectFromXML(DRADETECEncoder.toString(dictionary));

            Assert.Equal("5044", ((DRADETECString)decoded.valueForKey("buildNumber")).value());
            // The number was built from the text "42" but must read back as an int.
            Assert.Equal(42, ((DRADETECNumber)decoded.valueForKey("count")).intValue());
            DRADETECArray decodedGids = (DRADETECArray)decoded.valueForKey("gids");
            Assert.Equal(2, decodedGids.count());
            Assert.Equal(new DRADETECString("A"), decodedGids.objectAtIndex(0));
            Assert.Equal(new DRADETECString("plain <\"&\n> text"), decodedGids.objectAtIndex(1));
            Assert.Equal(new byte[] { 0, 1, 254, 255 }, ((DRADETECData)decoded.valueForKey("bytes")).value());
        }

        [Fact]
        public void ExceptionDecodesWithBase64ReasonFromBytes()
        {
            DRADETECException exception = new DRADETECException();
            exception.setValueForKey(new DRADETECString("LoginFailed"), "name");
            exception.setValueForKey(new DRADETECString("Wrong user name or password ü"), "reason");

            // The reason has a non-ASCII letter; after decoding from UTF-8 bytes it is found under
            // reason_base64 as Base64 of its UTF-8 bytes.
            object decoded = DRADETECDecoder.decodeRootObjectFromBytes(Encoding.UTF8.GetBytes(exception.toString()));

            DRADETECString reason = (DRADETECString)((DRADETECException)decoded).valueForKey("reason_base64");
            Assert.Equal("Wrong user name or password ü", Encoding.UTF8.GetString(Base64.decode(reason.value())));

            // a reason sent escaped is read as the reason and written again
            string escaped = Base64.encodeToString(Encoding.UTF8.GetBytes("Session expired"), false);
            // The element name escapedReason differs from the key reason the text is later read
            // under.
            DRADETECException read = (DRADETECException)DRADETECDecoder.decodeRootObjectFromXML(
                "<dradetec class=\"DRADETECException\" version=\"1.1\">\n\t<escapedReason class=\"DRADETECString\" value=\"" + escaped + "\" />\n</dradetec>\n");
            Assert.Equal("Session expired", ((DRADETECString)read.valueForKey("reason")).value());
            Assert.Contains("reason_base64", read.toString());
        }

        [Fact]
        public void DatesKeepTheirTimeAndAnUnreadableDateGivesNoError()
        {
            // The time has milliseconds, so the encoded form must keep sub-second precision.
            DateTime time = new DateTime(2026, 3, 5, 10, 30, 15, 250);

            DRADETECDate decoded = (DRADETECDate)DRADETECDecoder.decodeRootObjectFromXML(DRADETECEncoder.toString(new DRADETECDate(time)));

            Assert.Equal(time, decoded.value());
            // Unparsable text gives DateTime.MinValue instead of an exception.
            Assert.Equal(DateTime.MinValue, DRADETECDate.dateFromString("not a date"));
        }

        [Fact]
        public void GzipThenBase64IsReadBackByUnzipped()
        {
            byte[] text = Encoding.UTF8.GetBytes("<dradetec class=\"DRADETECArray\" version=\"1.1\">\n</dradetec>\n");
            MemoryStream zipped = new MemoryStream();
            // The GZipStream must be disposed before ToArray so its trailer is flushed into the
            // memory stream; the using block does that.
            using (GZipStream zip = new GZipStream(zipped, CompressionMode.Compress))
            {
                zip.Write(text, 0, text.Length);
            }
            string payload = Base64.encodeToString(zipped.ToArray(), true);

            Assert.Equal(text, DRADETECUtil.unzipped(Base64.decode(payload)));
            DRADETECData data = new DRADETECData(text);
            // An empty data object's unzipped value is appended and the value stays equal to text,
            // so that result adds no bytes.
            data.appendData(new DRADETECData().unzippedValue());
            Assert.Equal(text, data.value());
        }

        [Fact]
        public void CipherReadsBackItsTextAndToleratesBadText()
        {
            IDDAESCipher cipher = new IDDAESCipher();
            // Encrypt then decrypt returns the input; empty text and text that is not Base64 both
            // decrypt to an empty string rather than throwing.
            Assert.Equal("secret", cipher.DecryptString(cipher.EncryptString("secret")));
            Assert.Equal("", cipher.DecryptString(""));
            Assert.Equal("", cipher.DecryptString("not base64 at all"));
        }

        [Fact]
        public void XmlUtilsClassifiesCharacters()
        {
            Assert.True(AElfred.XmlUtils.isXmlNameChar('_'));
            Assert.True(AElfred.XmlUtils.isXmlChar('\t'));
            // U+0001 is a control character outside the XML character range, while tab is inside
            // it.
            Assert.False(AElfred.XmlUtils.isXmlChar('\u0001'));
            Assert.False(AElfred.XmlUtils.isXmlNameChar(' '));
            Assert.True(AElfred.XmlUtils.isXmlWhitespace('\n'));
            // Underscore is a name character and space is not; newline counts as whitespace and <
            // is outside the public-id set.
            Assert.False(AElfred.XmlUtils.isXmlPubidChar('<'));
        }
    }
}
